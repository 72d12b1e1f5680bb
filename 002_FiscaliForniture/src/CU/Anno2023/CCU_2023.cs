/*
 * Builds record objects from their type letter and nests them after each import. A D joins the
 * RecordD list of the last entry in RecordTracciato, which is cast to a B. An H joins the RecordH
 * list of that B's last D. The input order must therefore put each D after a B and each H after a
 * D.
 */
using Common;
using Fiscali.Forniture.Struttura;
using StruttureTracciati;
using System;
using System.Linq;
using System.Reflection.Metadata;

namespace Fiscali.Forniture.CU.Anno2023
{
    public class CCU_2023 : CCUBase
	{
		public override string EstensioneFile { get => "cur"; }

		public override string GetCodiceFornitura()
		{
			return "CUR23";
		}
		public override Int32 GetAnnoFiscale()
		{
			return 2022;
		}
		public override CRecord DoIstanziaRecord(string pTipoRecord)
		{
			// The letter is lower-cased, so "D" and "d" both match; an unknown letter returns
			// null.
			switch (pTipoRecord.ToLower())
			{
				case "a":
					return new CCU_2023_A();
				case "b":
					return new CCU_2023_B();
				case "d":
					return new CCU_2023_D();
				case "h":
					return new CCU_2023_H();
				case "z":
					return new CCU_2023_Z();
				default:
					return null;
			}
		}
		public override void GestisciRecordImportato(CRecord pRecord)
		{
			base.GestisciRecordImportato(pRecord);
			if (pRecord is CCU_2023_D)
			{
				CCU_2023_B record = (CCU_2023_B)RecordTracciato.Last();
				// ContenutoIn links each child back to the record that holds it.
				pRecord.ContenutoIn = record;
				record.RecordD.Add(pRecord as CCU_2023_D);
			}
			if (pRecord is CCU_2023_H)
			{
				CCU_2023_B record = (CCU_2023_B)RecordTracciato.Last();
				var recordD = record.RecordD.Last();
				pRecord.ContenutoIn = recordD;
				recordD.RecordH.Add(pRecord as CCU_2023_H);
			}
		}
		protected override CCondominioFiscali IstanziaCondominioFiscali(CRecordADE_SostitutoImposta pRecord)
		{
			CCU_2023_B record = (CCU_2023_B)pRecord;
			return new CCondominioFiscali
			{
				CodiceFiscale = record.CFSostitutoImposta.Valore,
				Denominazione = record.Denominazione.Valore,
				CodiceFiscaleAmministratore = record.CFRappresentante.Valore,
			};
		}
	}
}
