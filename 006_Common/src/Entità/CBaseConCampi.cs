/*
 * Extends the base entity with a persisted id, a per-instance FakeGUID, and active, discarded and
 * order flags. Equality compares FakeGUID, then id, and validity fails for discarded items. The
 * ValidiOrdinati_* overrides use expression trees to exclude discarded items and sort by Ordine.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using Common.Annotazioni;
using Common.Estensioni;
using Common.GestioneErrori;
using Common.Istanza;
using Common.Istanza.Cache.Derivate;
using Common.Validatori;

namespace Common.Entità
{
    public class CBaseConCampi : CBase
    {
        public virtual string SimboloObsoleto { get => "#"; }
        public virtual string DicituraObsoleto { get => "obsoleto"; }

        [CNonValidabile]
        public Guid id { get; set; }
        /// <summary>
        /// Per-instance identity set in the constructor, usable before id is assigned; it is not
        /// mapped or serialized.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        [JsonIgnore]
        public Guid FakeGUID { get; set; } = Guid.Empty;

        /// <summary>
        /// Indica che per qualche motivo il dato è stato scartato
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public bool Scartato { get; set; } = false;
        [CNonValidabile]
        public bool Attivo { get; set; } = true;

        /// <summary>
        /// The default of -1 puts unnumbered items before those numbered from 0 when sorting by
        /// Ordine.
        /// </summary>
        [CNonValidabile]
        public int Ordine { get; set; } = -1;

        public CBaseConCampi()
        {
            FakeGUID = Guid.NewGuid();
        }

        public virtual bool IsIdValido()
        {
            return this.id != Guid.Empty;
        }

        #region debug
        /// <summary>
        /// Decorates only when the base returned text, that is while debugging. The id is appended
        /// when set, and SimboloObsoleto is prefixed for inactive items.
        /// </summary>
        public override string GetRiferimentoOggettoPerDebugging()
        {
            string lRis = base.GetRiferimentoOggettoPerDebugging();
            if (!string.IsNullOrEmpty(lRis))
            {
                if (this.id != Guid.Empty) lRis += " (id " + this.id.ToString() + ")";
                if (!this.Attivo) lRis = SimboloObsoleto.Concatena(lRis, " ");
            }
            return lRis;
        }
        #endregion debug

        #region Validator

        public override CEsitoBase IsValido()
        {
            CEsitoBase lRis = base.IsValido();

            if (this.Scartato)
            {
                CEsitoBase lEsito = new(EsitoOperazione.Errore, "");
                lEsito.Descrizione = "Scartato: \"Vero\"";
                lRis.AggiungiEsito(lEsito);
            }
            return lRis;
        }

        #endregion Validator

        /// <summary>
        /// base.Equals is object's reference test, so distinct instances never compare equal even
        /// with matching ids, and null gives false. For the same instance, the result is true once
        /// FakeGUID or id is non-empty, which holds after the constructor unless FakeGUID is reset.
        /// </summary>
        public override bool Equals(object? pOggetto)
        {
            if (base.Equals(pOggetto))
            {
                CBaseConCampi? lOggetto = pOggetto as CBaseConCampi;
                if (this.FakeGUID != Guid.Empty && lOggetto.FakeGUID != Guid.Empty) if (this.FakeGUID.ToString() == lOggetto.FakeGUID.ToString()) return true;
                if (this.id != Guid.Empty && lOggetto.id != Guid.Empty) if (this.id.ToString() == lOggetto.id.ToString()) return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override IQueryable<T> ValidiOrdinati_ApplicaFiltri<T>(IQueryable<T> pQuery)
        {
            IQueryable<T> lQuery = base.ValidiOrdinati_ApplicaFiltri(pQuery);
            System.Linq.Expressions.ParameterExpression lParametro = Expression.Parameter(typeof(T), "x");
            // Built as the expression tree x => !(x as CBaseConCampi).Scartato so a query provider
            // can translate it, since T is only known to be a CBase.
            lQuery = lQuery.Where(Expression.Lambda<Func<T, bool>>(Expression.Not(Expression.Property(Expression.TypeAs(lParametro, typeof(CBaseConCampi)), "Scartato")), lParametro));
            return lQuery;
        }

        public override IOrderedQueryable<T> ValidiOrdinati_ApplicaOrdinamenti<T>(IQueryable<T> pQuery)
        {
            IOrderedQueryable<T> lQuery = base.ValidiOrdinati_ApplicaOrdinamenti(pQuery);
            System.Linq.Expressions.ParameterExpression lParametro = Expression.Parameter(typeof(T), "x");
            // Orders pQuery by Ordine ascending, using the same TypeAs pattern.
            lQuery = pQuery.OrderBy(Expression.Lambda<Func<T, int>>(Expression.Property(Expression.TypeAs(lParametro, typeof(CBaseConCampi)), "Ordine"), lParametro));
            return lQuery;
        }
    }
}
