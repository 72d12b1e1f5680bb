/*
 * Marks a minimum-date property; with no override, the base DoValidazione reports OK.
 */
using Common.Estensioni;
using Common.GestioneErrori;
using Common.Istanza;
using Common.Validatori;
using Common.Varie;
using System.ComponentModel.DataAnnotations;

namespace Common.Entità.Attributi.TipiCampi.DateTime
{
    public class DataMinimaAttribute : TipoCampoAttribute
    {
    }
}
