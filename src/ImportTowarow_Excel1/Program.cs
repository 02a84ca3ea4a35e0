/*
 * Entry point. It sets the name, version and website on the shared application instance, then runs
 * the product-adding form as the main window until that form closes.
 */
using System;
using Tworsoft;

namespace ImportTowarow_Excel1
{
    static class Program
    {
        /// <summary>
        /// Główny punkt wejścia dla aplikacji.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // All three calls go through getInstance, so they set values on the same object.
            TworApplication.getInstance().SetName("ImportTowarow-EXCEL2");
            TworApplication.getInstance().SetVersion("1.00");
            TworApplication.getInstance().SetWebsite("www.vendor.example");
 
            DodawanieTowarowForm ap = new DodawanieTowarowForm();
            System.Windows.Forms.Application.Run(ap);
        }

    }
}
