using System.Collections.Generic;

namespace Fiscali.Forniture
{
    /// <summary>
    /// Classe Astratta che contiene i dati di Input per la creazione della Fornitura
    /// </summary>
    public abstract class CDatiInput
    {
        /// <summary>
        /// Tipo Fornitore
        /// </summary>
        public FornituraADE_TipoFornitore TipoFornitore { get; set; }
        /// <summary>
        /// Codice Fiscale Fornitore
        /// </summary>
        public string? CodiceFiscaleFornitore { get; set; }

        /// <summary>
        /// Email di Contatto
        /// </summary>
        public string? EmailDiContatto { get; set; }

        /// <summary>
        /// Lista dei Condomini da Inviare
        /// </summary>
        public List<CDatiInput_Condominio> Condomini { get; set; } = new List<CDatiInput_Condominio>();

        /// <summary>
        /// Crea l'oggetto Condomini che è una generics che richiede una classe che estende la classe generica CDatiInput_Condominio
        /// </summary>
        /// <typeparam name="T">Classe che estende CDatiInput_Condominio, ad esempio CDatiInputCS_2025_Condominio</typeparam>
        /// <param name="pCF">Codice Fiscale del Condominio</param>
        /// <param name="pNome">Nome del Condominio</param>
        /// <returns>Classe con i dati di Input</returns>
        protected T CreaCondominio<T>(string pCF,string pNome) where T : CDatiInput_Condominio, new()
        {
            // Only the two base properties are set here; the caller fills the year-specific fields
            // of T before adding it to Condomini.
            var o = new T();
            o.CodiceFiscale = pCF;
            o.Denominazione = pNome;
            return o;
        }

        /// <summary>
        /// Si inizializza sempre tutti i dati di input, partendo da questo metodo.
        /// </summary>
        /// <param name="CFFornitore"></param>
        /// <param name="pTipoFornitore"></param>
        public virtual void Inizializza(string CFFornitore, FornituraADE_TipoFornitore pTipoFornitore)
        {
            // Sets only the supplier data; EmailDiContatto and Condomini are left as they are, so
            // a second call does not clear them.
            CodiceFiscaleFornitore = CFFornitore;
            TipoFornitore = pTipoFornitore; 
        }

        /// <summary>
        /// Valida i dati di input prima di creare il json.
        /// </summary>
        /// <returns></returns>
        public virtual List<StruttureTracciati.Classi.Esito.CEsito> Valida()
        {
            // Each check adds its own result, so a valid input still yields entries (for example
            // Info or OK). Callers must filter by TipoEsito rather than test for an
            // empty list.
            List<StruttureTracciati.Classi.Esito.CEsito> o = new();
            // The supplier code is always mandatory and may be an 11-character VAT number, since
            // pSeEscludiPIVA stays false.
            o.Add(ValidaCodiceFiscale(CodiceFiscaleFornitore));

            if (string.IsNullOrWhiteSpace(EmailDiContatto)) o.Add(new("Indirizzo Email di Contatto non valorizzato", StruttureTracciati.Classi.Esito.TipoEsito.Errore));

            // Each building gets this object so it can compare its own codes with the supplier's.
            // An empty Condomini list adds nothing and raises no error.
            foreach (var c in Condomini) o.AddRange(c.Valida(this));
            
            return o;
        }

        /// <summary>
        /// Aiuta a validare un Codice Fiscale
        /// </summary>
        /// <param name="pCodiceFiscale">Codice fiscale</param>
        /// <param name="pSeObbligatorio">Se obbligatorio</param>
        /// <param name="pSeEscludiPIVA">Se escludere PIVA</param>
        /// <returns></returns>
        public static StruttureTracciati.Classi.Esito.CEsito ValidaCodiceFiscale(string? pCodiceFiscale,bool pSeObbligatorio=true,bool pSeEscludiPIVA = false)
        {
            // The checks run in order and the first match wins. Length 11 is an error only when
            // VAT numbers are excluded; otherwise it falls through to the length-16 test and
            // becomes an alert. For example, "12345678901" gives Errore with (true,true) but
            // Warning with the defaults.
            if (string.IsNullOrWhiteSpace(pCodiceFiscale))
            {
                if (pSeObbligatorio) return new("Codice Fiscale obbligatorio non valorizzato", StruttureTracciati.Classi.Esito.TipoEsito.Errore);
                else return new("Codice Fiscale non obbligatorio non valorizzato", StruttureTracciati.Classi.Esito.TipoEsito.OK);
            }
            else if (pSeEscludiPIVA && pCodiceFiscale.Length==11) return new("Fornita Partiva IVA quando è richiesto un Codice Fiscale", StruttureTracciati.Classi.Esito.TipoEsito.Errore);
            else if (pCodiceFiscale.Length != 16) return new("Codice Fiscale potenzialmente invalido", StruttureTracciati.Classi.Esito.TipoEsito.Warning);
            else return new("Codice Fiscale corretto", StruttureTracciati.Classi.Esito.TipoEsito.Info);
        }
    }
}
