/*
 * Builds sample 2024 input with one condominium and sixteen withholdings. Only the withholdings
 * are filled; tax codes, names and flags keep their defaults. Most entries are paid on the 16th of
 * the following month, and one is left unpaid through the shorter CreaRitenuta overload.
 */
using System;

namespace Fiscali.Forniture.Modello770.Anno2024.DatiInput
{
	public class CTestDatiInput770_2024
	{

		/// <summary>
		/// Each call builds a new, independent input object.
		/// </summary>
		public CDatiInput770_2024 Inizializza()
		{
			CDatiInput770_2024 l_CDatiInput770_2024 = new CDatiInput770_2024();

			CDatiInput770_2024_Condominio l_DatiInput = new CDatiInput770_2024_Condominio();
			l_CDatiInput770_2024.Condomini.Add(l_DatiInput);

			// Month 1 is paid on 16 February 2023, and later months follow the same one-month lag.
			DateOnly l_Data = new DateOnly(2023, 2, 16);
			l_DatiInput.Ritenute.Add(CreaRitenuta(1, 2023,"1019", 10.5M, 10.5M, l_Data));
			// A second entry with the same month and tax code is added as a separate withholding,
			// not merged: two 1019 entries for month 1, of 10.5 and 5.3.
			l_DatiInput.Ritenute.Add(CreaRitenuta(1, 2023,"1019", 5.3M, 5.3M, l_Data));

			l_Data = new DateOnly(2023, 3, 16);
			l_DatiInput.Ritenute.Add(CreaRitenuta(2, 2023,"1019", 10.5M, 10.5M, l_Data));

			l_Data = new DateOnly(2023, 4, 16);
			l_DatiInput.Ritenute.Add(CreaRitenuta(3, 2023,"1019", 10.5M, 10.5M, l_Data));

			l_Data = new DateOnly(2023, 5, 16);
			l_DatiInput.Ritenute.Add(CreaRitenuta(4, 2023,"1019", 10.5M, 10.5M, l_Data));

			l_Data = new DateOnly(2023, 6, 16);
			// The month-3 tax 1020 is paid on 16 June rather than 16 April, with 0.1 of interest.
			l_DatiInput.Ritenute.Add(CreaRitenuta(3, 2023,"1020", 8M, 8M, l_Data, 0.1M));
			l_DatiInput.Ritenute.Add(CreaRitenuta(5, 2023,"1019", 2M, 2M, l_Data));
			l_DatiInput.Ritenute.Add(CreaRitenuta(5, 2023,"1019", 3M, 3M, l_Data));
			l_DatiInput.Ritenute.Add(CreaRitenuta(5, 2023,"1020", 3M, 3M, l_Data));

			l_Data = new DateOnly(2023, 7, 16);
			l_DatiInput.Ritenute.Add(CreaRitenuta(6, 2023,"1019", 10.5M, 10.5M, l_Data));
			l_DatiInput.Ritenute.Add(CreaRitenuta(6, 2023,"1040", 20M, 20M, l_Data));

			l_Data = new DateOnly(2023, 8, 16);
			l_DatiInput.Ritenute.Add(CreaRitenuta(7, 2023,"1019", 10.5M, 10.5M, l_Data));

			l_Data = new DateOnly(2023, 9, 16);
			l_DatiInput.Ritenute.Add(CreaRitenuta(8, 2023,"1019", 10.5M, 10.5M, l_Data));

			l_Data = new DateOnly(2023, 11, 16);
			// Month 9 has no entry, so the month 10 entry follows month 8.
			l_DatiInput.Ritenute.Add(CreaRitenuta(10, 2023,"1019", 10.5M, 10.5M, l_Data));

			l_Data = new DateOnly(2023, 12, 16);
			l_DatiInput.Ritenute.Add(CreaRitenuta(11, 2023,"1019", 10.5M, 10.5M, l_Data));

			// Built with the short overload, so DataVersamento stays DateOnly.MinValue and the
			// amount paid stays 0. This means ToString prints no payment.
			l_DatiInput.Ritenute.Add(CreaRitenuta(8, 2023,"1020", 3M));

			return l_CDatiInput770_2024;
		}
		/// <summary>
		/// Sets only the period, tax code and withheld amount. ImportoVersato and Interessi stay 0,
		/// and DataVersamento stays DateOnly.MinValue.
		/// </summary>
		public CDatiInput770_2024_Ritenuta CreaRitenuta(int pMese, int pAnno, string pCodiceTributo, decimal pImporto)
		{
			CDatiInput770_2024_Ritenuta l_Ritenuta = new CDatiInput770_2024_Ritenuta();
			l_Ritenuta.MeseRiferimento = pMese;
			l_Ritenuta.AnnoRiferimento = pAnno;
			l_Ritenuta.CodiceTributo = pCodiceTributo;
			l_Ritenuta.ImportoOperato = pImporto;
			return l_Ritenuta;
		}
		/// <summary>
		/// Builds on the short overload and then adds the payment date, the amount paid and the
		/// interest, which defaults to 0.
		/// </summary>
		public CDatiInput770_2024_Ritenuta CreaRitenuta(int pMese, int pAnno, string pCodiceTributo, decimal pImportoOperato, decimal pImportoVersato, DateOnly pDataVersamento, decimal pInteressi = 0.0M)
		{
			CDatiInput770_2024_Ritenuta l_Ritenuta = CreaRitenuta(pMese, pAnno, pCodiceTributo, pImportoOperato);
			l_Ritenuta.DataVersamento = pDataVersamento;
			l_Ritenuta.ImportoVersato = pImportoVersato;
			l_Ritenuta.Interessi = pInteressi;
			return l_Ritenuta;
		}
	}
}
