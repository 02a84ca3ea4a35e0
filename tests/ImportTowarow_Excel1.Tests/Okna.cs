using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Tworsoft;
using Tworsoft.DBUtils;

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
                Form frm = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && warunek(f));
                if (frm == null)
                    return;
                timer.Dispose();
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
