using Xunit;

// L'indirizzo del back office è statico (GestoreComunicazioni) e ogni FrmIniziale lo imposta: le classi di test
// che lanciano operazioni non devono girare in parallelo.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
