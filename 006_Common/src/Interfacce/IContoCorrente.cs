/*
 * Describes a bank account by its holder, an optional SIA code and an optional IBAN; the holder
 * carries a name, a tax code and an address.
 */
using Common.Entità;
using System.ComponentModel.DataAnnotations.Schema;


namespace Common.Interfacce
{
    public interface IContoCorrente
    {
        // Titolare del C/C
        public ITitolareContoCorrente Titolare { get; set; }

        // Codice SIA
        string? CodiceSia { get; set; }

        // IBAN
        public string? IBAN { get; set; }
    }
}
