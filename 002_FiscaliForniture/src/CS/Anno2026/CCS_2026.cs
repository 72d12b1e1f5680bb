/*
 * Builds and reads the 2026 CS supply, made of one A header record, one B record per condominium
 * and one Z tail record. ElaboraDatiInput turns the input data into these records. Each B holds
 * its own C records and a Y record that counts them, and these are not added to RecordTracciato
 * directly. When a file is imported, GestisciRecordImportato attaches each C or Y record to the B
 * record last stored in RecordTracciato. IstanziaCondominioFiscali reads the condominium and
 * administrator data back out of a B record.
 */
using Common.Validatori;
using StruttureTracciati;
using StruttureTracciati.Struttura;
using Fiscali.Forniture.Struttura;
using CCampo = StruttureTracciati.Campi.CCampo;

namespace Fiscali.Forniture.CS.Anno2026;

public class CCS_2026 : CCSBase,ITracciatoImportabile<Anno2026.DatiInput.CDatiInputCS_2026>
{
    public override string EstensioneFile { get => "dcm"; }
    /// <summary>
    /// Returns a fixed supply code, which ElaboraDatiInput copies into the CodiceFornitura field of
    /// record A.
    /// </summary>
    public override string GetCodiceFornitura()
    {
        return "SAC25";
    }

    /// <summary>
    /// Returns 2025, which ElaboraDatiInput writes as AnnoRiferimento into every B record.
    /// </summary>
    public override int GetAnnoFiscale()
    {
        return 2025;
    }

    /// <summary>
    /// Matches the record type without regard to case, so "C" and "c" both give a C record; any
    /// type other than the five handled returns null.
    /// </summary>
    public override CRecord? DoIstanziaRecord(string pTipoRecord)
    {
        string lTipoRecord = pTipoRecord.ToLower();
        if (lTipoRecord.ToLower() == "a")
            return new CCS_2026_A();
        if (lTipoRecord.ToLower() == "b")
            return new CCS_2026_B();
        if (lTipoRecord.ToLower() == "c")
            return new CCS_2026_C();
        if (lTipoRecord.ToLower() == "y")
            return new CCS_2026_Y();
        if (lTipoRecord.ToLower() == "z")
            return new CCS_2026_Z();
        
        return null;
    }

    /// <summary>
    /// After the base handling, a C record is appended to the RecordC list of the last entry in
    /// RecordTracciato, and a Y record replaces that entry's RecordY. The cast succeeds only when
    /// that entry is a B record, and an empty RecordTracciato makes Last throw.
    /// </summary>
    public override void GestisciRecordImportato(CRecord pRecord)
    {
        base.GestisciRecordImportato(pRecord);
        if (pRecord is CCS_2026_C)
        {
            CCS_2026_B lRecordB = (CCS_2026_B)RecordTracciato.Last();
            pRecord.ContenutoIn = lRecordB;
            lRecordB.RecordC.Add(((CCS_2026_C)pRecord));
        }
        if (pRecord is CCS_2026_Y)
        {
            CCS_2026_B lRecordB = (CCS_2026_B)RecordTracciato.Last();
            pRecord.ContenutoIn = lRecordB;
            lRecordB.RecordY  = ((CCS_2026_Y)pRecord);
        }
    }
    
    /// <summary>
    /// The pRecord must be a B record, or the cast throws.
    /// </summary>
    protected override CCondominioFiscali IstanziaCondominioFiscali(CRecordADE_SostitutoImposta pRecord)
    {
        CCS_2026_B lRecordB = (CCS_2026_B)pRecord;

        // The administrator name is Denominazione when it is not empty. Otherwise it is Cognome
        // and Nome joined by one space, so a surname and a given name become "surname given-name".
        return new CCondominioFiscali
        {
            CodiceFiscale =  lRecordB.CodiceFiscaleCondominio.Valore,
            CodiceCatastale =lRecordB.CodiceCatastaleUbicazione.Valore,
            IsCondominioMinimo = lRecordB.FlagCondominioMinimo.Valore == eTipoCondominio_CS_2026.Minimo,
            CodiceFiscaleAmministratore = lRecordB.CFSoggettoObbligato.Valore, 
            CognomeNomeAmministratore = !string.IsNullOrEmpty(lRecordB.Denominazione.Valore) ? lRecordB.Denominazione.Valore : lRecordB.Cognome.Valore + " " +
                                                                                      lRecordB.Nome.Valore
        };
    }

    /// <summary>
    /// Returns an OK result with an empty message without reading pDatiInput.
    /// </summary>
    CEsitoBase ITracciatoImportabile<DatiInput.CDatiInputCS_2026>.ValidaDatiInput(DatiInput.CDatiInputCS_2026 pDatiInput)
    {
        var lRet = new CEsitoBase(Common.GestioneErrori.EsitoOperazione.OK, "");
        return lRet;
    }

    /// <summary>
    /// Appends A first, then one B per condominium in input order, then Z. For each B it builds one
    /// C record for every spending subject of every unit of every intervention. For example, 2
    /// interventions with 3 units each and 2 subjects per unit give 12 C records, and the Y record
    /// then counts 12.
    /// </summary>
    CEsitoBase ITracciatoImportabile<DatiInput.CDatiInputCS_2026>.ElaboraDatiInput(DatiInput.CDatiInputCS_2026 pDatiInput)
    {
        var lRet = new CEsitoBase(Common.GestioneErrori.EsitoOperazione.OK, "");

        // Record A stores the supplier type as 1 for a self-filer and 10 for an intermediary.
        var lRecordA = (CCS_2026_A)IstanziaRecord("A");
        lRecordA.CodiceFornitura.Valore = GetCodiceFornitura();
        lRecordA.TipoFornitore.Valore = pDatiInput.DatiFornitore.Tipo == DatiInput.eTipoFornitore_CS_2026.SoggettoCheInviaLaPropriaDichiarazione ? (int)FornituraADE_TipoFornitore.SoggettoChePresentaLeProprieDichiarazioni : (int)FornituraADE_TipoFornitore.Intermediario;
        lRecordA.CodiceFiscaleSoggettoObbligato.Valore = pDatiInput.CodiceFiscaleAmministratore;
        
        // For a self-filer, the administrator's tax code is also the supplier's. In the other case
        // DatiIntermediario must be set, or reading its fields throws.
        if (pDatiInput.DatiFornitore.Tipo == DatiInput.eTipoFornitore_CS_2026.SoggettoCheInviaLaPropriaDichiarazione)
        {
            lRecordA.CodiceFiscaleFornitore.Valore = pDatiInput.CodiceFiscaleAmministratore;
            lRecordA.ImpegnoTrasmissione.Valore = eTipoImpegnoTrasmissioneCS_2026.NonApplicabile;
        }
        else
        {
            lRecordA.CodiceFiscaleFornitore.Valore = pDatiInput.DatiFornitore.CodiceFiscale;
            lRecordA.CodiceFiscaleIntermediario.Valore = pDatiInput.DatiIntermediario.CodiceFiscale;
            lRecordA.ImpegnoTrasmissione.Valore = pDatiInput.DatiIntermediario.TipoImpegnoTrasmissione;
        }
        lRecordA.IndirizzoEmail.Valore = pDatiInput.IndirizzoEmail;
        RecordTracciato.Add(lRecordA);
        
        foreach (DatiInput.CDatiInputCS_2026_Condominio lCondominio in pDatiInput.Condomini)
        {
            var lRecordB = (CCS_2026_B)IstanziaRecord("B");
            lRecordB.TipoComunicazione.Valore=lCondominio.DatiComunicazione.Tipo;
            lRecordB.ProtocolloTelematico.Valore = lCondominio.DatiComunicazione.ProtocolloTelematico;
            lRecordB.AnnoRiferimento.Valore = GetAnnoFiscale();
            lRecordB.TipologiaSoggetto.Valore = lCondominio.TipoSoggettoObbligato;
            // Every B carries the same obliged-party tax code, taken from the input administrator.
            lRecordB.CFSoggettoObbligato.Valore = pDatiInput.CodiceFiscaleAmministratore;
            if (lCondominio.Amministratore is DatiInput.CDatiInputCS_2026_Amministratore_PersonaFisica lPersonaFisica)
            {
                lRecordB.Cognome.Valore = lPersonaFisica.Cognome;
                lRecordB.Nome.Valore = lPersonaFisica.Nome;
                lRecordB.Sesso.Valore = lPersonaFisica.Sesso;
                lRecordB.DataNascita.Valore=lPersonaFisica.DataNascita;
                lRecordB.ComuneNascita.Valore = lPersonaFisica.ComuneNascita;
                lRecordB.ProvinciaNascita.Valore = lPersonaFisica.ProvinciaNascita;
            }
            else    
            {
                // Any administrator that is not PersonaFisica must be PersonaGiuridica, or the
                // cast throws. Sex is then set to ND because a legal person has none.
                DatiInput.CDatiInputCS_2026_Amministratore_PersonaGiuridica lPersonaGiuridica = (DatiInput.CDatiInputCS_2026_Amministratore_PersonaGiuridica)lCondominio.Amministratore;
                lRecordB.Sesso.Valore = eSesso.ND;
                lRecordB.Denominazione.Valore = lPersonaGiuridica.Denominazione;
                lRecordB.ComuneDomicilioFiscale.Valore = lPersonaGiuridica.ComuneDomicilioFiscale;
                lRecordB.ProvinciaDomicilioFiscale.Valore = lPersonaGiuridica.ProvinciaDomicilioFiscale;
            }

            // A normal condominium is identified by tax code and cadastral code, a minimal one
            // by its progressive number and cadastral code.
            if (lCondominio.DatiCondominio is DatiInput.CDatiInput_CS_2026_DatiCondominioNormale lDatiCondominioNormale)
            {
                lRecordB.FlagCondominioMinimo.Valore = eTipoCondominio_CS_2026.Normale;
                lRecordB.CodiceFiscaleCondominio.Valore = lDatiCondominioNormale.CodiceFiscale;
                lRecordB.CodiceCatastaleUbicazione.Valore = lDatiCondominioNormale.CodiceCatastale;
            }
            else
            {
                // Any DatiCondominio that is not the normal kind must be the minimal kind, or the
                // cast throws.
                DatiInput.CDatiInput_CS_2026_DatiCondominioMinimo lDatiCondominioMinimo = (DatiInput.CDatiInput_CS_2026_DatiCondominioMinimo)lCondominio.DatiCondominio;
                lRecordB.FlagCondominioMinimo.Valore = eTipoCondominio_CS_2026.Minimo;
                lRecordB.ProgressivoCondominioMinimo.Valore = lDatiCondominioMinimo.Progressivo;
                lRecordB.CodiceCatastaleUbicazione.Valore = lDatiCondominioMinimo.CodiceCatastale;
            }

            foreach (DatiInput.CDatiInputCS_2026_Intervento lIntervento in lCondominio.Interventi)
            {
                // Record C acts as a template holding only the intervention fields. It is never
                // added itself, so an intervention with no units produces no C record.
                var lRecordC = (CCS_2026_C)IstanziaRecord("C");
                // The progressive number is stored as text.
                lRecordC.ProgressivoIntervento.Valore=lIntervento.Progressivo.ToString();
                lRecordC.TipoIntervento.Valore = lIntervento.Tipo;
                lRecordC.SuperBonus.Valore = lIntervento.SuperBonus;
                lRecordC.ProgressivoEdificio.Valore = lIntervento.ProgressivoEdificio;
                lRecordC.FlagProsecuzioneIntervento.Valore = lIntervento.FlagProsecuzioneIntervento;
                lRecordC.ImportoInterventoBonifico.Valore = lIntervento.ImportoBonifico;
                lRecordC.ImportoInterventoAltreModalità.Valore = lIntervento.ImportoAltreModalità;
                foreach (DatiInput.CDatiInputCS_2026_UnitàImmobiliare lUnitàImmobiliare in lIntervento.UnitàImmobiliari)
                {
                    // Each unit starts from a clone of the intervention template, so the unit
                    // fields do not end up on the template shared by later units.
                    var lRecordCUnità = ClonaRecordADE(lRecordC);
                    lRecordCUnità.FlagUnitàImmobiliare.Valore = lUnitàImmobiliare.TipoUnitàImmobiliare;
                    // The count includes the unit itself, so a unit with 2 appurtenances gives 3.
                    lRecordCUnità.NumeroUnitàImmobiliari.Valore = lUnitàImmobiliare.NumeroPertinenze + 1;
                    if (lUnitàImmobiliare.DatiCatastali is DatiInput.CDatiInputCS_2026_DatiCatastaliPresenti lDatiCatastaliPresenti)
                    {
                        lRecordCUnità.DisponibilitàDatiCatastali.Valore = true;
                        lRecordCUnità.TipoImmobile.Valore = lDatiCatastaliPresenti.TipoImmobile;
                        lRecordCUnità.ComuneCatastale.Valore = lDatiCatastaliPresenti.ComuneCatastale;
                        lRecordCUnità.Foglio.Valore = lDatiCatastaliPresenti.Foglio;
                        lRecordCUnità.NumeroParticella.Valore = lDatiCatastaliPresenti.Particella;
                        lRecordCUnità.EstensioneParticella.Valore = lDatiCatastaliPresenti.EstensioneParticella;
                        lRecordCUnità.Subalterno.Valore = lDatiCatastaliPresenti.Subalterno;
                    }
                    else
                    {
                        // When cadastral data are not present, the application for registration is
                        // used instead, and TipoImmobile is forced to NonPresente.
                        DatiInput.CDatiInputCS_2026_DatiCatastaliNonDisponibili lDatiCatastaliNonDisponibili = (DatiInput.CDatiInputCS_2026_DatiCatastaliNonDisponibili)lUnitàImmobiliare.DatiCatastali;
                        lRecordCUnità.DisponibilitàDatiCatastali.Valore = false;
                        lRecordCUnità.TipoImmobile.Valore = eTipoImmobile_CS_2026.NonPresente;
                        lRecordCUnità.DataDomandaAccatastamento.Valore = lDatiCatastaliNonDisponibili.DataDomanda;
                        lRecordCUnità.NumeroDomandaAccatastamento.Valore = lDatiCatastaliNonDisponibili.NumeroDomanda;
                        lRecordCUnità.CodiceProvinciaAgenzia.Valore = lDatiCatastaliNonDisponibili.Provincia;
                        lRecordCUnità.CodiceUnitàImmobiliare.Valore = lDatiCatastaliNonDisponibili.CodiceUnitàImmobiliare;
                    }
                    // Only these per-subject clones reach RecordC, so a unit with no spending
                    // subjects adds nothing.
                    foreach (DatiInput.CDatiInputCS_2026_SoggettoSpesa lSoggettoSpesa in lUnitàImmobiliare.SoggettiSpesa)
                    {
                        CCS_2026_C lRecordCSoggetto = ClonaRecordADE(lRecordCUnità);
                        lRecordCSoggetto.SituazioniParticolari.Valore = lSoggettoSpesa.DefinisciSituazioneParticolare();
                        // When the particular situation is 1, no subject tax code is written.
                        // Subject type and payment flag become NonDefinibile, and the amount goes
                        // into ImportoSpesaUnitàImmobiliare instead of
                        // ImportoSpesaAttribuitaSoggetto.
                        if (lRecordCSoggetto.SituazioniParticolari.Valore != 1)
                        {
                            lRecordCSoggetto.CFSoggettoSpesa.Valore = lSoggettoSpesa.CodiceFiscale;
                            lRecordCSoggetto.TipoSoggettoSpesa.Valore = lSoggettoSpesa.TipoSoggettoSpesa;
                            lRecordCSoggetto.ImportoSpesaAttribuitaSoggetto.Valore = lSoggettoSpesa.ImportoSpesaAttribuita;
                            lRecordCSoggetto.FlagPagamento.Valore = lSoggettoSpesa.FlagPagamento;
                            lRecordCSoggetto.FlagCredito.Valore = lSoggettoSpesa.ImpostazioneCredito;
                            lRecordCSoggetto.FlagAbitazionePrincipale.Valore = lSoggettoSpesa.FlagAbitazionePrincipale;
                        }
                        else
                        {
                            lRecordCSoggetto.TipoSoggettoSpesa.Valore = eTipoSoggettoSpesa_CS_2026.NonDefinibile;
                            lRecordCSoggetto.FlagPagamento.Valore = eFlagPagamento_CS_2026.NonDefinibile;
                            lRecordCSoggetto.FlagCredito.Valore = lSoggettoSpesa.ImpostazioneCredito;
                            lRecordCSoggetto.ImportoSpesaUnitàImmobiliare.Valore = lSoggettoSpesa.ImportoSpesaAttribuita;
                            lRecordCSoggetto.FlagAbitazionePrincipale.Valore = eFlagAbitazionePrincipale_CS_2026.InformazioneNonDisponibile;
                        }

                        lRecordB.RecordC.Add(lRecordCSoggetto);
                    }
                }
            }

            var lRecordY = (CCS_2026_Y)IstanziaRecord("Y");
            // The count is read after every C of this condominium has been added, so it equals the
            // size of RecordC.
            lRecordY.NumeroRecordC.Valore = lRecordB.RecordC.Count;
            lRecordB.RecordY = lRecordY;
            RecordTracciato.Add(lRecordB);
        }

        // Z is appended after all B records and gets no field values here.
        var lRecordZ = (CCS_2026_Z)IstanziaRecord("Z");
        RecordTracciato.Add(lRecordZ);
        
        return lRet;
    }

    /// <summary>
    /// Returns an OK result with an empty message without checking the records built.
    /// </summary>
    CEsitoBase ITracciatoImportabile<DatiInput.CDatiInputCS_2026>.ValidaDatiElaborati()
    {
        var lRet = new CEsitoBase(Common.GestioneErrori.EsitoOperazione.OK, "");
        return lRet;
    }
}
