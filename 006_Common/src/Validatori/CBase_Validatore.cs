/*
 * Declares the validator signature: it takes an entity, validation options, an optional parameter
 * and optional entities to ignore, and returns a CEsitoBase.
 */
using Common.Contesto;
using Common.Entità;
using Common.Esterni;
using Common.Risposte;
using Common.Validatori;
using System.Collections.Generic;

namespace Common.Validatori
{
    public delegate CEsitoBase CBase_FunzioneValidatore(CBase pEntità, COpzioniValidazioneBase pOpzioni, object? pParametro = null, List<CBaseConCampi>? pEntitàDaIgnorare = null);  
}
