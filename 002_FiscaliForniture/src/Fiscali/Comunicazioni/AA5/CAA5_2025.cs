/*
 * Defines a record-based file whose lines are typed by their first character. Records are created
 * by a factory from that letter and collected in import order.
 */
using System;
using StruttureTracciati;
using StruttureTracciati.Campi;

namespace Fiscali.Comunicazioni.AA5
{
    public class CAA5_2025 : CTracciatoConRecord
    {
        public override string EstensioneFile { get { return "aa5"; } }
        public string GetCodiceFornitura() => "AA508";



        public CAA5_2025()
        {
            ScriviTuttoMaiuscolo = true;
        }



        public override CRecord DoIstanziaRecord(string pTipoRecord)
        {
            string lTipoRecord = pTipoRecord.ToLower();

            // Matching ignores case, so "b" and "B" both give a B record. Any other letter gives
            // null.
            if (lTipoRecord.ToLower() == "a") return new CAA5_2025_A();
            else if (lTipoRecord.ToLower() == "b") return new CAA5_2025_B();
            else if (lTipoRecord.ToLower() == "z") return new CAA5_2025_Z();
            else return null;
        }

        public override void GestisciRecordImportato(CRecord pRecord)
        {
            RecordTracciato.Add(pRecord);
        }

        public override int GetLunghezzaRecord() => 3503;

        public override string GetTipoRecord(string pRiga)
        {
            // Only the first character decides the record type. An empty line makes Substring
            // throw ArgumentOutOfRangeException.
            return pRiga.Substring(0, 1);
        }
    }
}
