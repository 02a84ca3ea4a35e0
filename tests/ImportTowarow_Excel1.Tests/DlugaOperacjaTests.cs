/*
 * Drives a long operation of TworApplication through its progress window, which runs on its own
 * thread. The window's button1 is clicked on that thread through Invoke and resets IsProgress to
 * "0". Once m_bLongOperationInProgress is false the window closes, even when a next operation has
 * already opened its own window.
 */
using System;
using System.Windows.Forms;
using Tworsoft;
using Tworsoft.Forms;
using Xunit;

namespace ImportTowarow_Excel1.Tests
{
    public class DlugaOperacjaTests
    {
        [Fact]
        public void OknoPostepu_PrzerwijIZamkniecieGdyRuszaNastepnaOperacjaLubKoniec()
        {
            // The test starts only after earlier progress windows are gone, so index 0 below is
            // this operation's window.
            Okna.OknaPostepu(o => o.Length == 0);
            TworApplication app = TworApplication.getInstance();
            app.SetProperty("IsProgress", "1");
            app.DlugaOperacja(null);
            DlugaOperacjaFrm okno = Okna.OknaPostepu(o => o.Length == 1)[0];
            okno.Invoke(new Action(() => ((Button)Okna.Znajdz(okno, "button1")).PerformClick()));
            Assert.Equal("0", app.GetProperty("IsProgress"));

            // Następna operacja, zanim okno poprzedniej zauważyło jej koniec: zostaje tylko jej okno.
            app.m_bLongOperationInProgress = false;
            app.DlugaOperacja(null);
            Okna.OknaPostepu(o => o.Length == 1 && o[0] != okno);

            app.m_bLongOperationInProgress = false;
            Okna.OknaPostepu(o => o.Length == 0);
        }
    }
}
