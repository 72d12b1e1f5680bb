using System.ComponentModel;
using AppCaronte.Session;
using SolteDex.Classi;
using TestScrapingLauncher.Classi;

namespace TestScrapingLauncher.Forms
{
    /// <summary>
    /// Finestra principale: le operazioni offerte e i profili; l'utente sceglie un profilo e avvia
    /// un'operazione.
    /// </summary>
    public partial class FrmIniziale : Form
    {
        /// <summary>
        /// Le operazioni offerte, con la classe che le esegue.
        /// </summary>
        public static readonly Dictionary<OperazioniDisponibiliEnum, Func<CLancioOperazioneBase>> Operazioni = new Dictionary<OperazioniDisponibiliEnum, Func<CLancioOperazioneBase>>
        {
            [OperazioniDisponibiliEnum.invioFileTelematici_770_CU_CS] = () => new CLFiscali(),
            [OperazioniDisponibiliEnum.h24] = () => new CLH24(),
            [OperazioniDisponibiliEnum.importaDatiDaMrDoc] = () => new CLMRDOC(),
            [OperazioniDisponibiliEnum.invioModelloA56] = () => new CLInvioModelloAA56(),
        };

        #region Proprietà

        public CImpostazioni Impostazioni { get; }

        private readonly ListBox lstOperazioni = new ListBox { Name = "lstOperazioni", Location = new Point(12, 32), Size = new Size(260, 160) };
        private readonly ListBox lstProfili = new ListBox { Name = "lstProfili", Location = new Point(284, 32), Size = new Size(260, 160), SelectionMode = SelectionMode.MultiExtended };
        private readonly Button btnAvvia = new Button { Name = "btnAvvia", Text = "Avvia", Location = new Point(444, 204), Size = new Size(100, 28) };
        private readonly Label lblStato = new Label { Name = "lblStato", Location = new Point(12, 210), Size = new Size(420, 20) };

        #endregion

        #region Costruttori

        public FrmIniziale(CImpostazioni pImpostazioni)
        {
            Impostazioni = pImpostazioni;
            GestoreComunicazioni.urlBaseCrmDalriNixLab = pImpostazioni.url_base_crm;

            Text = CIstanzaScraping.nomeProdotto;
            ClientSize = new Size(556, 244);
            Controls.Add(new Label { Text = "Operazioni", Location = new Point(12, 10), AutoSize = true });
            Controls.Add(new Label { Text = "Profili", Location = new Point(284, 10), AutoSize = true });
            Controls.AddRange(new Control[] { lstOperazioni, lstProfili, btnAvvia, lblStato });

            lstOperazioni.DisplayMember = "Value";
            foreach (OperazioniDisponibiliEnum tipo in Operazioni.Keys)
                lstOperazioni.Items.Add(new KeyValuePair<OperazioniDisponibiliEnum, string>(tipo, Descrizione(tipo)));
            lstOperazioni.SelectedIndex = 0;
            lstProfili.Items.AddRange(pImpostazioni.profili.ToArray());
            if (lstProfili.Items.Count > 0)
                lstProfili.SelectedIndex = 0;

            btnAvvia.Click += async (s, e) => await AvviaOperazioneSelezionata();
        }

        #endregion

        #region Metodi

        public static string Descrizione(OperazioniDisponibiliEnum pTipo)
        {
            var attributo = typeof(OperazioniDisponibiliEnum).GetField(pTipo.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault() as DescriptionAttribute;
            return attributo?.Description ?? pTipo.ToString();
        }

        /// <summary>
        /// Lancia l'operazione selezionata con i profili selezionati.
        /// </summary>
        public async Task<CEsitoOperazione> AvviaOperazioneSelezionata()
        {
            var voce = (KeyValuePair<OperazioniDisponibiliEnum, string>)lstOperazioni.SelectedItem;
            btnAvvia.Enabled = false;
            try
            {
                return await Operazioni[voce.Key]().LanciaOperazioneAsync(this, voce.Key, lstProfili.SelectedItems.Cast<CConfigurazioneProfiloCaronte>().ToList());
            }
            finally
            {
                btnAvvia.Enabled = true;
                lblStato.Text = "";
            }
        }

        public void InizializzaProgressoElaborazione(CLancioOperazioneBase pOperazione)
        {
            lblStato.Text = $"In corso: {Descrizione(pOperazione.TipoOperazione)}";
        }

        #endregion
    }
}
