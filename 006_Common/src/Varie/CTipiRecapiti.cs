using Common.Istanza.Globale;
using System.Text.RegularExpressions;

namespace Common.Varie
{
    /// <summary>
    /// Pairs an application-specific enum value with the regex that recognises that contact type.
    /// </summary>
    public abstract class CPatternRecapitoBase
    {
        public Enum Tipo { get; set; }
        public Regex CompiledRegex { get; set; }
    }

    public abstract class CGestoreRecapitiBase
    {
        public List<CPatternRecapitoBase> Patterns { get; set; } = new List<CPatternRecapitoBase>();
        public abstract CPatternRecapitoBase IstanziaPattern();

        /// <summary>
        /// A virtual call is made from the constructor: derived ConfiguraPatterns runs before
        /// derived constructors and field initializers.
        /// </summary>
        public CGestoreRecapitiBase()
        {
            ConfiguraPatterns();
        }

        public CPatternRecapitoBase AggiungiPattern(Enum pTipo, string pPattern)
        {
            CPatternRecapitoBase vPatternRecapito = IstanziaPattern();
            vPatternRecapito.Tipo = pTipo;
            // Constructed before the empty-pattern check, so an invalid pattern throws here,
            // before the debug stop is reached.
            vPatternRecapito.CompiledRegex = new Regex(pPattern, RegexOptions.Compiled);

            if (string.IsNullOrEmpty(pPattern))
                Globale.App.StopIfDebugging();

            // Duplicate types are only flagged in debug; the duplicate is still added, and
            // IdentificaTipo returns the first match.
            if (Patterns.Where(x => Equals(x.Tipo, pTipo)).FirstOrDefault() != null)
                Globale.App.StopIfDebugging();

            Patterns.Add(vPatternRecapito);
            return vPatternRecapito;
        }

        //Italia:
        //Numeri di cellulare iniziano con 3:
        // - possono partire con prefisso +39, (39) o 0039
        // - possono partire direttamente col 3
        // - E' possibile che il numero di cifre possa essere minore di 10.
        // - Il numero di cifre può essere maggiore di 10.

        //numeri di telefono fisso iniziano con 0:
        // - possono partire con prefisso +39, (39) o 0039
        // - possono partire direttamente col 0
        // - E' possibile che il numero di cifre possa essere minore di 10.
        // - Il numero di cifre può essere maggiore di 10.

        public string GetPatternCellulare => @"^(\+39|\(39\)|0039)?3\d{1,3}?[-.\s]?\(?\d{1,3}?\)?[-.\s]?\d{1,4}[-.\s]?\d{1,4}[-.\s]?\d{1,9}$";
        public string GetPatternTelefonoFisso => @"^(\+39|\(39\)|0039)?0\d{1,3}?[-.\s]?\(?\d{1,3}?\)?[-.\s]?\d{1,4}[-.\s]?\d{1,4}[-.\s]?\d{1,9}$";
        public string GetPatternEmail => @"^\w+([\.-]\w+)*@\w+([\.-]\w+)*\.\w{2,}$";
        public string GetPatternSitoWeb => @"^((http|https)://)?(www\.)?[a-zA-Z0-9.-]+\.[a-zA-Z]{2,}(/\S*)?$";

        //------------- override per con il tipo enumerativo specifico dell'applicazione consumatrice -------------
        public abstract void ConfiguraPatterns();


        //------------- Funzioni helper per normalizzare e riconoscere -------------

        // Ritorna il "valore" (tipo) di recapito basato sul pattern
        public virtual CPatternRecapitoBase IdentificaTipo(string pRecapito)
        {
            // Order of registration decides the result when several patterns match the same text;
            // null when none matches.
            foreach (var vPattern in Patterns)
            {
                if (vPattern.CompiledRegex.IsMatch(pRecapito))
                    return vPattern;
            }

            return null;
        }

        // Normalizza il telefono (es. rimuovendo spazi e trattini)
        public virtual string RipulisciTelefono(string valore)
        {
            if (string.IsNullOrWhiteSpace(valore))
                return string.Empty;

            // Esempio: rimuove spazi, trattini e caratteri di parentesi
            // mantiene eventuali '+' al'inizio
            var sb = new System.Text.StringBuilder();

            for (int i = 0; i < valore.Length; i++)
            {
                char c = valore[i];

                // '+' is kept only as the very first output character; every other non-digit is
                // dropped, e.g. "+39 (02) 123-45" becomes "+390212345".
                if (c == '+' && sb.Length == 0)
                    sb.Append(c);   //solo il primo carattere
                                    //aggiungo alla stringa ritornata, se valore digitato
                else if (Char.IsDigit(c))
                    sb.Append(c);
            }

            return sb.ToString();
        }

        // Normalizza l'email (es. tutto in minuscolo)
        public virtual string RipulisciEmail(string valore)
        {
            return string.IsNullOrWhiteSpace(valore) ? string.Empty : valore.Trim().ToLowerInvariant();
        }

        // Normalizza il sito web
        public virtual string RipulisciSitoWeb(string valore)
        {
            if (string.IsNullOrWhiteSpace(valore))
                return string.Empty;

            // Esempio: trim e lowercase
            return valore.Trim().ToLowerInvariant();
        }
    }
}
