using Fiscali.Forniture.Struttura;
using StruttureTracciati;
using System;
using System.Linq;

namespace Fiscali.Forniture.Modello770.Anno2024
{
    /// <summary>
    /// Fornitura dei prospetti di sostituto d'imposta da inviare all'Agenzia delle Entrate per Modello 770.
    /// </summary>
    public class C770_2024 : C770Base
    {
        /// <summary>
        /// Estensione del file: coincide con il codice della fornitura.
        /// </summary>
        public override string EstensioneFile { get => GetCodiceFornitura(); }

        /// <summary>
        /// Restituisce il codice della fornitura.
        /// </summary>
        /// <returns></returns>
        public override string GetCodiceFornitura() => "77024";

        /// <summary>
        /// Anno Fiscale.
        /// </summary>
        /// <returns></returns>
        public override int GetAnnoFiscale() => 2023;

        /// <summary>
        /// Da personalizzare nel progetto specifico: genera una nuova istanza del particolare CRecord che viene creato. Se restituisce null il record non viene processato.
        /// </summary>
        /// <param name="pTipoRecord">Tipo di record che si vuole istanziare.</param>
        public override CRecord DoIstanziaRecord(string pTipoRecord)
        {
            // The type is lower-cased, so "D" and "d" both match.
            string tipoRecord = pTipoRecord.ToLower();
            if (tipoRecord.ToLower() == "a") return new C770_2024_A();
            else if (tipoRecord.ToLower() == "b") return new C770_2024_B();
            else if (tipoRecord.ToLower() == "d") return new C770_2024_D();
            else if (tipoRecord.ToLower() == "z") return new C770_2024_Z();
            // Unrecognised record types return null, and the record is then not processed.
            return null;
        }

        /// <summary>
        /// Richiede al progetto specifico come gestire il record importato.
        /// </summary>
        /// <param name="pRecord"></param>
        public override void GestisciRecordImportato(CRecord pRecord)
        {
            base.GestisciRecordImportato(pRecord);
            // D records carry no parent of their own. They are attached to the record read just
            // before them.
            if (pRecord is C770_2024_D)
            {//Ci sono su più record
                // This assumes the most recent entry in RecordTracciato is a B. An empty list
                // makes Last() throw, and any other type makes the cast throw.
                C770_2024_B padre = (C770_2024_B)this.RecordTracciato.Last();
                pRecord.ContenutoIn = padre;
                padre.RecordD.Add(pRecord as C770_2024_D);
            }
        }

        /// <summary>
        /// Da personalizzare nel progetto specifico: attribuisce al condominio i valori importati.
        /// </summary>
        /// <param name="pRecord"></param>
        /// <returns></returns>
        protected override CCondominioFiscali IstanziaCondominioFiscali(CRecordADE_SostitutoImposta pRecord)
        {
            // The cast assumes the declarant record is always a C770_2024_B.
            C770_2024_B riga = (C770_2024_B)pRecord;

            // The administrator name is surname, then one space, then first name. An empty surname
            // leaves a leading space.
            return new CCondominioFiscali()
            {
                CodiceFiscale = riga.CFSoggettoDichiarante.Valore,
                Denominazione = riga.Denominazione.Valore,
                CodiceFiscaleAmministratore = riga.CFRappresentante.Valore,
                CognomeNomeAmministratore = riga.CognomeRappresentante.Valore + " " + riga.NomeRappresentante.Valore,
            };
        }

        /// <summary>
        /// Stampa il record.
        /// </summary>
        public override void Stampa()
        {

        }
    }
}
