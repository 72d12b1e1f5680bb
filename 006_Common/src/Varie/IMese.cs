/*
 * Describes a month by its number and two descriptions, with default methods that map the number
 * to a season: 3–5 spring, 6–8 summer, 9–11 autumn, and every other number, including ones outside
 * 1–12, winter.
 */
using Common.Estensioni;
using Common.Istanza.Globale;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Common.Varie
{
    public interface IMese
    {
        public string DescrizioneBreve { get; set; }
        public string DescrizioneEstesa { get; set; }
        public int Numero { get; set; }

        public bool IsEstate() => Numero >= 6 && Numero <= 8;
        public bool IsInverno() => Numero >= 12 || Numero <= 2;
        public bool IsPrimavera() => Numero >= 3 && Numero <= 5;
        public bool IsAutunno() => Numero >= 9 && Numero <= 11;


    }


}
