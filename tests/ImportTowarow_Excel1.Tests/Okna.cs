using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Tworsoft;
using Tworsoft.DBUtils;
using Tworsoft.Forms;

namespace ImportTowarow_Excel1.Tests
{
    /// <summary>
    /// Obsługa okien jak przez użytkownika: okno modalne blokuje test, więc timer na wątku UI
    /// znajduje otwarte okno i wykonuje w nim kroki testu.
    /// </summary>
    static class Okna
    {
        public static Exception Blad;
        private static List<Timer> _timery = new List<Timer>();

        static Okna()
        {
            // Wskaźnik myszy w rogu ekranu, z dala od okien: zdarzenia najechania myszą na okna
            // różnych wątków (okno postępu) ścigają się w Mono o jeden wspólny timer.
            Cursor.Position = new System.Drawing.Point(Screen.PrimaryScreen.Bounds.Right - 1, Screen.PrimaryScreen.Bounds.Bottom - 1);
        }

        /// <summary>
        /// Gdy otworzy się okno spełniające warunek, wykonuje w nim akcję; błąd akcji zamyka okno
        /// i jest rzucany dalej przez Sprawdz().
        /// </summary>
        public static void Gdy(Func<Form, bool> warunek, Action<Form> akcja)
        {
            Timer timer = new Timer { Interval = 100 };
            _timery.Add(timer);
            timer.Tick += (s, e) =>
            {
                Form frm = OtwarteOkna().FirstOrDefault(f => f.Visible && warunek(f));
                if (frm == null)
                    return;
                timer.Stop();
                try
                {
                    akcja(frm);
                }
                catch (Exception ex)
                {
                    Blad = Blad ?? ex;
                    frm.Close();
                }
            };
            timer.Start();
        }

        public static void Gdy<T>(Action<T> akcja) where T : Form
        {
            Gdy(f => f is T, f => akcja((T)f));
        }

        /// <summary>
        /// Zamyka okno komunikatu (MessageBox) i przekazuje jego tekst.
        /// </summary>
        public static void GdyKomunikat(Action<string> akcja)
        {
            Gdy(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                string strTekst = (string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
                f.Close();
                akcja(strTekst);
            });
        }

        /// <summary>
        /// Kończy obsługę okien, która nie doczekała się swojego okna, i rzuca błąd z okna, jeśli był.
        /// </summary>
        public static void Sprawdz()
        {
            _timery.ForEach(t => t.Dispose());
            _timery.Clear();
            Exception ex = Blad;
            Blad = null;
            if (ex != null)
                throw new Exception("Błąd w oknie: " + ex.Message, ex);
        }

        /// <summary>
        /// Otwarte okna; okno postępu na innym wątku może zmienić ich listę w trakcie kopiowania, wtedy kopiuje ją znowu.
        /// </summary>
        private static Form[] OtwarteOkna()
        {
            while (true)
            {
                try
                {
                    return Application.OpenForms.Cast<Form>().ToArray();
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        /// <summary>
        /// Czeka, aż otwarte okna postępu (każde na swoim wątku) spełnią warunek, i je zwraca.
        /// </summary>
        public static DlugaOperacjaFrm[] OknaPostepu(Func<DlugaOperacjaFrm[], bool> warunek)
        {
            for (int i = 0; i < 100; i++)
            {
                DlugaOperacjaFrm[] okna = OtwarteOkna().OfType<DlugaOperacjaFrm>().ToArray();
                if (warunek(okna))
                    return okna;
                System.Threading.Thread.Sleep(100);
            }
            throw new TimeoutException("Okna postępu nie doszły do oczekiwanego stanu.");
        }

        public static Control Znajdz(Control okno, string strNazwa)
        {
            return okno.Controls.Find(strNazwa, true).First();
        }

        public static void Kliknij(Control okno, string strNazwa)
        {
            ((Button)Znajdz(okno, strNazwa)).PerformClick();
        }

        public static DataTable Zapytanie(string strSql)
        {
            return Sql.TableFromQuery(strSql, TworApplication.getInstance().Polaczenie());
        }
    }
}
