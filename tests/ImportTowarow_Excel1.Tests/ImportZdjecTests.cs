/*
 * Tests the photo import window ImportZdjecFrm, opened by button2 of the main window. It covers
 * loading a folder of image files named as symbol, separator and suffix, and ticking the rows
 * whose symbol belongs to an active goods item. It also covers the import itself (button3) with
 * its progress windows, and the settings the window remembers between openings. Photo results are
 * read from tw_ZdjecieTw joined with tw__Towar. Each WOknieZdjec call registers its handler before
 * the click that opens the window and ends with Sprawdz, which rethrows any assertion that failed
 * inside the window.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tworsoft;
using Tworsoft.Grid;
using Xunit;

namespace ImportTowarow_Excel1.Tests
{
    public class ImportZdjecTests
    {
        /// <summary>
        /// Otwiera okno główne i, jego przyciskiem "Import zdjęć", okno zdjęć, w którym wykonuje akcję.
        /// </summary>
        private static DialogResult WOknieZdjec(Action<ImportZdjecFrm> akcja)
        {
            DialogResult wynik = DialogResult.None;
            using (DodawanieTowarowForm glowne = new DodawanieTowarowForm())
            {
                glowne.Show();
                Okna.Gdy<ImportZdjecFrm>(f =>
                {
                    // The result is taken in FormClosed, since the window is closed inside the
                    // handler, either by the action or by one of its own buttons.
                    f.FormClosed += (s, e) => wynik = f.DialogResult;
                    akcja(f);
                });
                Okna.Kliknij(glowne, "button2");
                glowne.Close();
            }
            Okna.Sprawdz();
            return wynik;
        }

        /// <summary>
        /// Folder ze zdjęciami dwóch znanych towarów, zablokowanego i nieznanego, wczytany "Wczytaj zdjęcia".
        /// </summary>
        private static TworGrid Wczytaj(ImportZdjecFrm frm)
        {
            // This is a fixed folder under the temp path, reused by every run; the five 1x1 JPEG
            // files are rewritten each time.
            string strFolder = Path.Combine(Path.GetTempPath(), "zdjecia_testu");
            Directory.CreateDirectory(strFolder);
            // With separator "_" the symbol is the part before it: KUBEK-01_1.jpg and
            // KUBEK-01_2.jpg give KUBEK-01, and MISKA-03_a.jpg gives MISKA-03. WAZON-04 is
            // expected to match no active goods item, and NIEZNANY matches no goods item at all.
            foreach (string strPlik in new[] { "KUBEK-01_1.jpg", "KUBEK-01_2.jpg", "MISKA-03_a.jpg", "WAZON-04_1.jpg", "NIEZNANY_1.jpg" })
                using (Bitmap obraz = new Bitmap(1, 1))
                    obraz.Save(Path.Combine(strFolder, strPlik), ImageFormat.Jpeg);
            return Wczytaj(frm, strFolder);
        }

        private static TworGrid Wczytaj(ImportZdjecFrm frm, string strFolder)
        {
            Okna.Znajdz(frm, "wyborSciezki1").Text = strFolder;
            // The separator is set explicitly, since the saved settings may hold another one.
            Okna.Znajdz(frm, "txtSeparator").Text = "_";
            Okna.Kliknij(frm, "button1");
            return (TworGrid)Okna.Znajdz(frm, "tworGrid1");
        }

        private static string Wiersze(TworGrid grid)
        {
            // Rows are sorted by the Plik column so the result does not depend on grid order. Each
            // entry is the Zaznacz value followed by the Symbol towaru text.
            return string.Join("; ", grid.Rows.Cast<DataGridViewRow>().OrderBy(r => r.Cells["Plik"].Value.ToString()).Select(r => r.Cells["Zaznacz"].Value + " " + r.Cells["Symbol towaru"].Value));
        }

        [Fact]
        public void OknoZdjec_PamietaFolderOpcjeUsuwaniaISeparator()
        {
            // Deleting the saved settings file makes the window open with its defaults, where the
            // separator is "_".
            File.Delete(Path.Combine(TworApplication.getInstance().FolderAplikacji(), "ImportZdjecFrm.txt"));
            WOknieZdjec(frm =>
            {
                Assert.Equal("_", Okna.Znajdz(frm, "txtSeparator").Text);
                Okna.Znajdz(frm, "wyborSciezki1").Text = "/tmp/zdjecia";
                ((CheckBox)Okna.Znajdz(frm, "chUsuwaj")).Checked = true;
                Okna.Znajdz(frm, "txtSeparator").Text = "-";
                // button2 closes the window; the second opening must show the folder, the option
                // and the separator set here.
                Okna.Kliknij(frm, "button2");
            });
            WOknieZdjec(frm =>
            {
                Assert.Equal("/tmp/zdjecia -", Okna.Znajdz(frm, "wyborSciezki1").Text + " " + Okna.Znajdz(frm, "txtSeparator").Text);
                Assert.True(((CheckBox)Okna.Znajdz(frm, "chUsuwaj")).Checked);
                ((CheckBox)Okna.Znajdz(frm, "chUsuwaj")).Checked = false;
                // Restores separator "_" and the unticked option for the tests that follow; the
                // folder /tmp/zdjecia stays saved.
                Okna.Znajdz(frm, "txtSeparator").Text = "_";
                Okna.Kliknij(frm, "button2");
            });
        }

        [Fact]
        public void WczytajZdjecia_ZaznaczaPlikiAktywnychTowarow()
        {
            string strWiersze = null;
            WOknieZdjec(frm =>
            {
                strWiersze = Wiersze(Wczytaj(frm));
                frm.Close();
            });

            // Unmatched rows stay unticked, and their symbol cell gets the "(NIE ZNALEZIONO
            // AKTYWNEGO TOWARU)" prefix.
            Assert.Equal("True KUBEK-01; True KUBEK-01; True MISKA-03; False (NIE ZNALEZIONO AKTYWNEGO TOWARU) NIEZNANY; False (NIE ZNALEZIONO AKTYWNEGO TOWARU) WAZON-04", strWiersze);
        }

        [Fact]
        public void ZaznaczIOdznaczWszystko()
        {
            string strOdznaczone = null, strZaznaczone = null;
            WOknieZdjec(frm =>
            {
                TworGrid grid = Wczytaj(frm);
                LinkLabel odznacz = (LinkLabel)Okna.Znajdz(frm, "linkLabel2"), zaznacz = (LinkLabel)Okna.Znajdz(frm, "linkLabel1");
                // LinkLabel has no public click method, so the protected OnLinkClicked is invoked
                // through reflection with the label's first link. linkLabel2 unticks all five rows
                // and linkLabel1 ticks them all, the two unmatched ones included.
                odznacz.GetType().GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(odznacz, new object[] { new LinkLabelLinkClickedEventArgs(odznacz.Links[0]) });
                strOdznaczone = grid.LiczbaZaznaczonych() + "/" + grid.Rows.Count;
                zaznacz.GetType().GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(zaznacz, new object[] { new LinkLabelLinkClickedEventArgs(zaznacz.Links[0]) });
                strZaznaczone = grid.LiczbaZaznaczonych() + "/" + grid.Rows.Count;
                frm.Close();
            });

            Assert.Equal("0/5", strOdznaczone);
            Assert.Equal("5/5", strZaznaczone);
        }

        [Fact]
        public void ImportujZdjecia_PierwszeGlowneAUsuwaniePrzedImportemZastepujeZdjecia()
        {
            const string strZdjecia = "SELECT t.tw_Symbol, z.zd_Glowne FROM tw_ZdjecieTw z JOIN tw__Towar t ON t.tw_Id = z.zd_IdTowar WHERE t.tw_Symbol IN ('KUBEK-01', 'MISKA-03') ORDER BY t.tw_Symbol, z.zd_Id";
            string[] zdjecia = new string[3];
            DialogResult wynik = WOknieZdjec(frm =>
            {
                Wczytaj(frm);
                // Z usuwaniem, bez niego i znów z nim: każdy import widać w bazie, niezależnie od jej stanu przed testem.
                foreach (int i in new[] { 0, 1, 2 })
                {
                    ((CheckBox)Okna.Znajdz(frm, "chUsuwaj")).Checked = i != 1;
                    // button3 imports the ticked files. The photos are read only after every
                    // progress window has closed.
                    Okna.Kliknij(frm, "button3");
                    Okna.OknaPostepu(o => o.Length == 0);
                    zdjecia[i] = string.Join("; ", Okna.Zapytanie(strZdjecia).Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]));
                }
                ((CheckBox)Okna.Znajdz(frm, "chUsuwaj")).Checked = false;
                // The option was unticked above so that deletion is not remembered for other
                // tests; button2 closes the window with DialogResult.OK.
                Okna.Kliknij(frm, "button2");
            });

            // With deletion, each item keeps only this import's photos, and the first of them is
            // the main one: KUBEK-01 True, KUBEK-01 False, MISKA-03 True. Without deletion the
            // same files are added again as non-main photos, so the counts grow from two and one
            // to four and two. The third import, with deletion again, returns to the first result.
            Assert.Equal("KUBEK-01 True; KUBEK-01 False; MISKA-03 True", zdjecia[0]);
            Assert.Equal("KUBEK-01 True; KUBEK-01 False; KUBEK-01 False; KUBEK-01 False; MISKA-03 True; MISKA-03 False", zdjecia[1]);
            Assert.Equal(zdjecia[0], zdjecia[2]);
            Assert.Equal(DialogResult.OK, wynik);
        }

        [Fact]
        public void ImportujZdjecia_PlikNieBedacyObrazem_Komunikat()
        {
            string strFolder = Path.Combine(Path.GetTempPath(), "zdjecia_testu_tekst");
            Directory.CreateDirectory(strFolder);
            // This text file's name matches KUBEK-01, so it loads as that item's photo and fails
            // only at import, where the message must name the file.
            File.WriteAllText(Path.Combine(strFolder, "KUBEK-01_opis.txt"), "opis");
            string strKomunikat = null;
            WOknieZdjec(frm =>
            {
                Wczytaj(frm, strFolder);
                // The message handler is registered before button3, because the message appears
                // during the import.
                Okna.GdyKomunikat(t => strKomunikat = t);
                Okna.Kliknij(frm, "button3");
                Okna.OknaPostepu(o => o.Length == 0);
                frm.Close();
            });

            Assert.Contains("KUBEK-01_opis.txt", strKomunikat);
        }
    }
}
