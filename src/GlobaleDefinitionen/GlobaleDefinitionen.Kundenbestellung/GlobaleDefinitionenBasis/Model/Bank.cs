/*
 * Holds one bank connection of a customer: bank key and name, account data by bank code and
 * account number, IBAN and SWIFT/BIC, and credit card holder, number and expiry.
 */
namespace GlobaleDefinitionen
{
    using System;

    /// <summary>
    /// Eine Bankverbindung des Kunden.
    /// </summary>
    public class Bank
    {
        /// <summary>
        /// The key and the expiry date are nullable, so an unset value stays null.
        /// </summary>
        public int? bank_bank { get; set; }

        public string bank_bez { get; set; }

        public string bank_blz { get; set; }

        public string bank_konto { get; set; }

        public string bank_iban { get; set; }

        public string bank_swift_bic { get; set; }

        public string bank_kreditkarten_inhaber { get; set; }

        public string bank_kreditkarten_nummer { get; set; }

        public DateTime? bank_kreditkarten_gueltig_bis { get; set; }
    }
}
