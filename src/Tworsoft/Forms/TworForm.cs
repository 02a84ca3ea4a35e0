using System;
using System.Collections;
using System.Data.Common;
using System.IO;
using System.Windows.Forms;

namespace Tworsoft.Forms
{
    /// <summary>
    /// Bazowy formularz: połączenie z bazą aplikacji i zapamiętywanie wartości zarejestrowanych
    /// kontrolek między uruchomieniami, w pliku _strFormName w folderze aplikacji.
    /// </summary>
    public class TworForm : Form
    {
        protected string _strFormName = "";
        private Hashtable _controls = new Hashtable();

        /// <summary>
        /// Otwarte połączenie aplikacji (TworApplication.Polaczenie), to samo dla wszystkich formularzy.
        /// </summary>
        protected DbConnection _sqlConn
        {
            get { return TworApplication.getInstance().Polaczenie(); }
        }

        protected void AddToControlsHashtable(Control control, string strKey)
        {
            _controls[strKey] = control;
        }

        private string PlikUstawien()
        {
            return Path.Combine(TworApplication.getInstance().FolderAplikacji(), _strFormName + ".txt");
        }

        /// <summary>
        /// Daje każdej zarejestrowanej kontrolce wartość zapisaną dla tego formularza i klucza.
        /// </summary>
        protected void LoadData()
        {
            if (_strFormName == "" || !File.Exists(PlikUstawien()))
                return;
            foreach (string strLine in File.ReadAllLines(PlikUstawien()))
            {
                int i = strLine.IndexOf('=');
                Control control = i > 0 ? (Control)_controls[strLine.Substring(0, i)] : null;
                if (control is CheckBox)
                    ((CheckBox)control).Checked = strLine.Substring(i + 1) == "True";
                else if (control != null)
                    control.Text = strLine.Substring(i + 1);
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (_strFormName != "" && _controls.Count > 0)
            {
                using (StreamWriter sw = new StreamWriter(PlikUstawien()))
                {
                    foreach (DictionaryEntry de in _controls)
                    {
                        Control control = (Control)de.Value;
                        sw.WriteLine(de.Key + "=" + (control is CheckBox ? ((CheckBox)control).Checked.ToString() : control.Text));
                    }
                }
            }
            base.OnFormClosed(e);
        }
    }
}
