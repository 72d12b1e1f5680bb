/*
 * Describes the layout of a fixed-width B record and links it to the C detail records and the Y
 * record that belong to it. Each public field is a typed field object, and the constructor fixes
 * its column span once. An instance can therefore be used as soon as it is created. The spans run
 * without gaps from column 1 to column 1897, and each start equals the previous start plus its
 * length. The closing filler takes every column after the last data field.
 */
using Fiscali.Forniture.Struttura;
using StruttureTracciati;
using StruttureTracciati.Campi;
using System.Collections.Generic;

namespace Fiscali.Forniture.CS.Anno2025
{
    public class CCS_2025_B : CRecordADE_SostitutoImposta
    {
        public CCampoStringa TipoRecord { get; set; } = new();
        public CCampoEnumInt<eTipoComunicazione_CS_2025> TipoComunicazione { get; set; } = new();
        public CCampoStringa ProtocolloTelematico { get; set; } = new();
        public CCampoStringa Filler { get; set; } = new();
        public CCampoIntero AnnoRiferimento { get; set; } = new();
        public CCampoEnumChar<eTipoSoggettoObbligato_CS_2025> TipologiaSoggetto { get; set; } = new();
        public CCampoStringa CFSoggettoObbligato { get; set; } = new();
        public CCampoStringa Cognome { get; set; } = new();
        public CCampoStringa Nome { get; set; } = new();
        public CCampoEnumChar<eSesso> Sesso { get; set; } = new();
        public CCampoData DataNascita { get; set; } = new();
        public CCampoStringa ComuneNascita { get; set; } = new();
        public CCampoStringa ProvinciaNascita { get; set; } = new();
        public CCampoStringa Denominazione { get; set; } = new();
        public CCampoStringa ComuneDomicilioFiscale { get; set; } = new();
        public CCampoStringa ProvinciaDomicilioFiscale { get; set; } = new();
        public CCampoEnumInt<eTipoCondominio_CS_2025> FlagCondominioMinimo { get; set; } = new();
        public CCampoStringa CodiceFiscaleCondominio { get; set; } = new();
        public CCampoIntero ProgressivoCondominioMinimo { get; set; } = new();
        public CCampoStringa CodiceCatastaleUbicazione { get; set; } = new();
        public CCampoStringa Filler1 { get; set; } = new();


        /// <summary>
        /// RecordC and RecordY get no ConfiguraCampoPosizionale call, so they take no columns of
        /// this record's own layout. The list starts empty and the Y record starts as a fresh
        /// instance.
        /// </summary>
        public List<CCS_2025_C> RecordC { get; set; } = new();
        public CCS_2025_Y RecordY { get; set; } = new();



        public CCS_2025_B()
        {
            ConfiguraCampoPosizionale(TipoRecord, 1, 1);
            // The type letter is set at construction, so every instance carries "B" in column 1
            // without the caller setting it.
            TipoRecord.Valore = "B";

            ConfiguraCampoPosizionale(TipoComunicazione, 2, 1);
            ConfiguraCampoPosizionale(ProtocolloTelematico, 3, 17);
            ConfiguraCampoPosizionale(Filler, 20, 6);
            ConfiguraCampoPosizionale(AnnoRiferimento, 26, 4);
            ConfiguraCampoPosizionale(TipologiaSoggetto, 30, 1);
            ConfiguraCampoPosizionale(CFSoggettoObbligato, 31, 16);
            ConfiguraCampoPosizionale(Cognome, 47, 24);
            ConfiguraCampoPosizionale(Nome, 71, 20);
            ConfiguraCampoPosizionale(Sesso, 91, 1);
            ConfiguraCampoPosizionale(DataNascita, 92, 8);
            ConfiguraCampoPosizionale(ComuneNascita, 100, 40);
            ConfiguraCampoPosizionale(ProvinciaNascita, 140, 2);
            ConfiguraCampoPosizionale(Denominazione, 142, 60);
            ConfiguraCampoPosizionale(ComuneDomicilioFiscale, 202, 40);
            ConfiguraCampoPosizionale(ProvinciaDomicilioFiscale, 242, 2);
            ConfiguraCampoPosizionale(FlagCondominioMinimo, 244, 1);
            ConfiguraCampoPosizionale(CodiceFiscaleCondominio, 245, 11);
            ConfiguraCampoPosizionale(ProgressivoCondominioMinimo, 256, 3);
            ConfiguraCampoPosizionale(CodiceCatastaleUbicazione, 259, 4);
            // Filler1 covers columns 263 through 1897 (263 + 1635 - 1), so this record ends at the
            // same column as the C and Y records.
            ConfiguraCampoPosizionale(Filler1, 263, 1635);
        }
    }
}
