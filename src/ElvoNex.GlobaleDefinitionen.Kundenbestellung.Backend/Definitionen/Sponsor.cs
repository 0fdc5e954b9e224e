/*
 * Combines a Blsk header, its Blsp positions and the Blgp document lines those positions refer to.
 * The constructor gives a new header with status Neu and empty collections.
 * ErstellePositionslisteAusSponsorenPositionsliste filters document lines down to those already
 * matched by a position. ErstelleAusZugeordnetenBelegpposSponsorenPos goes the other way, building
 * new positions from the referenced lines using the header's keys. ZugewiesenePositionen
 * summarizes the reference list as a count or "Alle".
 */
namespace GlobaleDefinitionen
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Runtime.Serialization;

    [DataContract(IsReference = true)]
    public class Sponsor : AbbildungBasis, IAbbildung
    {
        private static readonly IPruefung _Pruefung = new SponsorPruefung();

        /// <summary>
        /// Sets up the header and both collections so that later members can use them without null
        /// checks.
        /// </summary>
        public Sponsor()
        {
            this.Kopf = new Blsk()
            {
                Status = ElementStatus.Neu
            };
            this.Positionen = new ObservableCollection<Blsp>();
            this.BelegPositionenReferenz = new ObservableCollection<Blgp>();
        }

        /// <summary>
        /// DataMember sits on the private fields, so serialization carries the field values and the
        /// setters' notifications do not run when data is loaded.
        /// </summary>
        [DataMember]
        private bool _InBearbeitung;
        public bool InBearbeitung
        {
            get
            {
                return _InBearbeitung;
            }
            set
            {
                _InBearbeitung = value;
                this.OnPropertyChanged(() => InBearbeitung);
            }
        }

        [DataMember]
        private Blsk _Kopf;
        public Blsk Kopf
        {
            get { return _Kopf; }
            set
            {
                this._Kopf = value;
                OnPropertyChanged(() => Kopf);
            }
        }

        [DataMember]
        private ObservableCollection<Blsp> _Positionen;
        public ObservableCollection<Blsp> Positionen
        {
            get { return _Positionen; }
            set
            {
                this._Positionen = value;
                OnPropertyChanged(() => Positionen);
            }
        }

        [DataMember]
        private ObservableCollection<Blgp> _BelegPositionenReferenz;
        public ObservableCollection<Blgp> BelegPositionenReferenz
        {
            get { return _BelegPositionenReferenz; }
            set
            {
                this._BelegPositionenReferenz = value;
                OnPropertyChanged(() => BelegPositionenReferenz);
                // ZugewiesenePositionen is derived from this collection, so it is announced too.
                // This happens only when the collection is replaced; adding items to the existing
                // one does not announce it.
                OnPropertyChanged(() => ZugewiesenePositionen);
            }
        }

        [DataMember]
        private bool _AllenPositionenZugewiesen = true;
        public bool AllenPositionenZugewiesen
        {
            get
            {
                return _AllenPositionenZugewiesen;
            }
            set
            {
                _AllenPositionenZugewiesen = value;
                this.OnPropertyChanged(() => AllenPositionenZugewiesen);
            }
        }

        public string ZugewiesenePositionen
        {
            get
            {
                // Example: three referenced lines give "3"; an empty list gives "Alle".
                if (this.BelegPositionenReferenz.Count != 0)
                    return this.BelegPositionenReferenz.Count.ToString();
                return "Alle";
            }
        }

        public void AddPosition(Blsp position)
        {
            this.Positionen.Add(position);
        }
        
        public void RemovePosition(Blsp position)
        {
            this.Positionen.Remove(position);
        }

        public void ErstellePositionslisteAusSponsorenPositionsliste(ObservableCollection<Blgp> liste)
        {
            // A new collection is assigned first, which raises both notifications before any line
            // is added.
            this.BelegPositionenReferenz = new ObservableCollection<Blgp>();
            foreach (var belegpos in liste)
            {
                // A line is kept only if some position matches both its line key and its document
                // key. Lines keep their input order, and duplicates in the input are kept.
                if(this.Positionen.Any(pos => pos.blsp_key_blgp == belegpos.blgp_key_blgp && pos.blsp_key_blgk == belegpos.blgp_key_blgk))
                    this.BelegPositionenReferenz.Add(belegpos);
            }
        }

        public void ErstelleAusZugeordnetenBelegpposSponsorenPos()
        {
            // Existing positions are marked Unveraendert before new ones are appended, so
            // afterwards only the newly built positions carry Neu. Each call appends one new
            // position for every referenced line.
            foreach (var pos in this.Positionen)
            {
                pos.Status = ElementStatus.Unveraendert;
            }
            if(this.BelegPositionenReferenz != null)
                foreach (var belegpos in BelegPositionenReferenz)
                {
                    this.Positionen.Add(this._ErstelleSponsorenPosAusSponsorUndBelegPos(belegpos));
                }
        }

        /// <summary>
        /// Mandant, document, customer and header keys come from the header; only the line key
        /// comes from the document line.
        /// </summary>
        private Blsp _ErstelleSponsorenPosAusSponsorUndBelegPos(Blgp belegpos)
        {
            return new Blsp()
            {
                blsp_mandant = this.Kopf.blsk_mandant,
                blsp_key_blgk = this.Kopf.blsk_key_blgk,
                blsp_key_kund = this.Kopf.blsk_key_kund,
                blsp_key_blsk = this.Kopf.blsk_key_blsk,
                blsp_key_blgp = belegpos.blgp_key_blgp,
                Status = ElementStatus.Neu
            };
        }

        /// <summary>
        /// Sponsor provides no ID dictionary; every call throws NotSupportedException.
        /// </summary>
        protected override Dictionary<string, object> _ErmittleID()
        {
            throw new NotSupportedException();
        }

        [IgnoreDataMember]
        public override IComparable Kennzeichen { get { return String.Empty; } }
        [IgnoreDataMember]
        public override object Schluessel { get { return String.Empty; } }
        [IgnoreDataMember]
        public override string Bezeichnung { get { return String.Empty; } }

        /// <summary>
        /// Reads and writes the header's mandant, so it requires a non-null Kopf and is not
        /// serialized on its own.
        /// </summary>
        [IgnoreDataMember]
        public byte Mandant {
            get
            {
                return this.Kopf.blsk_mandant;
            }
            set
            {
                this.Kopf.blsk_mandant = value;
            }
        }
        /// <summary>
        /// Per-column validation through the shared SponsorPruefung.
        /// </summary>
        public string this[string columnName]
        {
            get { return ErmittleFehlermeldung(columnName, _Pruefung, this); }
        }
        public string Error
        {
            get { return ErmittleFehlermeldung(String.Empty, _Pruefung, this); }
        }
    }
}
