using Common.Entità;
using Common.Estensioni;

namespace Common.CBI
{
    /// <summary>
    /// Classe di base per gestire i dati del catasto delle filiali Bancarie
    /// </summary>
    public class CCBI_FilialeBase : CBaseConCampi
    {
        /// <summary>
        /// Needs istituto to be set before GetRiferimentoIstitutoFiliale is read.
        /// </summary>
        public CCBI_IstitutoBase istituto { get; set; }

        public string CAB { get; set; }

        public string Nome { get; set; }

        public override string ToStringNoDebug
        {
            // Prefixed "CAB ", with the name joined by " - " through Concatena.
            get => "CAB " + CAB.Concatena(Nome, " - ", false);
        }

        /// <summary>
        /// Produces the institute label, then " / ", then the branch label, for example "ABI … /
        /// CAB …".
        /// </summary>
        public string GetRiferimentoIstitutoFiliale
        {
            get => this.istituto.ToStringNoDebug.Concatena(this.ToStringNoDebug, " / ", false);
        }
    }
}
