using System;
using System.Windows.Forms;

namespace Tworsoft.Forms
{
    /// <summary>
    /// Okno postępu długiej operacji: co chwilę pokazuje "ProgresDescription" z "CurrentValue"
    /// z "MaxValue"; przycisk przerywa operację przez "IsProgress" = "0".
    /// </summary>
    public partial class DlugaOperacjaFrm : Form
    {
        private Func<bool> _czyTrwa;

        public DlugaOperacjaFrm(Func<bool> czyTrwa)
        {
            _czyTrwa = czyTrwa;
            InitializeComponent();
        }

        /// <summary>
        /// Timer rusza dopiero po pokazaniu okna, bo Close() przed pokazaniem nie zamyka okna.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!_czyTrwa())
            {
                Close();
                return;
            }
            TworApplication app = TworApplication.getInstance();
            int iMax = Convert.ToInt32(app.GetProperty("MaxValue"));
            int iCur = Convert.ToInt32(app.GetProperty("CurrentValue"));
            label1.Text = string.Format("{0}{1} z {2}", app.GetProperty("ProgresDescription"), iCur, iMax);
            progressBar1.Maximum = Math.Max(iMax, 1);
            progressBar1.Value = Math.Min(iCur, progressBar1.Maximum);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            TworApplication.getInstance().SetProperty("IsProgress", "0");
            button1.Enabled = false;
        }
    }
}
