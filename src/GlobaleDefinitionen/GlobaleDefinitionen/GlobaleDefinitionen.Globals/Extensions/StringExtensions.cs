namespace GlobaleDefinitionen.Extensions
{
    using System.Text;

    public static class StringExtensions
    {
        public static bool IsEmptyOrWhiteSpace(this string text)
        {
            return string.IsNullOrWhiteSpace(text);
        }

        /// <summary>
        /// Wandelt jedes Zeichen außerhalb von ASCII (ä, ß, € ...) in sein HTML-Zeichen (&amp;#228;) um; HTML-Auszeichnungen wie &lt;br&gt; bleiben stehen.
        /// </summary>
        public static string WandleSonderZeichenInHtmlZeichenFuer(this string text)
        {
            var html = new StringBuilder();
            foreach (var zeichen in (text ?? string.Empty).EnumerateRunes())
            {
                if (zeichen.IsAscii)
                {
                    html.Append(zeichen.ToString());
                }
                else
                {
                    html.Append("&#").Append(zeichen.Value).Append(';');
                }
            }
            return html.ToString();
        }
    }
}
