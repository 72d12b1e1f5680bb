/*
 * Input data for one condominium in an RPF supply. It holds the tax code and name, the cadastral
 * identification (municipality code, urban section, sheet, parcel, subaltern), the details of the
 * registration application and the condominium's suppliers.
 */
using System;
using System.Collections.Generic;

namespace Fiscali.Forniture.RPF.DatiInput
{
    /// <summary>
    /// Gestisce i dati del condominio di per l'RPF, contenuti nella sezione C dall'Anno 2016
    /// </summary>
    public class CCondominioRpf
    {
        #region Properties del condominio
        public string CodiceFiscale { get; set; }
        public string Denominazione { get; set; }
        public string CodiceComune { get; set; }
        public string CasellaTU { get; set; }
        public string SezioneUrbana { get; set; }
        public string Foglio { get; set; }
        public string ParticellaNumeratore { get; set; }
        public string ParticellaDenominatore { get; set; }
        public string Subalterno { get; set; }
        /// <summary>
        /// DateOnly is a value type, so an unset date reads as DateOnly.MinValue rather than null.
        /// </summary>
        public DateOnly DataDomandaAccatastamento { get; set; }
        public string NumeroDomandaAccatastamento { get; set; }
        public string ProvinciaUfficioAccatastamento { get; set; }
        /// <summary>
        /// Starts as an empty list, so suppliers can be added without a null check.
        /// </summary>
        public List<CFornitoreRPF> Fornitori { get; set; } = new List<CFornitoreRPF>();
        #endregion
    }
}
