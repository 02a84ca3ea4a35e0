using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Tworsoft;
using Tworsoft.Forms;
using Xunit;

namespace ImportTowarow_Excel1.Tests
{
    public class DlugaOperacjaTests
    {
        /// <summary>
        /// Czeka, aż otwarte okna postępu spełnią warunek, i je zwraca.
        /// </summary>
        private static DlugaOperacjaFrm[] OknaPostepu(Func<DlugaOperacjaFrm[], bool> warunek)
        {
            for (int i = 0; i < 100; i++)
            {
                DlugaOperacjaFrm[] okna = Application.OpenForms.OfType<DlugaOperacjaFrm>().ToArray();
                if (warunek(okna))
                    return okna;
                Thread.Sleep(100);
            }
            throw new TimeoutException("Okna postępu nie doszły do oczekiwanego stanu.");
        }

        [Fact]
        public void OknoPostepu_PrzerwijIZamkniecieGdyRuszaNastepnaOperacjaLubKoniec()
        {
            TworApplication app = TworApplication.getInstance();
            app.SetProperty("IsProgress", "1");
            app.DlugaOperacja(null);
            DlugaOperacjaFrm okno = OknaPostepu(o => o.Length == 1)[0];
            okno.Invoke(new Action(() => ((Button)Okna.Znajdz(okno, "button1")).PerformClick()));
            Assert.Equal("0", app.GetProperty("IsProgress"));

            // Następna operacja, zanim okno poprzedniej zauważyło jej koniec: zostaje tylko jej okno.
            app.m_bLongOperationInProgress = false;
            app.DlugaOperacja(null);
            OknaPostepu(o => o.Length == 1 && o[0] != okno);

            app.m_bLongOperationInProgress = false;
            OknaPostepu(o => o.Length == 0);
        }
    }
}
