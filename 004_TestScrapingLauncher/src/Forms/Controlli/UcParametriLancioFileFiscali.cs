using SolteDex.Classi;

namespace TestScrapingLauncher.Forms.Controlli
{
    /// <summary>
    /// Scelta del file telematico da inviare.
    /// </summary>
    public class UcParametriLancioFileFiscali : CUcFinestra
    {
        private readonly TextBox txtFile = new TextBox { Name = "txtFile", Location = new Point(12, 12), Width = 380, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };

        public UcParametriLancioFileFiscali(FrmIniziale pFormRef, OperazioniDisponibiliEnum pTipoOperazione, FrmIniziale pProprietario) : base(pFormRef, pTipoOperazione)
        {
            Size = new Size(500, 90);
            Controls.Add(txtFile);
            Button btnSfoglia = new Button { Name = "btnSfoglia", Text = "Sfoglia...", Location = new Point(398, 10), Size = new Size(90, 26) };
            btnSfoglia.Click += (s, e) => Sfoglia();
            Controls.Add(btnSfoglia);
            AggiungiPulsante("btnOk", "OK", DialogResult.OK, 302);
            AggiungiPulsante("btnAnnulla", "Annulla", DialogResult.Cancel, 398);
        }

        /// <summary>
        /// null se l'utente annulla.
        /// </summary>
        public async Task<CRispostaParametriLancio?> MostraForm(OperazioniDisponibiliEnum pTipoOperazione)
        {
            if (await MostraInFinestra(FrmIniziale.Descrizione(pTipoOperazione), Size) != DialogResult.OK)
                return null;
            return new CRispostaParametriLancio { FileTelematico = txtFile.Text.Trim() };
        }

        private void Sfoglia()
        {
            using (OpenFileDialog dialogo = new OpenFileDialog { Title = "File telematico" })
            {
                if (dialogo.ShowDialog(this) == DialogResult.OK)
                    txtFile.Text = dialogo.FileName;
            }
        }
    }
}
