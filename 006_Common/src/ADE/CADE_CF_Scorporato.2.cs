using Common.Entità;
using Common.Istat;
using Common.Persone;
using System;

namespace Common.ADE
{
    /// <summary>
    /// Birth data decoded from a personal code by ScorporaCF_Personale.
    /// </summary>
    public class CADE_CF_Scorporato
    {
        // Codice C.F.
        public string CF { get; set; }

        // Luogo di nascita
        public CIstat_Luogo LuogoNascita { get; set; }

        // Data di nascita
        public DateOnly DataNascita { get; set; }

        // Sesso
        public string Sesso { get; set; }
    }
}
