using System;
using System.IO;

namespace Tworsoft
{
    public class TworLog
    {
        private static TworLog _instance = new TworLog();
        private readonly object _lock = new object();

        public static TworLog getInstance()
        {
            return _instance;
        }

        /// <summary>
        /// Dopisuje wiersz do pliku logu w folderze aplikacji; z bData wiersz zaczyna się datą i godziną.
        /// iPoziom (poziom wpisu) nie trafia do pliku.
        /// </summary>
        public void SimpleWriteToLogAppend(string strText, string strFileName, int iPoziom, bool bData)
        {
            string strLine = (bData ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " : "") + strText;
            lock (_lock)
            {
                File.AppendAllText(Path.Combine(TworApplication.getInstance().FolderAplikacji(), strFileName), strLine + Environment.NewLine);
            }
        }
    }
}
