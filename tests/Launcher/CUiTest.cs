using System.Windows.Forms;

namespace Tests.Launcher;

/// <summary>
/// Un thread STA con il ciclo dei messaggi di Windows Forms, su cui girano le finestre e le
/// operazioni del launcher; i test vi eseguono il codice e rispondono alle finestre.
/// </summary>
internal static class CUiTest
{
    private static readonly Control _ancora;

    static CUiTest()
    {
        Control ancora = null;
        var pronto = new ManualResetEventSlim();
        var thread = new Thread(() =>
        {
            ancora = new Control();
            _ = ancora.Handle;
            pronto.Set();
            Application.Run();
        }) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        pronto.Wait();
        _ancora = ancora;
    }

    public static T Esegui<T>(Func<T> pFunzione) => (T)_ancora.Invoke(pFunzione);

    public static Task<T> EseguiAsync<T>(Func<Task<T>> pFunzione)
    {
        var risultato = new TaskCompletionSource<T>();
        _ancora.BeginInvoke((Action)(async () =>
        {
            try { risultato.SetResult(await pFunzione()); }
            catch (Exception ex) { risultato.SetException(ex); }
        }));
        return risultato.Task;
    }

    /// <summary>
    /// Attende che una finestra aperta ospiti un controllo di tipo T.
    /// </summary>
    public static T AttendiControllo<T>(int pSecondi = 60) where T : Control
    {
        for (var limite = DateTime.Now.AddSeconds(pSecondi); DateTime.Now < limite; Thread.Sleep(100))
        {
            T controllo = Esegui(() => Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.OfType<T>()).FirstOrDefault());
            if (controllo != null)
                return controllo;
        }
        throw new TimeoutException($"Nessuna finestra con {typeof(T).Name}");
    }

    public static TC Trova<TC>(Control pContenitore, string pNome) where TC : Control => Esegui(() => (TC)pContenitore.Controls.Find(pNome, true)[0]);

    public static void Premi(Control pContenitore, string pNomePulsante)
    {
        Button pulsante = Trova<Button>(pContenitore, pNomePulsante);
        Esegui(() => { pulsante.PerformClick(); return 0; });
    }
}
