/*
 * Validates dunning settings for a Mast: a zero period requires zero interest and zero fee, and
 * interest and fee must not be negative. Each call starts a fresh FehlerObjekt, stores the record
 * and property name in fields and runs the three checks. It then raises OnPropertyChanged for
 * mast_frist unless mast_frist itself was the changed property. The record, column and result live
 * in fields, so a call made while another is running replaces them.
 */
using System.Linq.Expressions;
using ElvoNex.Resourcen;

namespace GlobaleDefinitionen
{
    public class MastPruefung:PruefungBasis<Mast>
    {
        private FehlerObjekt _Fehler;
        private Mast _AktuellerDatensatz;
        private string _AktuelleSpalte;
        public override FehlerObjekt FuehrePruefungenDurch(Mast element, string propertyName)
        {
            _ErzeugeEinNeuesLeeresFehlerobjekt();
            _SpeichereParameter(element, propertyName);
            _FuehreDiePruefungenDurch();
            return _Fehler;
        }
        private void _ErzeugeEinNeuesLeeresFehlerobjekt ()
        {
            _Fehler = new FehlerObjekt();
        }
        private void _SpeichereParameter (Mast element, string propertyName)
        {
            _AktuellerDatensatz = element;
            _AktuelleSpalte = propertyName;
        }
        private void _FuehreDiePruefungenDurch()
        {
            _PruefeDieFrist();
            _PruefeDieZinsen();
            _PruefeDieGebuehr();
            _LoeseDiePruefungFuerDieFristAusDaDieZinsenUndDieGebuehrVonIhrAbhaengigSind();

        }
        private void _PruefeDieFrist()
        {
            if ( _AktuelleSpalte == "mast_frist" || string.IsNullOrEmpty(_AktuelleSpalte))
            {
                // Example: frist 0 with interest 5 and fee 0 adds only the interest message; frist
                // 0 with both at 0 adds nothing.
                if (_AktuellerDatensatz.mast_frist == 0)
                {
                    if (_AktuellerDatensatz.mast_ueberziehungszinsen != 0)
                    {
                        _Fehler.Add(StaticsResourcen.Resourcen["DieVerzugszinsenMuessenEbenfallsLeerSein"]);    
                    }
                    if (_AktuellerDatensatz.mast_gebuehr != 0)
                    {
                        _Fehler.Add(StaticsResourcen.Resourcen["DieMahngebuehrMussEbenfallsLeerSein"]);
                    }
                }
            }
        }
        private void _PruefeDieZinsen()
        {
            if ( _AktuelleSpalte == "mast_ueberziehungszinsen" || string.IsNullOrEmpty(_AktuelleSpalte))
            {
                if (_AktuellerDatensatz.mast_ueberziehungszinsen < 0)
                {
                    _Fehler.Add(StaticsResourcen.Resourcen["DieVerzugszinsenDuerfenNichtNegativSein"]);
                }   
            }
        }
        private void _PruefeDieGebuehr()
        {
            if ( _AktuelleSpalte == "mast_gebuehr" || string.IsNullOrEmpty(_AktuelleSpalte))
            {
                if (_AktuellerDatensatz.mast_gebuehr < 0)
                {
                    _Fehler.Add(StaticsResourcen.Resourcen["DieMahngebuehrDarfNichtNegativSein"]);
                }   
            }
        }
        private void _LoeseDiePruefungFuerDieFristAusDaDieZinsenUndDieGebuehrVonIhrAbhaengigSind()
        {
            // The frist check reads interest and fee, so it is re-triggered after they change;
            // skipping it when mast_frist is the column keeps a frist change from raising a
            // notification for itself.
            if ( _AktuelleSpalte != "mast_frist")
            {
                _AktuellerDatensatz.OnPropertyChanged(() => _AktuellerDatensatz.mast_frist );    
            }
        }
    }
}
