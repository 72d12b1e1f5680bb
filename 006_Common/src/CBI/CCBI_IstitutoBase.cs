using Common.Entità;
using Common.Estensioni;
using System.Collections.Generic;

namespace Common.CBI
{
    /// <summary>
    /// Classe di base per gestire i dati degli elenchi delle Banche d'Italia (verificati).
    /// </summary>
    public class CCBI_IstitutoBase : CBaseConCampi
    {
        public string ABI { get; set; }

        public string Nome { get; set; }

        /// <summary>
        /// Starts as an empty list, so callers can add branches without a null check.
        /// </summary>
        public List<CCBI_FilialeBase> Filiali { get; set; } = new List<CCBI_FilialeBase>();

        public override string ToStringNoDebug
        {
            // Formatted like the branch label, with the prefix "ABI ".
            get => "ABI " + ABI.Concatena(Nome, " - ", false);
        }
    }
}
