/*
 * A validation outcome that adds the validated entity, the properties it concerns and any
 * data-annotation results to CEsitoBase. Its ToStringNoDebug text joins the outcome, the
 * description and the additional description.
 */
using Common.Collezioni;
using Common.Entità;
using Common.Estensioni;
using Common.GestioneErrori;
using Common.Varie;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace Common.Validatori
{
    public class CEsitoBase_Validazione :
        CEsitoBase
    {
        #region Proprietà
        public CBase Entità;
        public List<PropertyInfo> ProprietàCollegate = new List<PropertyInfo>();
        public List<ValidationResult> ValidationResults = new List<ValidationResult>();
        #endregion

        #region Funzioni
        #region Funzioni pubbliche

        public override string ToStringNoDebug
        {
            get
            {
                string lReturn = Risultato.ToString();
                lReturn = lReturn.Concatena(Descrizione);
                lReturn = lReturn.Concatena(DescrizioneAggiuntiva);
                return lReturn;
            }
        }
        #endregion
        #endregion

        #region Funzioni protected
        #region Costruttori
        /// <summary>
        /// The outcome defaults to ND, and the entity is stored as given, null included.
        /// </summary>
        public CEsitoBase_Validazione(CBase pEntità, EsitoOperazione pRisultato = EsitoOperazione.ND, string pDescrizione = "")
            : base(pRisultato, pDescrizione)
        {
            Entità = pEntità;
        }
        #endregion
        #endregion
    }
}
