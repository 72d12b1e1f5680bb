/*
 * Tests for the tax supply classes. The main theory builds each supply type as a header, two
 * condominium records with their nested and child records, and a trailer when the type has one. It
 * writes the supply to a temporary file, reloads it through CFornituraADE.CreaFornituraDaFile, and
 * checks the reloaded type, every field value and the condominiums extracted by
 * GetCondominiDaFornitura. Other facts cover the AA5 save and reload, rejection of bad header
 * lines, a CS property type left blank, the warning on an empty supply, validation rules and F24
 * implied decimals. The reflection helpers at the end set fields by property path, flatten records
 * into name=value strings and give enum fields a defined value.
 */
using System.Collections;
using System.Reflection;
using Common.GestioneErrori;
using Fiscali.Comunicazioni.AA5;
using Fiscali.Forniture;
using Fiscali.Forniture.CS.Anno2025;
using Fiscali.Forniture.CS.Anno2025.DatiInput;
using Fiscali.Forniture.CU.Anno2023;
using Fiscali.Forniture.CU.Anno2025;
using Fiscali.Forniture.CU.Anno2026;
using Fiscali.Forniture.F24;
using Fiscali.Forniture.F24.Anno2025;
using Fiscali.Forniture.Modello770.Anno2023;
using Fiscali.Forniture.Modello770.Anno2024;
using Fiscali.Forniture.Modello770.Anno2024.DatiInput;
using Fiscali.Forniture.Modello770.Anno2025;
using Fiscali.Forniture.RPF.Anno2025;
using Fiscali.Forniture.Struttura;
using StruttureTracciati;
using StruttureTracciati.Campi;
using Xunit;

namespace Tests.Forniture
{
    public class FornitureTests
    {
        // Caso: fornitura, record condominio, record figlio, campo CF, campo denominazione, preparazione del record condominio
        public static IEnumerable<object[]> Casi()
        {
            // nulla serves the supplies whose condominium record needs nothing beyond CF and name.
            // invio17 fills IdentificativoInvio with a 17-character value for the three 770 cases.
            Action<CRecord> nulla = r => { };
            Action<CRecord> invio17 = r => Imposta(r, "IdentificativoInvio", "12345678901234567");
            yield return [new CCU_2023(), "B", "D", "CFSostitutoImposta", "Denominazione", nulla];
            yield return [new CCU_2025(), "B", "D", "CFSostitutoImposta", "Denominazione", nulla];
            yield return [new CCU_2026(), "B", "D", "CFSostitutoImposta", "Denominazione", nulla];
            yield return [new C770_2023(), "B", "D", "CFSoggettoDichiarante", "Denominazione", invio17];
            yield return [new C770_2024(), "B", "D", "CFSoggettoDichiarante", "Denominazione", invio17];
            yield return [new C770_2025(), "B", "D", "CFSoggettoDichiarante", "Denominazione", invio17];
            // CS passes no name field, so the test skips both setting the name and checking it.
            // Its child record letter is "C" instead of "D".
            yield return [new CCS_2025(), "B", "C", "CodiceFiscaleCondominio", null!, nulla];
            // The CAP is set as the number 185, and the test later expects the extracted
            // condominium CAP to read "00185".
            yield return [new CF24_2025_Contribuente(), "M", "V", "CFContribuente", "Denominazione", (Action<CRecord>)(r => Imposta(r, "CapResidenzaContribuente", 185))];
            yield return [new CF24_2025_Intermediario(), "M", "V", "CFContribuente", "Denominazione", (Action<CRecord>)(r => Imposta(r, "CapResidenzaContribuente", 185))];
            // RPF has no child record. Its field paths go through the AC sub-record, which Imposta
            // reaches by splitting on the dot. Preparation also adds one AC data row of 1500,
            // checked later in the written text and after reloading.
            yield return [new CRPF_2025(), "C", null!, "AC.CodiceFiscaleCondominio", "AC.DenominazioneCondominio", (Action<CRecord>)(r =>
            {
                Imposta(r, "CFContribuente", "RSSMRA80A01H501U");
                var lDato = new CRPF_2025_AC_Dato();
                lDato.Inizializza(4);
                lDato.ImportoComplessivoAcquisto.Valore = 1500m;
                ((CRPF_2025_C)r).AC.Dati.Add(lDato);
            })];
        }

        [Theory]
        [MemberData(nameof(Casi))]
        public void ScriveRilegge_ECensisceICondomini(CFornituraADE pFornitura, string pCondominio, string? pFiglio, string pCampoCF, string? pCampoDen, Action<CRecord> pPrepara)
        {
            // Only supplies that define a CRecordADE_Testa get a header record, with TipoFornitore
            // 10 for the F24 intermediary and 1 otherwise. For RPF the header is text: "A", 14
            // spaces, the supply code from column 16, padded to 1897 characters and closed by "A".
            var lA = pFornitura.IstanziaRecord("A") as CRecordADE_Testa;
            string sTesta = "";
            if (lA != null)
            {
                lA.CodiceFornitura.Valore = pFornitura.GetCodiceFornitura();
                lA.TipoFornitore.Valore = pFornitura is CF24_2025_Intermediario ? 10 : 1;
                RiempiEnum(lA);
                pFornitura.RecordTracciato.Add(lA);
            }
            else // RPF: la classe legge solo i record C, la testa la mette il test
                sTesta = ("A" + new string(' ', 14) + pFornitura.GetCodiceFornitura()).PadRight(1897) + "A" + Environment.NewLine;
            // Two condominiums get the 11-character CFs "80000000001" and "80000000002", which the
            // extraction check expects in this order.
            for (int i = 1; i <= 2; i++)
            {
                CRecord lCond = pFornitura.IstanziaRecord(pCondominio);
                Imposta(lCond, pCampoCF, "8000000000" + i);
                if (pCampoDen != null) Imposta(lCond, pCampoDen, "CONDOMINIO " + i);
                // Case preparation runs after CF and name are set. RiempiEnum runs after it, so
                // every enum field of the record ends up with a defined value.
                pPrepara(lCond);
                RiempiEnum(lCond);
                // Each property typed as a record gets a fresh instance, chosen by the last letter
                // of its type name. For example, a CCS_2025_Y property gets IstanziaRecord("Y").
                foreach (PropertyInfo p in lCond.GetType().GetProperties().Where(p => typeof(CRecord).IsAssignableFrom(p.PropertyType)))
                    p.SetValue(lCond, pFornitura.IstanziaRecord(p.PropertyType.Name.Substring(p.PropertyType.Name.Length - 1)));
                if (pFiglio != null)
                {
                    CRecord lFiglio = pFornitura.IstanziaRecord(pFiglio);
                    RiempiEnum(lFiglio);
                    // The child goes into the first list property whose element type accepts it.
                    // First throws if the condominium record has no such list.
                    lCond.GetType().GetProperties().Select(p => p.GetValue(lCond)).OfType<IList>()
                        .First(l => l.GetType().GetGenericArguments()[0].IsInstanceOfType(lFiglio)).Add(lFiglio);
                }
                pFornitura.RecordTracciato.Add(lCond);
            }
            // A trailer is added only when the supply can create a "Z" record.
            CRecord? lZ = pFornitura.IstanziaRecord("Z");
            if (lZ != null) pFornitura.RecordTracciato.Add(lZ);

            // A GUID folder name ("N" format, 32 hex digits) keeps parallel theory cases from
            // sharing the same f.txt.
            string sCartella = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            // sTesta is empty except for RPF, so only that case gets the hand-built header line.
            string sTesto = sTesta + pFornitura.Scrivi();
            File.WriteAllText(Path.Combine(sCartella, "f.txt"), sTesto);
            CFornituraADE lLetta = CFornituraADE.CreaFornituraDaFile(Path.Combine(sCartella, "f.txt"));

            Assert.IsType(pFornitura.GetType(), lLetta);
            // The flattened values of all records are compared in order, so any field lost,
            // shifted or reformatted in the round trip fails here.
            Assert.Equal(pFornitura.RecordTracciato.SelectMany(Valori), lLetta.RecordTracciato.SelectMany(Valori));
            var lEsito = lLetta.GetCondominiDaFornitura();
            Assert.Equal(EsitoOperazione.OK, lEsito.Risultato);
            var lCondomini = (List<CCondominioFiscali>)lEsito.Dato!;
            // Trim is needed because the codes come back padded to their field width.
            Assert.Equal(["80000000001", "80000000002"], lCondomini.Select(c => c.CodiceFiscale.Trim()));
            if (pCampoDen != null) Assert.Equal("CONDOMINIO 2", lCondomini[1].Denominazione.Trim());
            if (pFornitura is CF24Base) Assert.Equal("00185", lCondomini[0].CAP);
            if (pFornitura is CRPF_2025)
            {
                Assert.Equal("RSSMRA80A01H501U", lCondomini[0].CodiceFiscaleAmministratore.Trim());
                // "AC004008" precedes the amount, which is right-aligned in 16 characters.
                Assert.Contains("AC004008" + "1500".PadLeft(16), sTesto); // euro interi, senza decimali impliciti
                Assert.Equal(1500m, ((CRPF_2025_C)lLetta.RecordTracciato[0]).AC.Dati[0].ImportoComplessivoAcquisto.Valore);
            }
            Directory.Delete(sCartella, true);
        }

        [Fact]
        public void SalvaFile_EAA5_RileggonoLoStessoTesto()
        {
            // The records go in at indexes 0, 1 and 2, which the casts below rely on.
            var lAA5 = new CAA5_2025();
            foreach (string s in new[] { "A", "B", "Z" }) lAA5.RecordTracciato.Add(lAA5.IstanziaRecord(s));
            ((CAA5_2025_A)lAA5.RecordTracciato[0]).CodiceFornitura.Valore = lAA5.GetCodiceFornitura();
            ((CAA5_2025_B)lAA5.RecordTracciato[1]).Denominazione.Valore = "CONDOMINIO ROMA";
            string sCartella = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            // SalvaFile takes a base name and folder, and the test then reads the file aa5.aa5
            // from that folder.
            Assert.True(lAA5.SalvaFile("aa5", sCartella).IsOK);
            string sTesto = File.ReadAllText(Path.Combine(sCartella, "aa5.aa5"));
            var lLetta = new CAA5_2025();
            lLetta.Leggi(sTesto);
            Assert.Equal("CONDOMINIO ROMA", ((CAA5_2025_B)lLetta.RecordTracciato[1]).Denominazione.Valore.Trim());
            // Rewriting the reloaded supply must give exactly the original text, not just the same
            // name.
            Assert.Equal(lAA5.Scrivi(), lLetta.Scrivi());
            Directory.Delete(sCartella, true);
        }

        /// <summary>
        /// The first line puts an unknown code at column 16, after "A" and 14 spaces, which is
        /// rejected as unsupported. The second line is too short to hold a code and is rejected as
        /// invalid data. StartsWith leaves room for any text that follows the message.
        /// </summary>
        [Theory]
        [InlineData("A              XXX99", typeof(NotSupportedException), "Codice fornitura non riconosciuto: XXX99")]
        [InlineData("A   CUR26", typeof(InvalidDataException), "File non valido.")]
        public void CreaFornituraDaFile_RifiutaCodiceIgnotoERigaCorta(string pTesta, Type pEccezione, string pMessaggio)
        {
            // GetTempFileName creates the file, which is then overwritten with one header line.
            string sFile = Path.GetTempFileName();
            File.WriteAllText(sFile, pTesta + Environment.NewLine);
            var lEx = Assert.Throws(pEccezione, () => CFornituraADE.CreaFornituraDaFile(sFile));
            Assert.StartsWith(pMessaggio, lEx.Message);
            File.Delete(sFile);
        }

        [Fact]
        public void CS2025_UnitàSenzaDatiCatastaliSiRilegge()
        {
            // The supply is header A plus record B, which holds its Y record and one C child. No
            // trailer is added.
            var lCS = new CCS_2025();
            var lA = (CRecordADE_Testa)lCS.IstanziaRecord("A");
            var lB = (CCS_2025_B)lCS.IstanziaRecord("B");
            var lC = (CCS_2025_C)lCS.IstanziaRecord("C");
            lB.RecordY = (CCS_2025_Y)lCS.IstanziaRecord("Y");
            foreach (CRecord r in new CRecord[] { lA, lB, lC }) RiempiEnum(r);
            lA.CodiceFornitura.Valore = lCS.GetCodiceFornitura();
            lC.TipoImmobile.Valore = eTipoImmobile_CS_2025.Terreno;
            lB.RecordC.Add(lC);
            lCS.RecordTracciato.AddRange([lA, lB]);
            string sTesto = lCS.Scrivi();
            // The search finds the newline before the first line starting with "C". Adding the
            // newline length gives the start of that line, and adding 70 reaches column 71, where
            // TipoImmobile is written.
            int iTipoImmobile = sTesto.IndexOf(Environment.NewLine + "C") + Environment.NewLine.Length + 70; // colonna 71
            string sFile = Path.GetTempFileName();
            // The property type character is replaced with a blank, as for a unit without
            // cadastral data.
            File.WriteAllText(sFile, sTesto.Remove(iTipoImmobile, 1).Insert(iTipoImmobile, " "));
            var lLetta = (CCS_2025)CFornituraADE.CreaFornituraDaFile(sFile);
            // The reader keeps the blank as the enum value (char 32) rather than failing.
            Assert.Equal((eTipoImmobile_CS_2025)' ', ((CCS_2025_B)lLetta.RecordTracciato[1]).RecordC[0].TipoImmobile.Valore);
            File.Delete(sFile);
        }

        [Fact]
        public void GetCondomini_FornituraVuotaDaAvviso()
        {
            // A supply with no records loaded gives a warning, not an error.
            var lEsito = new CCU_2026().GetCondominiDaFornitura();
            Assert.Equal(EsitoOperazione.Warning, lEsito.Risultato);
            Assert.Equal("Fornitura non caricata.", lEsito.DescrizioneAggiuntiva);
        }

        [Fact]
        public void Valida770_CognomeEDenominazioneSoloSeEntrambi()
        {
            // With only Cognome set, no message starting "Il campo Cognome" appears. Setting
            // Denominazione as well makes it appear.
            var lCondominio = new CDatiInput770_2024_Condominio { Cognome = "ROSSI" };
            Func<bool> fSegnalato = () => lCondominio.Valida(new CDatiInput770_2024()).Esiti.Any(e => e.Descrizione.StartsWith("Il campo Cognome"));
            Assert.False(fSegnalato());
            lCondominio.Denominazione = "CONDOMINIO ROMA";
            Assert.True(fSegnalato());
        }

        [Fact]
        public void DatiInput_CodiceUnitàFuoriIntervalloEDatiDiProva770()
        {
            // An 11-digit unit code gets a result titled "Codice Unità Immobiliare non corretto".
            var lUI = new CDatiInputCS_2025_UI { CodiceUnitàImmobiliare = "99999999999" };
            Assert.Contains(lUI.Valida(new CDatiInputCS_2025_Intervento()), e => e.Titolo == "Codice Unità Immobiliare non corretto");
            // The 770 test data have exactly one condominium, with 16 withholdings.
            Assert.Equal(16, new CTestDatiInput770_2024().Inizializza().Condomini.Single().Ritenute.Count);
        }

        [Fact]
        public void F24V_SaldoFinaleConDecimaliImpliciti()
        {
            // The amount is written with two implied decimals in 15 zero-padded digits: 250.5
            // becomes 25050, giving "000000000025050" at offset 1792 (column 1793) of a
            // 1897-character line.
            var lV = new CF24_2025_V();
            lV.SaldoFinale.Valore = 250.5m;
            Assert.Equal("000000000025050", lV.SaldoFinale.Scrivi(new string(' ', 1897)).Substring(1792, 15));
        }

        #region Aiuti
        /// <summary>
        /// Each dot-separated segment is read as a property of the current object, then Valore is
        /// set on the last object. For example, "AC.CodiceFiscaleCondominio" reads r.AC, then its
        /// CodiceFiscaleCondominio field. A missing property throws NullReferenceException.
        /// </summary>
        static void Imposta(object pOggetto, string pPercorso, object pValore)
        {
            foreach (string s in pPercorso.Split('.')) pOggetto = pOggetto.GetType().GetProperty(s)!.GetValue(pOggetto)!;
            object lCampo = pOggetto;
            lCampo.GetType().GetProperty("Valore")!.SetValue(lCampo, pValore);
        }

        // Valori dei campi del record e dei record annidati, testo senza riempimento.
        static IEnumerable<string> Valori(CRecord pRecord) => pRecord.GetType().GetProperties().Where(p => p.Name != "ContenutoIn").SelectMany(p =>
            p.GetValue(pRecord) switch
            {
                CCampo c => [p.Name + "=" + (p.PropertyType.GetProperty("Valore")!.GetValue(c) is decimal d ? (double)d : p.PropertyType.GetProperty("Valore")!.GetValue(c))?.ToString().Trim()],
                CRecord r => Valori(r),
                IEnumerable<CRecord> l => l.SelectMany(Valori),
                _ => []
            });

        // I campi enum rifiutano il valore 0 non definito: prendono il primo membro.
        static void RiempiEnum(CRecord pRecord)
        {
            // The base type chain is followed up to CCampoEnum<>, so enum field subclasses are
            // found too.
            foreach (PropertyInfo p in pRecord.GetType().GetProperties())
            {
                Type? t = p.PropertyType;
                while (t != null && !(t.IsGenericType && t.GetGenericTypeDefinition() == typeof(CCampoEnum<>))) t = t.BaseType;
                // Properties that are not enum fields are left as they are.
                if (t == null) continue;
                object lCampo = p.GetValue(pRecord)!;
                lCampo.GetType().GetProperty("Valore")!.SetValue(lCampo, Enum.GetValues(t.GetGenericArguments()[0]).GetValue(0));
            }
        }
        #endregion
    }
}
