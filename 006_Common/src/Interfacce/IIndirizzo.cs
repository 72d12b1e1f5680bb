/*
 * Describes a postal address as plain strings: Presso, street and house number, municipality and
 * locality, CAP, province and country.
 */
using Common.Entità;
using Common.Estensioni;
using Common.GestioneErrori;
using Common.Persone;
using Common.Risposte;

namespace Common.Interfacce
{
    public interface IIndirizzo
    {
        string Presso { get; set; }
        string Indirizzo { get; set; }
        string NumeroCivico { get; set; }
        string Comune { get; set; }
        string Località { get; set; }
        string CAP { get; set; }
        string Provincia { get; set; }
        string Nazione { get; set; }
    }
}
