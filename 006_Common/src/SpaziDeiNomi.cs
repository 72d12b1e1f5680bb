// Spazi dei nomi che le righe "using" dei file nominano e che non hanno tipi nella build.
namespace Common.Esterni { }
namespace Common.Persone { }
namespace Common.Risposte { }
namespace Common.Debug { }
namespace Common.Utility { }
