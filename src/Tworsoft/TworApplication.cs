using System;
using System.Collections;
using System.Configuration;
using System.Data.Common;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Tworsoft.Forms;

namespace Tworsoft
{
    /// <summary>
    /// Jedyny obiekt aplikacji: jej nazwa, wersja i strona, właściwości dzielone między wątkami,
    /// połączenie z bazą i okno postępu długiej operacji.
    /// </summary>
    public class TworApplication
    {
        private static TworApplication _instance = new TworApplication();

        private string _strName = "Tworsoft";
        private string _strVersion = "";
        private string _strWebsite = "";
        // Hashtable.Synchronized, bo właściwości czyta też wątek okna postępu.
        private Hashtable _properties = Hashtable.Synchronized(new Hashtable());
        private DbConnection _sqlConn;
        // Numer bieżącej długiej operacji; okno poprzedniej zamyka się, gdy ruszy następna.
        private int _iNrOperacji;

        public volatile bool m_bLongOperationInProgress;

        private TworApplication()
        {
        }

        public static TworApplication getInstance()
        {
            return _instance;
        }

        public void SetName(string strName)
        {
            _strName = strName;
        }

        public void SetVersion(string strVersion)
        {
            _strVersion = strVersion;
        }

        public void SetWebsite(string strWebsite)
        {
            _strWebsite = strWebsite;
        }

        /// <summary>
        /// Folder, w którym aplikacja trzyma swoje pliki (ustawienia, logi), nazwany jej nazwą.
        /// </summary>
        public string FolderAplikacji()
        {
            string strFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), _strName);
            Directory.CreateDirectory(strFolder);
            return strFolder;
        }

        public void SetProperty(string strName, object oValue)
        {
            _properties[strName] = oValue;
        }

        public object GetProperty(string strName)
        {
            return _properties[strName];
        }

        /// <summary>
        /// Połączenie z bazą, otwierane raz, przy pierwszym użyciu, z connection stringu "Baza"
        /// z App.config i dostawcy, którego ten wpis nazywa.
        /// </summary>
        public DbConnection Polaczenie()
        {
            if (_sqlConn == null)
            {
                ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings["Baza"];
                if (cs == null)
                    throw new ConfigurationErrorsException("Brak wpisu \"Baza\" w connectionStrings.");
                DbConnection conn = DbProviderFactories.GetFactory(cs.ProviderName).CreateConnection();
                conn.ConnectionString = cs.ConnectionString;
                conn.Open();
                _sqlConn = conn;
            }
            return _sqlConn;
        }

        /// <summary>
        /// Pokazuje okno postępu na osobnym wątku UI, bo pętla wołającego nie obsługuje komunikatów.
        /// Okno zamyka się, gdy wołający ustawi m_bLongOperationInProgress na false.
        /// </summary>
        public void DlugaOperacja(DbConnection sqlConn)
        {
            int iNr = Interlocked.Increment(ref _iNrOperacji);
            m_bLongOperationInProgress = true;
            Thread watek = new Thread(() => Application.Run(new DlugaOperacjaFrm(() => m_bLongOperationInProgress && iNr == _iNrOperacji)));
            watek.SetApartmentState(ApartmentState.STA);
            watek.IsBackground = true;
            watek.Start();
        }
    }
}
