/*
 * Opens the settings window on a session with two empty strings and default settings.
 */
using System;
using System.Windows.Forms;

namespace Obsalin
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var session = new AppSession("", "", new AppSettings());
            Application.Run(new FrmFacebookMarketplaceSetting(session));
        }
    }
}
