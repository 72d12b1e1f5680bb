/*
 * Base for attributes that validate one entity property. The caller assigns Proprietà, then
 * Validazione wraps the subclass's DoValidazione in a result bound to the entity. The
 * IsValoreDaValidare overloads decide whether an empty-looking value needs checking at all.
 */
using System.Reflection;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using Common.Validatori;
using Common.Estensioni;
using Common.Istanza;
using Common.Varie;
using Common.GestioneErrori;

namespace Common.Entità.Attributi.TipiCampi
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public abstract class TipoCampoAttribute : Attribute
    {
        /// <summary>
        /// This is not set when the attribute is constructed. It must be assigned before
        /// Validazione or IsValoreDaValidare, which both read it.
        /// </summary>
        public PropertyInfo Proprietà { get; set; }
        public MomentoDiValidazione MomentoValidazione { get; set; } = MomentoDiValidazione.Modifica;
        public EsitoOperazione EsitoSeNonValido { get; set; } = EsitoOperazione.Errore;

        public virtual CEsitoBase DoValidazione(CBase pEntità, COpzioniValidazioneBase pOpzioni) => new(EsitoOperazione.OK, "");
        public CEsitoBase_Validazione Validazione(CBase pEntità, COpzioniValidazioneBase pOpzioni, object pParametro = null, List<CBaseConCampi> pEntitàDaIgnorare = null)
        {
            CEsitoBase_Validazione lRis = new(pEntità, EsitoOperazione.OK, "");
            // Records the current value's text next to the result; a null value leaves it null.
            lRis.DescrizioneAggiuntiva = Proprietà.GetValue(pEntità)?.ToString();
            lRis.AggiungiEsito(DoValidazione(pEntità, pOpzioni));
            return lRis;
        }

        public virtual bool IsValoreDaValidare(string? pValore, string pValoreDaConsiderareNullo)
        {
            // Precedence makes this (empty or placeholder) ? IsRequired() : true, compared
            // case-insensitively. With placeholder "000", both "000" and "" are validated only
            // when the property is required, while "123" always is.
            return string.IsNullOrEmpty(pValore) || pValore.ToLower() == pValoreDaConsiderareNullo.ToLower() ? this.Proprietà.IsRequired() : true;
        }

        public virtual bool IsValoreDaValidare(string? pValore, List<string> pValoriDaConsiderareNulli)
        {
            // Returns false as soon as any placeholder makes the single overload return false; an
            // empty list gives true.
            foreach (string lStr in pValoriDaConsiderareNulli)
            {
                if (IsValoreDaValidare(pValore, lStr) == false) return false;
            }
            return true;
        }
    }
}
