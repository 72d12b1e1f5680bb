/*
 * Builds a sample input tree by hand, loads it into a CCS_2026 and saves the result as a file.
 * CreaDatiInputCS_2026 creates each object with a back-reference to its parent in the constructor.
 * It then links the children into their parents' lists only at the end, from the bottom up.
 * TestDatiInputCS_2026 passes that tree to CTracciatoEstensioni.Importa and writes the file to the
 * current user's Documents folder.
 */
using System;
using Fiscali.Forniture.CS.Anno2026;
using StruttureTracciati.Struttura;

namespace Fiscali.Forniture.CS.Anno2026.DatiInput
{
    public static class TestDatiInputCS
    {
        public static void TestDatiInputCS_2026()
        {
            CDatiInputCS_2026 DatiInput = CreaDatiInputCS_2026();

            CCS_2026 CS2026 = new CCS_2026();
            CTracciatoEstensioni.Importa(CS2026, DatiInput);

            // GetFolderPath resolves the Documents folder of the user running the code, so the
            // output location depends on that account.
            CS2026.SalvaFile("CS2026_Test", Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments));

        }

        /// <summary>
        /// Input of the test above: one ordinary communication with a single condominium, one work
        /// and three units.
        /// </summary>
        public static CDatiInputCS_2026 CreaDatiInputCS_2026()
        {
            CDatiInputCS_2026 DatiInput = new CDatiInputCS_2026();
            DatiInput.CodiceFiscaleAmministratore = "LPNRSN72B02C751Z";
            // Supplier and intermediary are given the same tax code, with the supplier typed as
            // Intermediario.
            DatiInput.DatiFornitore = new CDatiInputCS_2026_DatiFornitore(DatiInput) { Tipo = eTipoFornitore_CS_2026.Intermediario, CodiceFiscale = "RSSMRA80A01H501U" };
            DatiInput.DatiIntermediario = new CDatiInputCS_2026_DatiIntermediario(DatiInput) { CodiceFiscale = "RSSMRA80A01H501U", TipoImpegnoTrasmissione = eTipoImpegnoTrasmissioneCS_2026.PredispostaSoggettoObbligato };
            DatiInput.IndirizzoEmail = "info@intermediario.example";

            CDatiInputCS_2026_Condominio Cond1 = new CDatiInputCS_2026_Condominio(DatiInput);
            Cond1.DatiComunicazione = new CDatiInputCS_2026_DatiComunicazione(Cond1);
            // An Ordinaria communication, unlike an Annullamento, needs at least one intervention
            // in CDatiInputCS_2026_Condominio.Valida; Interv1 fills that need.
            Cond1.DatiComunicazione.Tipo = eTipoComunicazione_CS_2026.Ordinaria;
            Cond1.TipoSoggettoObbligato = eTipoSoggettoObbligato_CS_2026.Amministratore;
            
            var Ammin = new CDatiInputCS_2026_Amministratore_PersonaFisica()
            {
                Cognome = "Lupin",
                Nome = "Arsenio",
                Sesso = eSesso.Maschile,
                DataNascita = new DateOnly(1972, 2, 2),
                ComuneNascita = "Cittiglio",
                ProvinciaNascita = "VA"
            };
            Cond1.Amministratore = Ammin;

            // "F023" here matches the ComuneCatastale given to each unit below.
            Cond1.DatiCondominio = new CDatiInput_CS_2026_DatiCondominioNormale(Cond1, "F023", "91234560000");


            CDatiInputCS_2026_Intervento Interv1 = new CDatiInputCS_2026_Intervento();
            Interv1.Progressivo = 1;
            Interv1.Tipo = eTipoIntervento_CS_2026.ManutenzioneERistrutturazioneEdilizia;
            Interv1.SuperBonus = eSuperbonus_CS_2026.InterventoNonAmmesso;
            Interv1.FlagProsecuzioneIntervento = eProsecuzioneIntervento_CS_2026.InizioNellAnnoDiRiferimento;
            // 4800 by transfer plus 200 by other means makes 5000. That equals the amounts
            // attributed to the four paying persons below: 500 + 500 + 2000 + 2000.
            Interv1.ImportoBonifico = 4800;
            Interv1.ImportoAltreModalità = 200;

            //Fabbricati

            CDatiInputCS_2026_UnitàImmobiliare UnitàImmob = new CDatiInputCS_2026_UnitàImmobiliare();
            UnitàImmob.TipoUnitàImmobiliare = eTipoUnitàImmobiliare_CS_2026.UnitàAbitativa;
            UnitàImmob.NumeroPertinenze = 0;

            // All four strings that DatiCatastaliPresenti.Valida requires are filled, so it adds
            // no warning; EstensioneParticella is optional.
            var DatiCat = new CDatiInputCS_2026_DatiCatastaliPresenti(UnitàImmob)
            {
                TipoImmobile = eTipoImmobile_CS_2026.Fabbricato,
                ComuneCatastale = "F023",
                Foglio = "BB",
                Particella = "AA",
                EstensioneParticella = "1",
                Subalterno = "PM1",
            };

            UnitàImmob.DatiCatastali = DatiCat;
            // Only the unit is passed, so ImpostazioneCredito keeps its default
            // NonCedutoNonCorrisposto. The unit is UnitàAbitativa, so
            // DefinisciSituazioneParticolare gives 0 regardless.
            CDatiInputCS_2026_SoggettoSpesa SoggSpesaUI1 = new CDatiInputCS_2026_SoggettoSpesa(UnitàImmob);
            SoggSpesaUI1.CodiceFiscale = "BNCGNN50T22D969M";
            SoggSpesaUI1.ImportoSpesaAttribuita = 500;
            SoggSpesaUI1.FlagPagamento = eFlagPagamento_CS_2026.ImportoNonInteramenteCorrisposto;
            SoggSpesaUI1.TipoSoggettoSpesa = eTipoSoggettoSpesa_CS_2026.Proprietario;
            SoggSpesaUI1.FlagAbitazionePrincipale = eFlagAbitazionePrincipale_CS_2026.NO;

            CDatiInputCS_2026_SoggettoSpesa SoggSpesaUI2 = new CDatiInputCS_2026_SoggettoSpesa(UnitàImmob);
            SoggSpesaUI2.CodiceFiscale = "VRDLRA00A41G913Q";
            SoggSpesaUI2.ImportoSpesaAttribuita = 500;
            SoggSpesaUI2.FlagPagamento = eFlagPagamento_CS_2026.ImportoInteramenteCorrisposto;
            // FlagAbitazionePrincipale is not set for this person, so it keeps the constructor
            // default InformazioneNonDisponibile.
            SoggSpesaUI2.TipoSoggettoSpesa = eTipoSoggettoSpesa_CS_2026.TitolareDirittoPersonale;

            
            //Annesso1
            CDatiInputCS_2026_UnitàImmobiliare Annesso1 = new CDatiInputCS_2026_UnitàImmobiliare();
            Annesso1.TipoUnitàImmobiliare = eTipoUnitàImmobiliare_CS_2026.UnitàAbitativa;
            Annesso1.NumeroPertinenze = 0;

            // Reusing the DatiCat variable does not affect UnitàImmob, which already holds its own
            // object; each new instance is bound to its own unit.
            DatiCat = new CDatiInputCS_2026_DatiCatastaliPresenti(Annesso1)
            {
                TipoImmobile = eTipoImmobile_CS_2026.Fabbricato,
                ComuneCatastale = "F023",
                Foglio = "AA",
                Particella = "BB",
                EstensioneParticella = "1",
                Subalterno = "PM2",
            };
            Annesso1.DatiCatastali = DatiCat;
            CDatiInputCS_2026_SoggettoSpesa SoggSpesaA1 = new CDatiInputCS_2026_SoggettoSpesa(Annesso1);
            SoggSpesaA1.CodiceFiscale = "NREPLA80R50E625C";
            SoggSpesaA1.ImportoSpesaAttribuita = 2000;
            SoggSpesaA1.FlagPagamento = eFlagPagamento_CS_2026.ImportoInteramenteCorrisposto;
            SoggSpesaA1.TipoSoggettoSpesa = eTipoSoggettoSpesa_CS_2026.Proprietario;
            SoggSpesaA1.FlagAbitazionePrincipale = eFlagAbitazionePrincipale_CS_2026.SI;

            //Annesso2
            CDatiInputCS_2026_UnitàImmobiliare Annesso2 = new CDatiInputCS_2026_UnitàImmobiliare();
            // The only non-residential unit, so it is the one person here for whom
            // DefinisciSituazioneParticolare looks at the credit setting.
            Annesso2.TipoUnitàImmobiliare = eTipoUnitàImmobiliare_CS_2026.UnitàNonAbitativa;
            Annesso2.NumeroPertinenze = 0;
            DatiCat = new CDatiInputCS_2026_DatiCatastaliPresenti(Annesso2)
            {
                TipoImmobile = eTipoImmobile_CS_2026.Fabbricato,
                ComuneCatastale = "F023",
                Foglio = "AA",
                Particella = "BB",
                EstensioneParticella = "1",
                Subalterno = "PM4",
            };
            Annesso2.DatiCatastali = DatiCat;
            CDatiInputCS_2026_SoggettoSpesa SoggSpesaA2 = new CDatiInputCS_2026_SoggettoSpesa(Annesso2);
            // An 11-digit code, unlike the 16-character codes of the other persons; it goes
            // through the same ValidaCodiceFiscale check.
            SoggSpesaA2.CodiceFiscale = "01234567897";
            SoggSpesaA2.ImportoSpesaAttribuita = 2000;
            SoggSpesaA2.FlagPagamento = eFlagPagamento_CS_2026.ImportoInteramenteCorrisposto;
            // NonCedibileScontoNonApplicabile on a non-residential unit makes
            // DefinisciSituazioneParticolare return 1.
            SoggSpesaA2.ImpostazioneCredito = eImpostazioneCredito_CS_2026.NonCedibileScontoNonApplicabile;
            SoggSpesaA2.TipoSoggettoSpesa = eTipoSoggettoSpesa_CS_2026.Proprietario;
            SoggSpesaA2.FlagAbitazionePrincipale = eFlagAbitazionePrincipale_CS_2026.InformazioneNonDisponibile;

            // Linking happens only here, from the bottom up: persons into units, units into the
            // intervention, the intervention into the condominium, and the condominium into the
            // input. An object built above but never added would be skipped by every Valida loop.
            UnitàImmob.SoggettiSpesa.Add(SoggSpesaUI1);
            UnitàImmob.SoggettiSpesa.Add(SoggSpesaUI2);
            Interv1.UnitàImmobiliari.Add(UnitàImmob);

            
            Annesso1.SoggettiSpesa.Add(SoggSpesaA1);
            Interv1.UnitàImmobiliari.Add(Annesso1);

            
            Annesso2.SoggettiSpesa.Add(SoggSpesaA2);
            Interv1.UnitàImmobiliari.Add(Annesso2);

            Cond1.Interventi.Add(Interv1);

            // This Add is what makes Cond1 part of the input; its constructor only stored
            // DatiInput as its parent.
            DatiInput.Condomini.Add(Cond1);

            return DatiInput;
        }
    }
}
