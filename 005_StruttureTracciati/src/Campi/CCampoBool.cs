using StruttureTracciati.Campi.Struttura;

namespace StruttureTracciati.Campi
{
    /// <summary>
    /// Classe base per i campi booleani
    /// </summary>
    public class CCampoBool : CCampo<Boolean>
    {
        /// <summary>
        /// Valori che indicano che il campo è 'vero'. Fanno riferimento al <see cref="ValoreTracciato"/>, non al <see cref="Valore"/>
        /// </summary>
        public List<String> ValoriLettiComeVero { get; set; } = new();
        /// <summary>
        /// Valori che indicano che il campo è 'falso'. Fanno riferimento al <see cref="ValoreTracciato"/>, non al <see cref="Valore"/>
        /// </summary>
        public List<String> ValoriLettiComeFalso { get; set; } = new();
        /// <summary>
        /// Valore da scrivere se il campo è 'vero'. Corrisponde a <see cref="ValoreTracciato"/>, non a <see cref="Valore"/>
        /// </summary>
        public String ValoreDaScrivereSeVero { get; set; } = "1";
        /// <summary>
        /// Valore da scrivere se il campo è 'falso'. Corrisponde a <see cref="ValoreTracciato"/>, non a <see cref="Valore"/>
        /// </summary>
        public String ValoreDaScrivereSeFalso { get; set; } = "0";
        /// <summary>
        /// "1" is added as a true value; with any true value listed, everything else reads as false
        /// and ValoriLettiComeFalso is ignored.
        /// </summary>
        public CCampoBool()
        {
            this.CarattereRiempimento = '0';
            this.Allineamento = Campo_Allineamento.Destra;
            this.ValoriLettiComeVero.Add(this.ValoreDaScrivereSeVero);
        }

        public override Boolean IsValoreSignificativo(String pValore)
        {
            if (!base.IsValoreSignificativo(pValore))
                return false;
            return true;
        }

        public override String ConvertiValoreInValoreTracciato()
        {

            return Valore ? ValoreDaScrivereSeVero : ValoreDaScrivereSeFalso;
        }
        /// <summary>
        /// Comparison is case-insensitive and trims the read text. True values take precedence;
        /// false values are consulted only when no true value is listed.
        /// </summary>
        public override Boolean ConvertiValoreTracciatoInValore()
        {
            List<String> lista;
            String campo = this.ValoreTracciato.Trim().ToLower();
            lista = ValoriLettiComeVero.Select(x => x.ToLower()).ToList();
            if (lista.Any())
            {
                if (lista.Contains(campo))
                    return true;
                return false;
            }

            lista = ValoriLettiComeFalso.Select(x => x.ToLower()).ToList();
            // With only false values listed, any other text reads as true.
            if (lista.Any())
            {
                if (lista.Contains(campo))
                    return false;
                return true;
            }
            // With both lists empty, every value reads as false.
            return false;
        }
    }
}
