/*
 * Runs the goods import from an Excel sheet end to end. The main window DodawanieTowarowForm is
 * filled in and clicked as by a user, while the row selection window and the message boxes are
 * handled through Okna timers. The result is read back from the dok__Dokument and dok_Pozycja
 * tables. Each import test compares document counts before and after, so it holds whatever the
 * database already contains. Tests of the assembly run one at a time, since Okna keeps its timers
 * and its error in static fields shared by all of them.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tworsoft;
using Tworsoft.Grid;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ImportTowarow_Excel1.Tests
{
    public class ImportExcelaTests
    {
        /// <summary>
        /// This sheet lies beside the test binaries in dane. The tests expect four rows in it:
        /// KUBEK-01 (5), TALERZ-02, MISKA-03 (7) and NIEZNANY-99.
        /// </summary>
        private static readonly string Arkusz = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dane", "towary.xlsx");

        [Fact]
        public void Start_OtwieraOknoGlownePolaczoneZBazaISubiektem()
        {
            bool bOtwarte = false;
            string strKomunikat = null;
            Okna.GdyKomunikat(t => strKomunikat = t);
            Okna.Gdy<DodawanieTowarowForm>(f =>
            {
                bOtwarte = true;
                f.Close();
            });
            // Calls the program's parameterless Main, which returns only after the handler above
            // closes the main window. Sprawdz then disposes the message-box timer if it found
            // nothing, and rethrows any error raised inside the handler.
            typeof(DodawanieTowarowForm).Assembly.EntryPoint.Invoke(null, null);
            Okna.Sprawdz();

            Assert.True(bOtwarte);
            Assert.Null(strKomunikat);
            Assert.EndsWith("ImportTowarow-EXCEL2", TworApplication.getInstance().FolderAplikacji());
        }

        private static long LiczbaDokumentow()
        {
            return Convert.ToInt64(Okna.Zapytanie("SELECT count(*) FROM dok__Dokument").Rows[0][0]);
        }

        /// <summary>
        /// Import arkusza jako PZ, z wyborem wierszy w oknie "Wybór danych do importu"; zwraca tekst komunikatu końcowego.
        /// </summary>
        private static string Importuj(string strPlik, Action<OgraniczeniePrzeImportemFrm> wyborWierszy)
        {
            string strKomunikat = null;
            using (DodawanieTowarowForm glowne = new DodawanieTowarowForm())
            {
                glowne.Show();
                // Handlers are registered before button1 is clicked, because the selection window
                // and the final message open during that click.
                Okna.Znajdz(glowne, "wyborSciezki1").Text = strPlik;
                ((ComboBox)Okna.Znajdz(glowne, "cbTypDokumentu")).SelectedItem = "PZ";
                Okna.Gdy(wyborWierszy);
                Okna.GdyKomunikat(t => strKomunikat = t);
                Okna.Kliknij(glowne, "button1");
                glowne.Close();
            }
            // Sprawdz runs after the main window is disposed. It drops handlers whose window never
            // appeared, for example when a bad sheet stops the import before the selection window.
            Okna.Sprawdz();
            return strKomunikat;
        }

        [Fact]
        public void ImportExcela_DokumentMaPozycjeZaznaczonychZnanychSymboli()
        {
            long iPrzed = LiczbaDokumentow();
            string strKomunikat = Importuj(Arkusz, frm =>
            {
                TworGrid grid = (TworGrid)Okna.Znajdz(frm, "tworGrid1");
                // Only TALERZ-02 is unticked; Single fails if that symbol is missing or repeated.
                // button2 then confirms the selection.
                grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Symbol"].Value.ToString() == "TALERZ-02").Cells["Zaznacz"].Value = false;
                Okna.Kliknij(frm, "button2");
            });

            // The newest document is taken as the one with the largest dok_Id.
            DataTable dt = Okna.Zapytanie("SELECT d.dok_Typ, t.tw_Symbol, p.ob_Ilosc FROM dok_Pozycja p JOIN dok__Dokument d ON d.dok_Id = p.ob_DokId JOIN tw__Towar t ON t.tw_Id = p.ob_TowId WHERE d.dok_Id = (SELECT max(dok_Id) FROM dok__Dokument) ORDER BY p.ob_Id");
            Assert.Equal(iPrzed + 1, LiczbaDokumentow());
            // Quantities are formatted with 0.##, so 5.0000 from the database compares as "5".
            // TALERZ-02 is absent because it was unticked. NIEZNANY-99 is absent and named in the
            // message because no goods item has that symbol.
            Assert.Equal(new[] { "PZ KUBEK-01 5", "PZ MISKA-03 7" }, dt.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1] + " " + Convert.ToDecimal(r[2]).ToString("0.##")));
            Assert.Contains("Dodano pozycji: 2", strKomunikat);
            Assert.Contains("NIEZNANY-99", strKomunikat);
        }

        [Fact]
        public void WyborWierszy_WszystkieZaznaczoneTylkoZaznaczEdytowalneAnulujNicNieTworzy()
        {
            long iPrzed = LiczbaDokumentow();
            string strKomunikat = Importuj(Arkusz, frm =>
            {
                TworGrid grid = (TworGrid)Okna.Znajdz(frm, "tworGrid1");
                // All four rows start ticked, and Zaznacz is the only editable column. button1 of
                // this window cancels, so neither a message box nor a document follows.
                Assert.Equal(4, grid.LiczbaZaznaczonych());
                Assert.Equal(new[] { "Zaznacz" }, grid.Columns.Cast<DataGridViewColumn>().Where(k => !k.ReadOnly).Select(k => k.Name));
                Okna.Kliknij(frm, "button1");
            });

            Assert.Null(strKomunikat);
            Assert.Equal(iPrzed, LiczbaDokumentow());
        }

        /// <summary>
        /// Arkusz bez kolumny "Ilość" i arkusz z własną kolumną "Zaznacz", której okno wyboru wierszy nie może dodać.
        /// </summary>
        [Theory]
        [InlineData("bez_ilosci.xlsx", "\"Ilość\"")]
        [InlineData("zaznacz.xlsx", "Nie można przygotować danych do importu")]
        public void ImportExcela_ZlyArkusz_KomunikatIBrakDokumentu(string strPlik, string strWKomunikacie)
        {
            long iPrzed = LiczbaDokumentow();
            // The selection window is closed if it opens at all. A bad sheet may stop the import
            // before it, and Sprawdz then disposes the unused handler.
            string strKomunikat = Importuj(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dane", strPlik), frm => frm.Close());

            Assert.Contains(strWKomunikacie, strKomunikat);
            Assert.Equal(iPrzed, LiczbaDokumentow());
        }
    }
}
