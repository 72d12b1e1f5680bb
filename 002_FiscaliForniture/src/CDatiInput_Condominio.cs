/*
 * Base condominium record holding tax code and name, whose virtual Valida returns an empty list
 * unless overridden.
 */
using StruttureTracciati.Classi.Esito;
using System.Collections.Generic;

namespace Fiscali.Forniture
{
    public class CDatiInput_Condominio
    {
        public string? CodiceFiscale { get; set; }
        public string? Denominazione { get; set; }

        public virtual List<CEsito> Valida(CDatiInput pDatiInput)
        {
            return new List<CEsito>();
        }
    }
}
