/*
 * Sets up an Excel-to-document import in a Subiekt window. On load, the path picker is limited to
 * Excel files, the first document type is selected and Subiekt is started over the shared
 * application connection. If any of that fails, the form shows the error and closes. Import reads
 * the first sheet and lets OgraniczeniePrzeImportemFrm narrow the rows. It then builds one
 * document of the chosen type, adding a position for each row whose symbol matches an active
 * product. Unmatched symbols are logged and listed in the summary message. The second button
 * passes the same Subiekt instance to the photo import dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ExcelDataReader;
using Tworsoft;
using Tworsoft.DBUtils;

namespace ImportTowarow_Excel1
{
    public partial class DodawanieTowarowForm : Tworsoft.Forms.TworForm
    {
        private InsERT.Subiekt m_Subiekt;

        public DodawanieTowarowForm()
        {
            InitializeComponent();
        }

        private void DodawanieTowarowForm_Load(object sender, EventArgs e)
        {
            try
            {
                wyborSciezki1.Init(1, "Arkusze Excel (*.xls;*.xlsx)|*.xls;*.xlsx");
                // With a DropDownList and index 0, cbTypDokumentu.Text is always one of the items,
                // starting at "FS", and never empty.
                cbTypDokumentu.SelectedIndex = 0;
                // Połączenie z bazą (z App.config) i Subiekt uruchomiony na tej bazie.
                m_Subiekt = new InsERT.GT(_sqlConn).Uruchom();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Nie można połączyć się z bazą danych lub Subiektem: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        /// <summary>
        /// Pierwszy arkusz pliku jako tabela; nazwami kolumn są teksty wiersza nagłówka.
        /// </summary>
        private DataTable WczytajArkusz(string strPlik)
        {
            DataTable dt = new DataTable();
            using (FileStream fs = File.Open(strPlik, FileMode.Open, FileAccess.Read))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(fs))
            {
                // A file with no rows gives a table with no columns, which the column check in
                // button1_Click then rejects.
                if (reader.Read())
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                        dt.Columns.Add(Convert.ToString(reader.GetValue(i)), typeof(object));
                    while (reader.Read())
                    {
                        DataRow row = dt.NewRow();
                        for (int i = 0; i < reader.FieldCount; i++)
                            row[i] = reader.GetValue(i) ?? DBNull.Value;
                        dt.Rows.Add(row);
                    }
                }
            }
            return dt;
        }

        private InsERT.SuDokument NowyDokument(string strTyp)
        {
            InsERT.SuDokumentyManager mgr = m_Subiekt.SuDokumentyManager;
            // Each type listed in cbTypDokumentu has its own case. Any other text, "ZKzal"
            // included, falls to DodajZKzal.
            switch (strTyp)
            {
                case "FS": return mgr.DodajFS();
                case "FZ": return mgr.DodajFZ();
                case "MM": return mgr.DodajMM();
                case "PA": return mgr.DodajPA();
                case "PW": return mgr.DodajPW();
                case "PZ": return mgr.DodajPZ();
                case "RW": return mgr.DodajRW();
                case "WZ": return mgr.DodajWZ();
                case "ZD": return mgr.DodajZD();
                case "ZK": return mgr.DodajZK();
                case "PAf": return mgr.DodajPAf();
                default: return mgr.DodajZKzal();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (!File.Exists(wyborSciezki1.Sciezka()))
                {
                    MessageBox.Show("Nie znaleziono pliku: " + wyborSciezki1.Sciezka(), Text);
                    return;
                }
                DataTable dt = WczytajArkusz(wyborSciezki1.Sciezka());
                if (!dt.Columns.Contains("Symbol") || !dt.Columns.Contains("Ilość"))
                {
                    MessageBox.Show("Arkusz musi mieć kolumny \"Symbol\" i \"Ilość\".", Text);
                    return;
                }

                // The dialog gets the table and may hand back another one. Cancelling stops here,
                // before any document exists.
                using (OgraniczeniePrzeImportemFrm frm = new OgraniczeniePrzeImportemFrm())
                {
                    frm.m_Dane = dt;
                    if (frm.ShowDialog(this) != DialogResult.OK)
                        return;
                    dt = frm.m_Dane;
                }

                List<string> nieZnalezione = new List<string>();
                int iLiczbaPozycji = 0;
                InsERT.SuDokument dok = NowyDokument(cbTypDokumentu.Text);
                // The finally block closes the document even when adding a position or saving
                // throws.
                try
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        // An empty Symbol cell gives "", which still goes through the lookup and,
                        // if no product matches, is reported like any other symbol.
                        string strSymbol = row["Symbol"].ToString();
                        object oIdTowaru = Sql.IdAktywnegoTowaruFromSymbol(strSymbol, _sqlConn);
                        if (oIdTowaru != null)
                        {
                            InsERT.SuPozycja poz = (InsERT.SuPozycja)dok.Pozycje.Dodaj(oIdTowaru);
                            // The raw cell object is passed on, so converting it to a quantity is
                            // left to the document.
                            poz.IloscJm = row["Ilość"];
                        }
                        else
                        {
                            nieZnalezione.Add(strSymbol);
                            TworLog.getInstance().SimpleWriteToLogAppend("Nie znaleziono aktywnego towaru: " + strSymbol, "ImportTowarowLog.txt", 0, true);
                        }
                    }
                    // The count comes from the document rather than the row count. For example, 5
                    // rows with 2 unknown symbols give 3. With 0, nothing is saved and the summary
                    // reports 0.
                    iLiczbaPozycji = dok.Pozycje.Liczba;
                    if (iLiczbaPozycji > 0)
                        dok.Zapisz();
                }
                finally
                {
                    dok.Zamknij();
                }

                string strKomunikat = "Dodano pozycji: " + iLiczbaPozycji + ".";
                if (nieZnalezione.Count > 0)
                    strKomunikat += Environment.NewLine + "Nie znaleziono towarów: " + string.Join(", ", nieZnalezione);
                MessageBox.Show(strKomunikat, Text);
            }
            catch (Exception ex)
            {
                // Errors from reading, the dialog, the lookups or saving all end here, after the
                // finally block has already closed the document.
                MessageBox.Show("Błąd importu: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            using (ImportZdjecFrm frm = new ImportZdjecFrm())
            {
                frm.m_Subiekt = m_Subiekt;
                frm.ShowDialog(this);
            }
        }
    }
}
