/*
 * Optional supplier details for an RPF condominium. They cover both a company name and personal
 * fields (name, surname, sex, birth data), plus the total service amount and a foreign state code.
 */
using System;

namespace Fiscali.Forniture.RPF.DatiInput
{
    /// <summary>
    /// Gestione opzionale per info dettagliate aggiutive del fornitore dei servizi.
    /// </summary>
    public class CFornitoreRPF
    {
        #region Properties fornitoreRPF
        public string CodiceFiscale { get; set; }
        public string Denominazione { get; set; }
        public string Nome { get; set; }
        public string Cognome { get; set; }
        public string Sesso { get; set; }
        /// <summary>
        /// The field is non-nullable, so an unset birth date is DateOnly.MinValue.
        /// </summary>
        public DateOnly DataNascita { get; set; }
        public String ComuneNascita { get; set; }
        public string ProvinciaNascita { get; set; }
        public decimal ImportoComplessivoPrestazione { get; set; }
        public string CodiceStatoEstero { get; set; }
        #endregion
    }
}
