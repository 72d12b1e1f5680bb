/*
 * Maps a fixed-width file's record type letters to concrete record classes and links the child
 * records to their parent while importing. DoIstanziaRecord turns a type letter into an empty
 * record. GestisciRecordImportato then attaches each C or Y record to the B record currently last
 * in RecordTracciato. IstanziaCondominioFiscali reads a B record into a CCondominioFiscali.
 * Because of this, C and Y records must be imported after the B record they belong to.
 */
using Common.GestioneErrori;
using Fiscali.Forniture.Struttura;
using StruttureTracciati;
using StruttureTracciati.Struttura;
using System;
using System.Linq;

namespace Fiscali.Forniture.CS.Anno2025
{
    public class CCS_2025 : CCSBase
    {
        public override string EstensioneFile { get { return "dcm"; } }

        public override string GetCodiceFornitura() { return "SAC24"; }

        public override int GetAnnoFiscale() { return 2024; }

        public override StruttureTracciati.CRecord DoIstanziaRecord(string pTipoRecord)
        {
            // The letter is lowercased first, so "C" and "c" give the same record; any letter
            // other than a, b, c, y or z gives null.
            string TipoRecord = pTipoRecord.ToLower();
            if (TipoRecord.ToLower() == "a") return new CCS_2025_A();
            else if (TipoRecord.ToLower() == "b") return new CCS_2025_B();
            else if (TipoRecord.ToLower() == "c") return new CCS_2025_C();
            else if (TipoRecord.ToLower() == "y") return new CCS_2025_Y();
            else if (TipoRecord.ToLower() == "z") return new CCS_2025_Z();
            else return null;
        }

        public override void GestisciRecordImportato(CRecord pRecord)
        {
            base.GestisciRecordImportato(pRecord);

            // The parent is whatever RecordTracciato.Last() returns after the base handling; it
            // must be a CCS_2025_B, or the cast throws. A B may collect many C records but holds
            // only one Y, so a second Y replaces the first.
            if (pRecord is CCS_2025_C)
            {
                CCS_2025_B PosPadre = (CCS_2025_B)RecordTracciato.Last();
                pRecord.ContenutoIn = PosPadre;
                PosPadre.RecordC.Add(pRecord as CCS_2025_C);
            }

            if (pRecord is CCS_2025_Y)
            {
                CCS_2025_B PosPadre = (CCS_2025_B)RecordTracciato.Last();
                pRecord.ContenutoIn = PosPadre;
                PosPadre.RecordY = (CCS_2025_Y)pRecord;
            }
        }

        protected override CCondominioFiscali IstanziaCondominioFiscali(CRecordADE_SostitutoImposta pRecord)
        {
            // The record passed in must be a CCS_2025_B or the cast throws.
            CCS_2025_B Rec = ((CCS_2025_B)pRecord);
            return new CCondominioFiscali()
            {
                CodiceFiscale = Rec.CodiceFiscaleCondominio.Valore,
                CodiceCatastale = Rec.CodiceCatastaleUbicazione.Valore,
                IsCondominioMinimo = Rec.FlagCondominioMinimo.Valore == eTipoCondominio_CS_2025.Minimo,
                CodiceFiscaleAmministratore = Rec.CFSoggettoObbligato.Valore,
                CognomeNomeAmministratore = !String.IsNullOrEmpty(Rec.Denominazione.Valore) ? Rec.Denominazione.Valore : Rec.Cognome.Valore + " " + Rec.Nome.Valore
            };
        }
    }
}
