/*
 * Group with no positioned field of its own: its content is the Dati list, and it reports at most
 * one occurrence.
 */
using System.Collections.Generic;
using StruttureTracciati.Campi.Struttura;

namespace Fiscali.Forniture.Modello770.Anno2023
{
    public class C770_2023_B_GestioneSeparata : CGruppoCampiPosizionali
    {
        public List<C770_2023_B_GestioneSeparata_Dato> Dati { get; set; } = new List<C770_2023_B_GestioneSeparata_Dato>();
        public override int GetMassimoNumeroOccorrenze()
        {
            return 1;
        }
    }
}
