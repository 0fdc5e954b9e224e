/*
 * Turns a copy of an existing Beleg into a new follow-up document. It takes the copy from the
 * injected IBelegFabrik and clears the header's number, key, dunning, print and booking fields. It
 * stamps editor and current time, marks head, texts and conditions as changed, drops payments, and
 * keeps only selected positions with their keys reset.
 */
using GlobaleDefinitionen;
using GlobaleDefinitionen.Extensions;

namespace ElvoNex.GlobaleDefinitionen.Kundenbestellung.GlobaleDefinitionen
{
    public class BelegFabrikFuerBelegFortfuehrung : IBelegFabrikFuerBelegFortFuehrung
    {
        private readonly IBelegFabrik _belegFabrik;

        public BelegFabrikFuerBelegFortfuehrung(IBelegFabrik belegFabrik)
        {
            _belegFabrik = belegFabrik;
        }

        /// <summary>
        /// beleg must not be null: the factory returns null for it and the following lines
        /// dereference the copy.
        /// </summary>
        public Beleg ErstelleKopie(ServerParameter parameter, Beleg beleg, Blga blga)
        {
            var kopie = _belegFabrik.ErstelleKopie(parameter, beleg);

            kopie.Kopf.blgk_belegnummer = null;
            kopie.Kopf.blgk_belegdatum = System.DateTime.Now;
            // Zeroing the key detaches the header from the source record's key; positions below
            // get the same treatment for their blgk and blgp keys.
            kopie.Kopf.blgk_key_blgk = 0;
            kopie.Kopf.BelegStatus = BelegStatus.Eingetragen;

            kopie.BelegText.Status = ElementStatus.Geaendert;

            kopie.Kopf.blgk_editor = parameter.Editor;
            kopie.Kopf.blgk_editdat = System.DateTime.Now;
            kopie.Kopf.Status = ElementStatus.Geaendert;
            kopie.Kopf.blgk_status = 0;

            kopie.BelegKonditionen.Status = ElementStatus.Geaendert;

            kopie.Kopf.blgk_erledigt = false;
            kopie.Kopf.blgk_mahnstufe = null;
            kopie.Kopf.blgk_mahndatum = null;
            kopie.Kopf.blgk_druckdatum = null;
            kopie.Kopf.blgk_gebucht_am = null;

            kopie.Zahlungen = null;

            // Positions with Ausgewaehlt false are handed to EntferneAlle; the reset of keys,
            // editor, time, status and erledigt applies to each element of the sequence it
            // returns.
            kopie.Positionen.EntferneAlle(x => !x.Ausgewaehlt).Each(p =>
                                                                        {
                                                                            p.blgp_key_blgk = 0;
                                                                            p.blgp_key_blgp = 0;
                                                                            p.blgp_editor = parameter.Editor;
                                                                            p.blgp_editdat = System.DateTime.Now;
                                                                            p.Status = ElementStatus.Geaendert;
                                                                            p.blgp_erledigt = false;
                                                                        });

            return kopie;
        }
    }
}
