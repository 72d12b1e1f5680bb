/*
 * Base entity type for the data model. The constructor warms the per-type cache entry, then runs
 * the OperazioniPostCostruzione hook. Each entity keeps an in-memory commit list. The
 * AggiungiCommit_* methods snapshot writable properties with a timestamp, and Ricarica restores
 * the latest live snapshot at or before a time and drops later ones. Virtual hooks provide display
 * text, validity, the similar-item search (Somiglianza_*) and the filtering and ordering of valid
 * items (ValidiOrdinati_*); their base versions return neutral results.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using Common.Entità.Attributi.TipiCampi;
using Common.Estensioni;
using Common.GestioneErrori;
using Common.Istanza;
using Common.Istanza.Cache;
using Common.Istanza.Cache.Derivate;
using Common.Validatori;
using Common.Varie;

namespace Common.Entità
{
    public class CBase : IValidatableObject
    {
        /// <summary>
        /// Code of the last Ricarica applied; it is kept out of the database mapping and out of
        /// JSON.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        [JsonIgnore]
        public Guid CodiceAnnullamento { get; set; } = Guid.Empty;
        /// <summary>
        /// Holds commits in insertion order, and the lookup methods sort by Data. As a field, it is
        /// not among the properties GetValoriPerCommit captures.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        [JsonIgnore]
        public List<CCommit> Commits = [];

        /// <summary>
        /// Cache warming is skipped when Globale.App or its GestoreCache is null, but the hook
        /// still runs. Because it is called from here, an OperazioniPostCostruzione override runs
        /// before derived constructor bodies, so CBaseConCampi.FakeGUID is still Guid.Empty inside
        /// it.
        /// </summary>
        public CBase()
        {
            if (Globale.App != null)
            {
                if (Globale.App.GestoreCache != null)
                {
                    Globale.App.GestoreCache.GetCacheEntità(GetType());
                }
            }
            OperazioniPostCostruzione();
        }

        /// <summary>
        /// Unlike the constructor, this assumes Globale.App and GestoreCache are set.
        /// </summary>
        public CCacheEntità GetCacheEntità() => Globale.App.GestoreCache.GetCacheEntità(GetType());

        public virtual void OperazioniPostCostruzione() { }

        /// <summary>
        /// Example: there are commits at 10:00, 10:05 (deleted) and 10:10, and the call passes
        /// 10:07. The 10:00 snapshot is applied and both later commits are removed. A repeat call
        /// with the same non-empty code does nothing.
        /// </summary>
        public virtual void Ricarica(Guid pCodiceAnnullamento, DateTime pDataOra, COpzioniRicaricaBase pOpzioni, bool pRipristinaValoriIniziali = false)
        {
            // An empty code is replaced with a new one, so such calls always restore.
            if (pCodiceAnnullamento == Guid.Empty) pCodiceAnnullamento = Guid.NewGuid();
            if (CodiceAnnullamento != pCodiceAnnullamento)
            {
                CodiceAnnullamento = pCodiceAnnullamento;
                // Only non-deleted commits dated at or before pDataOra qualify, and the latest
                // wins; if none qualifies, only the stored code changes.
                CCommit? lCommit = GetUltimoCommitPrimaDel(pDataOra, false);
                if (lCommit?.Valori != null)
                {
                    // Valori must be the Dictionary<string, object?> that GetValoriPerCommit
                    // builds; any other non-null object makes this cast throw.
                    foreach (KeyValuePair<string, object?> lValore in (Dictionary<string, object?>)lCommit.Valori)
                    {
                        // Each stored name must resolve to a writable property, as
                        // GetValoriPerCommit produces; the cancellation code just set is kept.
                        if (lValore.Key != nameof(CodiceAnnullamento)) this.GetPropertyEx(lValore.Key, out object? lPropOwner).SetValue(this, lValore.Value);
                    }
                }
                // Keeps the applied commit and removes only strictly later ones, so history
                // continues from the restored point.
                if (lCommit != null) RimuoviCommitDopoIl(lCommit.Data);
            }
        }

        public virtual string GetNomeProprietàPadre
        {
            get { return this.GetProprietàPadre()?.Name ?? ""; }
        }

        /// <summary>
        /// Collects the cached fields that RappresentaIlPadre reports as the parent link. With
        /// several, Globale.App.StopIfDebugging is called and the first is returned; with none, the
        /// result is null.
        /// </summary>
        public System.Reflection.PropertyInfo? GetProprietàPadre()
        {
            List<System.Reflection.PropertyInfo> lProprietà = [];
            foreach (CCacheCampo lCampoCache in this.GetCacheEntità().Campi)
            {
                if (lCampoCache.Proprietà.RappresentaIlPadre(lCampoCache.CustomAttributes)) lProprietà.Add(lCampoCache.Proprietà);
            }
            if (lProprietà.Count > 1) Globale.App.StopIfDebugging();
            return lProprietà.FirstOrDefault();
        }
        /// <summary>
        /// Needs a parent property, because a null from GetProprietàPadre makes .Name throw; the
        /// as-cast yields null for a wrong T.
        /// </summary>
        public T? GetPadre<T>() where T : CBase => (this.GetPropertyValue(GetProprietàPadre().Name) as T);

        [JsonIgnore]
        public virtual string ToStringNoDebug { get => TestoPerMetodoNonDefinito(System.Reflection.MethodBase.GetCurrentMethod()); }
        /// <summary>
        /// Joins the debug prefix, which is the type name only while debugging, with
        /// ToStringNoDebug through Concatena using " - ".
        /// </summary>
        public override string ToString() => GetRiferimentoOggettoPerDebugging().Concatena(ToStringNoDebug, " - ");
        public virtual string GetRiferimentoOggettoPerDebugging() { if (Globale.App.IsDebugging) return GetType().Name; return ""; }
        /// <summary>
        /// Placeholder text for virtual members left without an override. When called from a
        /// property getter, the method passed is the getter, such as get_ToStringNoDebug.
        /// </summary>
        public string TestoPerMetodoNonDefinito(System.Reflection.MethodBase pMetodo) => "*** definire " + pMetodo + " per il tipo " + GetType().Name + " ***";

        #region Virtuali

        public virtual string GetTestoEstesoPerComboListBox => ToStringNoDebug;
        public virtual string GetTestoBrevePerComboListBox => ToStringNoDebug;
        public virtual string GetTestoAggiuntaFiglio() => "Inserisci nuovo elemento collegato '" + ToStringNoDebug + "'";
        public virtual CConfermaOperazione_Eliminazione GetConfermaEliminazione()
        {
            CConfermaOperazione_Eliminazione lRis = new();
            lRis.TestoConferma = "Conferma eliminazione " + GetNomeClasse_Singolare;
            return lRis;
        }

        public virtual IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            List<ValidationResult>? lRis = new List<ValidationResult>();
            return lRis;
        }

        public virtual CCommit IstanziaCommit() => new();

        /// <summary>
        /// Returns an OK result with only a title, and overrides add child results; CBaseConCampi
        /// adds one for Scartato.
        /// </summary>
        public virtual CEsitoBase IsValido()
        {
            CEsitoBase lRis = new(EsitoOperazione.OK, "");
            lRis.Titolo = "Verifica validità oggetto";
            return lRis;
        }

        public virtual void Inizializza(COpzioniInizializzazioneBase pOpzioni, CBase? pTemplate = null) { }

        public virtual CEsitoBase CompletaOggetto(COpzioniValidazioneBase pOpzioni)
        {
            CEsitoBase lRis = new(EsitoOperazione.OK, "");
            lRis.Titolo = "Completa oggetto";
            return lRis;
        }

        public virtual CEsitoBase DopoSalva(COpzioniValidazioneBase pOpzioni) => new(EsitoOperazione.OK, "");

        [JsonIgnore]
        public virtual string ToStringQuandoDuplicato => ToStringNoDebug;
        public virtual string GetNomeClasse_Singolare => TestoPerMetodoNonDefinito(System.Reflection.MethodBase.GetCurrentMethod());
        /// <summary>
        /// Defaults to the singular name, so overriding GetNomeClasse_Singolare alone sets both.
        /// </summary>
        public virtual string GetNomeClasse_Plurale => GetNomeClasse_Singolare;

        #endregion

        #region Somiglianza

        /// <summary>
        /// The dynamic cast makes T the runtime type, so the Somiglianza_* hooks get queries of the
        /// concrete entity type rather than of CBase.
        /// </summary>
        public CEsitoBase_Validazione ValidazioneElementiSimili(COpzioniValidazioneBase pOpzioni, object? pParametro = null)
        {
            return DoValidazioneElementiSimili((dynamic)this, pOpzioni, pParametro);
        }

        public virtual IQueryable<T> Somiglianza_ElementiInCuiCercare<T>(COpzioniValidazioneBase pOpzioni, object? pParametro = null) where T : CBase => Enumerable.Empty<T>().AsQueryable();

        public virtual IQueryable<T>? Somiglianza_ApplicaFiltri<T>(IQueryable<T> pQuery) where T : CBase => null;

        /// <summary>
        /// Dato holds the duplicate list. Each duplicate adds a child carrying its
        /// ToStringQuandoDuplicato, and Globale.App.StopIfDebugging is called.
        /// </summary>
        public virtual CEsitoBase Somiglianza_InizializzaEsitoConDuplicati<T>(List<T>? pDuplicatiTrovati = null, EsitoOperazione pRisultato = EsitoOperazione.Errore) where T : CBase
        {
            CEsitoBase lRis = new(EsitoOperazione.Errore, "");
            lRis.Titolo = "Verifica presenza dati simili";
            lRis.Descrizione = GetNomeClasse_Plurale + " - un elemento simile risulta già presente in archivio";
            lRis.Dato = pDuplicatiTrovati;
            Globale.App.StopIfDebugging();
            if (pDuplicatiTrovati != null)
            {
                foreach (T lDuplicato in pDuplicatiTrovati)
                {
                    CEsitoBase lEsito = new(pRisultato, "");
                    lEsito.Descrizione = lDuplicato.ToStringQuandoDuplicato;
                    lRis.AggiungiEsito(lEsito);
                }
            }
            // Set after the children are added, so the parent ends with pRisultato whatever they
            // held.
            lRis.Risultato = pRisultato;
            return lRis;
        }

        /// <summary>
        /// The search runs only if Somiglianza_ApplicaFiltri returns a query other than its input.
        /// The base null, or an unchanged query, means no check and an OK result.
        /// </summary>
        private CEsitoBase_Validazione DoValidazioneElementiSimili<T>(T pEntità, COpzioniValidazioneBase pOpzioni, object? pParametro = null) where T : CBase
        {
            CEsitoBase_Validazione lRis = new(this, EsitoOperazione.OK, "");
            lRis.Titolo = "Ricerca elementi simili";
            IQueryable<T> lElementi = pEntità.Somiglianza_ElementiInCuiCercare<T>(pOpzioni, pParametro);
            IQueryable<T>? lFiltrati = pEntità.Somiglianza_ApplicaFiltri(lElementi);
            if (lFiltrati == lElementi) lFiltrati = null;
            if (lFiltrati != null)
            {
                List<T> lSimili = lFiltrati.ToList();
                if (lSimili.Any())
                {
                    // Drops the entity itself by Equals, then reapplies the filters to the
                    // in-memory list. The filters must therefore also work with LINQ to objects
                    // and must not return null there.
                    lSimili = lSimili.Where(x => !x.Equals(this)).ToList();
                    lSimili = pEntità.Somiglianza_ApplicaFiltri(lSimili.AsQueryable())!.ToList();
                    if (lSimili.Any()) lRis.AggiungiEsito(pEntità.Somiglianza_InizializzaEsitoConDuplicati(lSimili, EsitoOperazione.Errore));
                }
            }
            return lRis;
        }

        #endregion Somiglianza

        #region ValidiOrdinati

        public List<T> GetListaFigliValidaOrdinata<T>(IQueryable<T> pElementi, T? pPrototipo = null) where T : CBaseConCampi => Globale.App.LINQ.GetListaValidaOrdinata(pElementi, pPrototipo);

        /// <summary>
        /// The base filter keeps everything, and the base ordering below only casts, adding no
        /// order.
        /// </summary>
        public virtual IQueryable<T> ValidiOrdinati_ApplicaFiltri<T>(IQueryable<T> pQuery) where T : CBase => pQuery;

        public virtual IOrderedQueryable<T> ValidiOrdinati_ApplicaOrdinamenti<T>(IQueryable<T> pQuery) where T : CBase => (IOrderedQueryable<T>)pQuery;

        #endregion ValidiOrdinati

        #region CommitRevert

        /// <summary>
        /// Among equal Data values, the stable sort keeps list order, so the earliest added wins.
        /// pEliminato selects deleted or live snapshots only.
        /// </summary>
        public CCommit? GetUltimoCommitPrimaDel(DateTime pDataOra, bool pEliminato) => Commits.Where(c => c.Data <= pDataOra && c.Eliminato == pEliminato).OrderByDescending(c => c.Data).FirstOrDefault();
        /// <summary>
        /// Includes pDataOra, unlike RimuoviCommitDopoIl, which removes only commits strictly
        /// later.
        /// </summary>
        public CCommit? GetPrimoCommitDopoIl(DateTime pDataOra, bool pEliminato) => Commits.Where(c => c.Data >= pDataOra && c.Eliminato == pEliminato).OrderBy(c => c.Data).FirstOrDefault();
        public void RimuoviCommitDopoIl(DateTime pDataOra) => Commits.RemoveAll(x => x.Data > pDataOra);
        public virtual IEnumerable<CCommit> GetCommitOrdinati() => Commits.OrderBy(c => c.Data);
        /// <summary>
        /// Both variants stamp DateTime.Now and capture current values through GetValoriPerCommit.
        /// </summary>
        public virtual CCommit AggiungiCommit_Eliminato(COpzioniCommitBase pOpzioni) => AggiungiCommit(DateTime.Now, true, GetValoriPerCommit(pOpzioni));
        public virtual CCommit AggiungiCommit_Confermato(COpzioniCommitBase pOpzioni) => AggiungiCommit(DateTime.Now, false, GetValoriPerCommit(pOpzioni));

        /// <summary>
        /// Stores each public instance property not marked by IsSolaLettura, keyed by its name.
        /// Reference-type values are stored as references, so the snapshot shares those objects
        /// with the entity.
        /// </summary>
        public virtual object? GetValoriPerCommit(COpzioniCommitBase pOpzioni)
        {
            Dictionary<string, object?> lRis = new();
            foreach (System.Reflection.PropertyInfo lProp in GetType().GetProperties())
            {
                if (lProp.IsSolaLettura() == false) lRis.Add(lProp.Name, lProp.GetValue(this));
            }
            return lRis;
        }

        #endregion CommitRevert

        public CBase GetPadre() => this.GetPadre<CBase>();
        /// <summary>
        /// Like GetPadre, this needs a parent property, and pPadre must fit that property's type or
        /// SetValue throws.
        /// </summary>
        public void SetPadre<T>(T pPadre) where T : CBase => GetProprietàPadre().SetValue(this, pPadre);


        /// <summary>
        /// Creates the commit through IstanziaCommit so subclasses can supply a derived CCommit,
        /// then appends it without sorting.
        /// </summary>
        public virtual CCommit AggiungiCommit(DateTime pData, bool pEliminato, object? pValori)
        {
            CCommit lCommit = IstanziaCommit();
            lCommit.Data = pData;
            lCommit.Eliminato = pEliminato;
            lCommit.Valori = pValori;
            if (lCommit.Valori == null) { }
            Commits.Add(lCommit);
            return lCommit;
        }

        /// <summary>
        /// Keeps object's hash, which agrees with CBaseConCampi.Equals being true only for the same
        /// reference.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
