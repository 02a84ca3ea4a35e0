using System;
using System.Windows.Forms;

namespace Tworsoft.Controls
{
    /// <summary>
    /// Wybór ścieżki: pole tekstowe i przycisk przeglądania. Tryb 3 wybiera folder, każdy inny
    /// plik do otwarcia z filtrem podanym w Init.
    /// </summary>
    public partial class WyborSciezki : UserControl
    {
        private int _iTryb;
        private string _strFiltr = "";

        public WyborSciezki()
        {
            InitializeComponent();
        }

        public void Init(int iTryb, string strFiltr)
        {
            _iTryb = iTryb;
            _strFiltr = strFiltr;
        }

        public string Sciezka()
        {
            return textBox1.Text;
        }

        /// <summary>
        /// Tekstem kontrolki jest ścieżka, więc TworForm zapamiętuje ją jak każdy inny tekst.
        /// </summary>
        public override string Text
        {
            get { return textBox1.Text; }
            set { textBox1.Text = value; }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (_iTryb == 3)
            {
                using (FolderBrowserDialog dlg = new FolderBrowserDialog())
                {
                    dlg.SelectedPath = textBox1.Text;
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        textBox1.Text = dlg.SelectedPath;
                }
            }
            else
            {
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    dlg.Filter = _strFiltr;
                    dlg.FileName = textBox1.Text;
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        textBox1.Text = dlg.FileName;
                }
            }
        }
    }
}
