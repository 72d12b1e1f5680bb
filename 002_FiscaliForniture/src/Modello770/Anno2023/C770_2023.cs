/*
 * Describes the 2023 edition of the 770 supply. Its supply code "77023" doubles as the file
 * extension, and its fiscal year is 2022. It creates record objects from their type letter and
 * attaches each imported D record to the last B record held in RecordTracciato. It also builds the
 * condominium data from a B record.
 */
using Fiscali.Forniture.Struttura;
using StruttureTracciati;
using System.Linq;

namespace Fiscali.Forniture.Modello770.Anno2023
{
	public class C770_2023 : C770Base
	{
		public override string GetCodiceFornitura()
		{
			return "77023";
		}
		public override string EstensioneFile
		{
			get
			{
				return GetCodiceFornitura();
			}
		}

		public override int GetAnnoFiscale()
		{
			return 2022;
		}

		public override CRecord DoIstanziaRecord(string pTipoRecord)
		{
			// Matching is case-insensitive, so "D" and "d" both give a C770_2023_D. Any other
			// letter returns null.
			string l_TipoRecord = pTipoRecord.ToLower();
			if (l_TipoRecord.ToLower() == "a")
				return new C770_2023_A();
			else if (l_TipoRecord.ToLower() == "b")
				return new C770_2023_B();
			else if (l_TipoRecord.ToLower() == "d")
				return new C770_2023_D();
			else if (l_TipoRecord.ToLower() == "z")
				return new C770_2023_Z();
			else
				return null;
		}

		public override void GestisciRecordImportato(CRecord pRecord)
		{
			base.GestisciRecordImportato(pRecord);
			if (pRecord is C770_2023_D)
			{
				// The owning B is whatever record sits last in RecordTracciato, so D records only
				// work when the records are imported in order, with each D coming after its B.
				C770_2023_B l_B = (C770_2023_B)this.RecordTracciato.Last();
				pRecord.ContenutoIn = l_B;
				l_B.RecordD.Add(pRecord as C770_2023_D);
			}
		}

		protected override CCondominioFiscali IstanziaCondominioFiscali(CRecordADE_SostitutoImposta pRecord)
		{
			C770_2023_B l_Record = (C770_2023_B)pRecord;
			return new CCondominioFiscali()
			{
				CodiceFiscale = l_Record.CFSoggettoDichiarante.Valore,
				Denominazione = l_Record.Denominazione.Valore,
				CodiceFiscaleAmministratore = l_Record.CFRappresentante.Valore,
				CognomeNomeAmministratore = l_Record.CognomeRappresentante.Valore + " " + l_Record.NomeRappresentante.Valore
			};
		}
	}
}
