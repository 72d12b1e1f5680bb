/*
 * Describes a bank account holder by an optional nominative, an optional codice fiscale and an
 * address; IContoCorrente exposes it as Titolare.
 */
using Common.Entità;
using Common.Risposte;
using System.ComponentModel.DataAnnotations.Schema;

namespace Common.Interfacce
{
    public interface ITitolareContoCorrente
    {
        // Nominativo
        public string? Nominativo { get; set; }

        // Codice Fiscale
        public string? CodiceFiscale { get; set; }

        // Indirizzo
        IIndirizzo Indirizzo { get; set; }
    }
}
