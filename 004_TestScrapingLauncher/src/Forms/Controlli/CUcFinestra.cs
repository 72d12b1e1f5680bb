using SolteDex.Classi;

namespace TestScrapingLauncher.Forms.Controlli
{
    /// <summary>
    /// Controllo mostrato in una finestra propria; la risposta arriva quando l'utente la chiude.
    /// </summary>
    public class CUcFinestra : UserControl
    {
        protected FrmIniziale _formRef;
        protected OperazioniDisponibiliEnum _tipoOperazione;
        private TaskCompletionSource<DialogResult> _risposta;
        private Form _finestra;

        public CUcFinestra(FrmIniziale pFormRef, OperazioniDisponibiliEnum pTipoOperazione)
        {
            _formRef = pFormRef;
            _tipoOperazione = pTipoOperazione;
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Mostra il controllo in una finestra e attende la risposta; chiudere la finestra vale Annulla.
        /// </summary>
        protected Task<DialogResult> MostraInFinestra(string pTitolo, Size pDimensione)
        {
            _risposta = new TaskCompletionSource<DialogResult>();
            _finestra = new Form { Text = pTitolo, ClientSize = pDimensione, StartPosition = FormStartPosition.CenterParent };
            _finestra.Controls.Add(this);
            _finestra.FormClosed += (s, e) => _risposta.TrySetResult(DialogResult.Cancel);
            _finestra.Show(_formRef);
            return _risposta.Task;
        }

        protected Button AggiungiPulsante(string pNome, string pTesto, DialogResult pRisposta, int pX)
        {
            Button pulsante = new Button { Name = pNome, Text = pTesto, Size = new Size(90, 28), Location = new Point(pX, Height - 36), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            pulsante.Click += (s, e) => Chiudi(pRisposta);
            Controls.Add(pulsante);
            return pulsante;
        }

        protected void Chiudi(DialogResult pRisposta)
        {
            _risposta.TrySetResult(pRisposta);
            _finestra.Close();
        }
    }
}
