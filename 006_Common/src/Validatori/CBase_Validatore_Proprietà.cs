/*
 * A validator tied to one or more properties of an entity. It passes validation to
 * CBase_Validatore and wraps the outcome in a CEsitoBase_Validazione tagged with those properties.
 * The property names also appear in its text and suggested name, and it is valid only when the
 * base check passes and at least one property is attached with none of them null.
 */
using Common.Entità;
using Common.Estensioni;
using Common.GestioneErrori;
using Common.Varie;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using Common.Istanza.Globale;

namespace Common.Validatori
{
    public class CBase_Validatore_Proprietà :
        CBase_Validatore
    {
        #region Proprietà
        /// <summary>
        /// Public read-write view that forwards to the base member, so both names refer to the same
        /// list.
        /// </summary>
        public new List<PropertyInfo> ProprietàAssociate
        {
            get { return base.ProprietàAssociate; }
            set { base.ProprietàAssociate = value; }
        }
        #endregion

        #region Funzioni pubbliche
        public override string ToString()
        {
            string lReturn = base.ToString();
            // A name is appended only when the base text does not already contain it as a
            // case-insensitive substring, so a property 'Id' is left out when the text contains
            // 'Valid'.
            foreach(PropertyInfo lProp in ProprietàAssociate)
            {
                if (!lReturn.Contains(lProp.Name, StringComparison.OrdinalIgnoreCase))
                    lReturn += " - " + lProp.Name;
            }
            return lReturn;
        }
        #endregion

        #region Funzioni protected
        #region Costruttori
        public CBase_Validatore_Proprietà()
            : base()
        { }
        public CBase_Validatore_Proprietà(CBaseConCampi pEntità, List<PropertyInfo> pProprietàAssociate)
            : base(pEntità)
        {
            // Appends to the list the base constructor leaves in place rather than replacing it.
            ProprietàAssociate.AddRange(pProprietàAssociate);
        }
        #endregion
        #endregion

        #region Funzioni
        #region Funzioni pubbliche
        public override CEsitoBase_Validazione EseguiFunzioneValidazione(CBase pEntità, CBase_FunzioneValidatore pFunzione, COpzioniValidazioneBase pOpzioni, List<CBaseConCampi>? pEntitàDaIgnorare = null)
        {
            // The base outcome becomes a child of a new OK result, which is then tagged with every
            // associated property.
            var lRisultatoValidatore = new CEsitoBase_Validazione(pEntità, EsitoOperazione.OK);
            CEsitoBase lEsitoFunzione = base.EseguiFunzioneValidazione(pEntità, pFunzione, pOpzioni, pEntitàDaIgnorare);
            lRisultatoValidatore.AggiungiEsito(lEsitoFunzione);

            lRisultatoValidatore.ProprietàCollegate.AddRange(ProprietàAssociate);

            return lRisultatoValidatore;
        }
        public override bool IsValido()
        {
            if (!base.IsValido())
                return false;
            else if (!ProprietàAssociate.Any())
            {
                App.StopIfDebugging();
                return false;
            }
            else if (ProprietàAssociate.Where(x => x == null).Any())
            {
                App.StopIfDebugging();
                return false;
            }

            return true;
        }
        public override string SuggerisciNome(Type pEntitàType)
        {
            string lNome = base.SuggerisciNome(pEntitàType);
            // The property name is added only when exactly one property is associated.
            if (ProprietàAssociate.Count == 1)
                lNome = lNome.Concatena(ProprietàAssociate[0].Name);
            return lNome;
        }

        #endregion
        #endregion
    }
}
