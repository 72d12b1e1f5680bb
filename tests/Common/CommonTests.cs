/*
 * Tests the shared helpers: tax codes (validation, calculation, consistency, decomposition), Istat
 * place and postcode lookups, CBI and IBAN checks, date parsing, the email pattern and a replacing
 * annotation. CaricaIstat loads the same small set of places into CIstat before each test that
 * needs it, so every such test starts from known data.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using Common.ADE;
using Common.Annotazioni;
using Common.CBI;
using Common.GestioneErrori;
using Common.Istat;
using Common.Varie;
using Xunit;

namespace Tests.Common
{
    // Una sola classe: i luoghi Istat sono statici e i test che li caricano non devono sovrapporsi.
    public class CommonTests
    {
        const string CF_ROSSI = "RSSMRA80A01H501U";

        static void CaricaIstat()
        {
            // Loads two comuni (Roma H501, Milano F205) and two nations (Italia Z000, Francia
            // Z110); the comuni list ends with an empty line.
            CIstat.InizializzaLuoghi(
                ["RM;Roma;Lazio;H501;false;Roma;Rome", "MI;Milano;Lombardia;F205;false;Milano;Mailand", ""],
                ["IT;ITA;Italia;Z000;;;false;", "FR;FRA;Francia;Z110;;;false;"]);
            // Header row, then a single postcode, 00118, for Roma with a lower-case province code;
            // the list ends with an empty line.
            CIstat.CaricaCAP(["col;Comune;Provincia;CAP;Nazione", "1;Roma;rm;00118;IT", ""]);
        }

        [Fact]
        public void ValidaCF_PersonaleENumerico()
        {
            Assert.True(CADE_CF.IsValido(CF_ROSSI).IsOK);
            // Same code with the check letter changed from U to X.
            Assert.True(CADE_CF.IsValido("RSSMRA80A01H501X").IsErrore);
            Assert.True(CADE_CF.IsValido("12345678903").IsOK);
            // Differs from the valid numeric code only in the last digit, the check digit.
            Assert.True(CADE_CF.IsValido("12345678901").IsErrore);
            // segni e decimali non sono cifre: errore, non eccezione
            Assert.True(CADE_CF.IsValido("-1234567890").IsErrore);
            Assert.True(CADE_CF.IsValido_Numerico("1234567890.").IsErrore);
        }

        [Fact]
        public void CalcolaCF_ECoerenza()
        {
            var lEsito = CADE_CF.CalcolaCF_Personale("Rossi", "Mario", new DateOnly(1980, 1, 1), "M", "H501");
            Assert.Equal(CF_ROSSI, lEsito.Dato);
            // With "Alì" the accent is dropped: consonant L, then vowels A and I, giving LAI.
            Assert.Equal("LAIMRA", ((string)CADE_CF.CalcolaCF_Personale("Alì", "Mario", new DateOnly(1990, 5, 3), "M", "F205").Dato)[..6]);
            Assert.True(CADE_CF.CalcolaCF_Personale("Rossi", "", new DateOnly(1980, 1, 1), "M", "H501").IsErrore);

            Assert.Equal(EsitoOperazione.OK, CADE_CF.IsCoerente(CF_ROSSI, "Rossi", "Mario", new DateOnly(1980, 1, 1), "M", "H501").Risultato);
            // IsCoerente: identical data gives OK, a different day gives WarningRed, and a missing
            // date gives Warning.
            Assert.Equal(EsitoOperazione.WarningRed, CADE_CF.IsCoerente(CF_ROSSI, "Rossi", "Mario", new DateOnly(1980, 1, 2), "M", "H501").Risultato);
            Assert.Equal(EsitoOperazione.Warning, CADE_CF.IsCoerente(CF_ROSSI, "Rossi", "Mario", null, "M", "H501").Risultato);
        }

        [Fact]
        public void ScorporaCF_ConLuoghiIstat()
        {
            CaricaIstat();
            // Leading and trailing spaces and lower case are accepted and normalised to CF_ROSSI.
            var lEsito = CADE_CF.ScorporaCF_Personale(" rssmra80a01h501u ");
            var lCF = Assert.IsType<CADE_CF_Scorporato>(lEsito.Dato);
            Assert.Equal((CF_ROSSI, "Roma", new DateOnly(1980, 1, 1), "M"), (lCF.CF, lCF.LuogoNascita.Denominazione, lCF.DataNascita, lCF.Sesso));

            // la data non dipende dalla cultura; giorno oltre 40 = femmina
            var lCulturaPrima = CultureInfo.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                // For a woman the day is stored as 25 + 40 = 65; decomposing must give back 25
                // July and F under the en-US culture.
                var lCFAnna = (string)CADE_CF.CalcolaCF_Personale("Bianchi", "Anna", new DateOnly(1985, 7, 25), "F", "F205").Dato;
                lCF = (CADE_CF_Scorporato)CADE_CF.ScorporaCF_Personale(lCFAnna).Dato;
                Assert.Equal(("Milano (MI)", new DateOnly(1985, 7, 25), "F"), (lCF.LuogoNascita.ToString(), lCF.DataNascita, lCF.Sesso));
            }
            finally { Thread.CurrentThread.CurrentCulture = lCulturaPrima; }

            // Z999 is not among the loaded places, so decomposition must fail.
            var lCFLuogoIgnoto = (string)CADE_CF.CalcolaCF_Personale("Rossi", "Mario", new DateOnly(1980, 1, 1), "M", "Z999").Dato;
            Assert.True(CADE_CF.ScorporaCF_Personale(lCFLuogoIgnoto).IsErrore);

            // omocodia: lettere al posto delle cifre di anno, giorno e luogo
            lCF = (CADE_CF_Scorporato)CADE_CF.ScorporaCF_Personale("RSSMRA8LAL1H50MI").Dato;
            Assert.Equal(("Roma", new DateOnly(1980, 1, 1)), (lCF.LuogoNascita.Denominazione, lCF.DataNascita));
        }

        [Fact]
        public void RicercheIstat_ECAP()
        {
            CaricaIstat();
            // Lookup by catastal code, ignoring case; the next line finds Roma by its English
            // name, the last field of its row.
            Assert.Equal("Milano", ((CIstat_Comune)CIstat.TrovaComune("", "", "f205", true).Dato).Denominazione);
            Assert.Equal("H501", ((CIstat_Comune)CIstat.TrovaComune("ROME", "", "", true).Dato).CodiceCatastale);
            Assert.True(CIstat.TrovaComune("Torino", "", "", true).IsErrore);
            Assert.Equal("FRA", ((CIstat_Nazione)CIstat.TrovaNazione("fr", "", "").Dato).CodiceISO3);
            // Given a comune code, GetNazione returns the nation of that comune.
            Assert.Equal("Italia", ((CIstat_Nazione)CIstat.GetNazione("H501").Dato).Denominazione);
            Assert.Equal("Francia", CIstat.TrovaLuogo("Z110").DescrizioneAggiuntiva);

            Assert.True(CIstat.CAP_IsValido("00118").IsOK);
            // 00119 is not in the loaded list, and 0011A is not all digits.
            Assert.True(CIstat.CAP_IsValido("00119").IsErrore);
            Assert.True(CIstat.CAP_IsValido("0011A").IsErrore);
        }

        [Fact]
        public void ControlliCBI_EScorporoIBAN()
        {
            // The IBAN with spaces is valid; changing the check digits from 60 to 61 makes it
            // invalid.
            const string IBAN = "IT60 X054 2811 1010 0000 0123 456";
            Assert.True(CCBI.IsABIValido("05428").IsOK);
            Assert.True(CCBI.IsABIValido("0542A").IsErrore);
            Assert.True(CCBI.IsCABValido("11101").IsOK);
            Assert.True(CCBI.IsCABValido("1110").IsErrore);
            Assert.True(CCBI.IsNumeroValido("000000123456").IsOK);
            Assert.True(CCBI.IsNumeroValido("00000012345-").IsErrore);
            Assert.True(CCBI.IsIBANValido(IBAN).IsOK);
            Assert.True(CCBI.IsIBANValido("IT61X0542811101000000123456").IsErrore);

            var lParti = (CIBAN_Scorporato)CCBI.Scorpora(IBAN, EsitoOperazione.Errore).Dato;
            Assert.Equal(("IT", "60", "X", "05428", "11101", "000000123456"), (lParti.CodicePaese, lParti.CheckIBAN, lParti.CIN, lParti.ABI, lParti.CAB, lParti.NumeroCC));
#pragma warning disable CS0618
            lParti = CIBAN.Scorpora(IBAN);
            Assert.Null(CIBAN.Scorpora("").ABI);
            Assert.Null(CIBAN.Scorpora(null).ABI);
#pragma warning restore CS0618
            Assert.Equal(("IT", "05428", "11101", "000000123456"), (lParti.CodicePaese, lParti.ABI, lParti.CAB, lParti.NumeroCC));
        }

        [Fact]
        public void CDateTimeBase_Parsing()
        {
            Assert.Equal(new DateOnly(2024, 3, 12), CDateTimeBase.StringToDate("12032024"));
            Assert.Equal(new DateOnly(2024, 3, 12), CDateTimeBase.StringToDate("12/03/2024"));
            // 31 February does not exist, and underscores in the year are not digits: both give
            // null.
            Assert.Null(CDateTimeBase.StringToDate("31022024"));
            Assert.Null(CDateTimeBase.StringToDate("12/03/2_"));
            Assert.Null(CDateTimeBase.StringToDate("12/03/20__"));
            // Six digits are read as ddMMyy: 310124 becomes 31 January 2024.
            Assert.Equal(new DateOnly(2024, 1, 31), CDateTimeBase.StringNoSeparatorToDateOnly("310124"));
            Assert.Equal("dal 01/02/2024, al 03/02/2024", CDateTimeBase.GetTestoPeriodo(new DateOnly(2024, 2, 1), new DateOnly(2024, 2, 3)));
            // Both ends count: 28 February, 29 February (2024 is a leap year) and 1 March make 3
            // days.
            Assert.Equal(3, CDateTimeBase.GetNumeroGiorni(new DateOnly(2024, 2, 28), new DateOnly(2024, 3, 1)));
        }

        /// <summary>
        /// A minimal concrete subclass, only to reach GetPatternEmail.
        /// </summary>
        class CGestoreRecapitiProva : CGestoreRecapitiBase
        {
            class CPatternProva : CPatternRecapitoBase { }
            public override CPatternRecapitoBase IstanziaPattern() => new CPatternProva();
            public override void ConfiguraPatterns() { }
        }

        [Fact]
        public void PatternEmail_DominiLunghiESenzaStalli()
        {
            // With a one-second timeout, excessive backtracking on 40 letters followed by "!"
            // raises RegexMatchTimeoutException and fails the test instead of hanging it.
            var lEmail = new Regex(new CGestoreRecapitiProva().GetPatternEmail, RegexOptions.None, TimeSpan.FromSeconds(1));
            Assert.Matches(lEmail, "mario.rossi@esempio.info");
            Assert.DoesNotMatch(lEmail, new string('a', 40) + "!");
        }

        class CSostituisciNullo : CAnnotazioneSostituisci
        {
            public override object ValoreDaAssegnare() => "";
        }

        [Fact]
        public void AnnotazioneSostituisci_NulloInVuoto()
        {
            object lValore = null;
            // DoParse must replace the null with the value from ValoreDaAssegnare, here the empty
            // string.
            new CSostituisciNullo().DoParse(ref lValore);
            Assert.Equal("", lValore);
        }
    }
}
