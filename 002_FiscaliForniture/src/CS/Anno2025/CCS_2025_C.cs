/*
 * Describes the layout of a fixed-width C record, the detail record that a B record keeps in its
 * RecordC list. The constructor gives each field its start column and length in order, with no
 * gaps, from column 1 to column 1897. Each start is the previous start plus its length. Besides
 * the positions, it sets the type letter and the padding rule of the progressive number. Every
 * other field keeps whatever formatting its own field class applies.
 */
using Fiscali.Forniture.Struttura;
using StruttureTracciati;
using StruttureTracciati.Campi;

namespace Fiscali.Forniture.CS.Anno2025
{
    public class CCS_2025_C : CRecordADE
    {
        public CCampoStringa TipoRecord { get; set; } = new();
        public CCampoStringa ProgressivoIntervento { get; set; } = new();
        public CCampoEnumInt<eTipoIntervento_CS_2025> TipoIntervento { get; set; } = new();
        public CCampoStringa Filler { get; set; } = new();
        public CCampoEnumChar<eSuperbonus_CS_2025> SuperBonus { get; set; } = new();
        public CCampoIntero ProgressivoEdificio { get; set; } = new();
        public CCampoEnumInt<eProsecuzioneIntervento_CS_2025> FlagProsecuzioneIntervento { get; set; } = new();
        public CCampoIntero ImportoInterventoBonifico { get; set; } = new();
        public CCampoIntero ImportoInterventoAltreModalità { get; set; } = new();
        public CCampoEnumChar<eTipoUnitàImmobiliare_CS_2025> FlagUnitàImmobiliare { get; set; } = new();
        public CCampoIntero NumeroUnitàImmobiliari { get; set; } = new();
        public CCampoBool DisponibilitàDatiCatastali { get; set; } = new();
        public CCampoData DataDomandaAccatastamento { get; set; } = new();
        public CCampoStringa NumeroDomandaAccatastamento { get; set; } = new();
        public CCampoStringa CodiceProvinciaAgenzia { get; set; } = new();
        public CCampoIntero CodiceUnitàImmobiliare { get; set; } = new();
        public CCampoEnumChar<eTipoImmobile_CS_2025> TipoImmobile { get; set; } = new();
        public CCampoStringa ComuneCatastale { get; set; } = new();
        public CCampoStringa Foglio { get; set; } = new();
        public CCampoStringa NumeroParticella { get; set; } = new();
        public CCampoStringa EstensioneParticella { get; set; } = new();
        public CCampoStringa Subalterno { get; set; } = new();
        public CCampoIntero SituazioniParticolari { get; set; } = new();
        public CCampoIntero ImportoSpesaUnitàImmobiliare { get; set; } = new();
        public CCampoStringa CFSoggettoSpesa { get; set; } = new();
        public CCampoEnumChar<eTipoSoggettoSpesa_CS_2025> TipoSoggettoSpesa { get; set; } = new();
        public CCampoIntero ImportoSpesaAttribuitaSoggetto { get; set; } = new();
        public CCampoEnumChar<eFlagPagamento_CS_2025> FlagPagamento { get; set; } = new();
        public CCampoEnumChar<eImpostazioneCredito_CS_2025> FlagCredito { get; set; } = new();
        public CCampoStringa Filler1 { get; set; } = new();


        public CCS_2025_C()
        {
            ConfiguraCampoPosizionale(TipoRecord, 1, 1);
            TipoRecord.Valore = "C";

            // ProgressivoIntervento is a string field but is laid out like a number: it is
            // right-aligned and zero-padded in its three columns. A value of "7" therefore becomes
            // "007" in columns 2 to 4.
            ConfiguraCampoPosizionale(ProgressivoIntervento, 2, 3);
            ProgressivoIntervento.CarattereRiempimento = '0';
            ProgressivoIntervento.Allineamento = Campo_Allineamento.Destra;

            ConfiguraCampoPosizionale(TipoIntervento, 5, 2);
            ConfiguraCampoPosizionale(Filler, 7, 1);
            ConfiguraCampoPosizionale(SuperBonus, 8, 1);
            // ProgressivoEdificio takes columns 9 to 11, right after the one-column SuperBonus at
            // column 8. Changing any width here moves every later field.
            ConfiguraCampoPosizionale(ProgressivoEdificio, 9, 3);

            ConfiguraCampoPosizionale(FlagProsecuzioneIntervento, 12, 1);
            // The two amounts sit side by side in nine columns each, 13 to 21 and 22 to 30. The
            // unit flag follows at column 31.
            ConfiguraCampoPosizionale(ImportoInterventoBonifico, 13, 9);
            ConfiguraCampoPosizionale(ImportoInterventoAltreModalità, 22, 9);
            ConfiguraCampoPosizionale(FlagUnitàImmobiliare, 31, 1);
            ConfiguraCampoPosizionale(NumeroUnitàImmobiliari, 32, 3);
            // The boolean takes the single column 35, between NumeroUnitàImmobiliari (32 to 34)
            // and the eight-column DataDomandaAccatastamento (36 to 43).
            ConfiguraCampoPosizionale(DisponibilitàDatiCatastali, 35, 1);
            ConfiguraCampoPosizionale(DataDomandaAccatastamento, 36, 8);
            ConfiguraCampoPosizionale(NumeroDomandaAccatastamento, 44, 20);
            ConfiguraCampoPosizionale(CodiceProvinciaAgenzia, 64, 2);
            ConfiguraCampoPosizionale(CodiceUnitàImmobiliare, 66, 5);
            ConfiguraCampoPosizionale(TipoImmobile, 71, 1);
            // These fields follow in fixed widths and cover columns 72 to 93: ComuneCatastale 4,
            // Foglio 5, NumeroParticella 5, EstensioneParticella 4 and Subalterno 4.
            ConfiguraCampoPosizionale(ComuneCatastale, 72, 4);
            ConfiguraCampoPosizionale(Foglio, 76, 5);
            ConfiguraCampoPosizionale(NumeroParticella, 81, 5);
            ConfiguraCampoPosizionale(EstensioneParticella, 86, 4);
            ConfiguraCampoPosizionale(Subalterno, 90, 4);
            ConfiguraCampoPosizionale(SituazioniParticolari, 94, 1);
            ConfiguraCampoPosizionale(ImportoSpesaUnitàImmobiliare, 95, 9);
            ConfiguraCampoPosizionale(CFSoggettoSpesa, 104, 16);
            ConfiguraCampoPosizionale(TipoSoggettoSpesa, 120, 1);
            ConfiguraCampoPosizionale(ImportoSpesaAttribuitaSoggetto, 121, 9);
            ConfiguraCampoPosizionale(FlagPagamento, 130, 1);
            ConfiguraCampoPosizionale(FlagCredito, 131, 1);
            // Filler1 pads from column 132 to 1897 (132 + 1766 - 1), after the two one-column
            // flags at 130 and 131.
            ConfiguraCampoPosizionale(Filler1, 132, 1766);
        }
    }
}
