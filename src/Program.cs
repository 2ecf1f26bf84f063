using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace NorsaTra
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // The forms read the two-digit year at a fixed place of DateTime.ToString(), as a dd/MM/yyyy or MM/dd/yyyy culture writes it.
            Thread.CurrentThread.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new TELNOLOR_MDIParent());
        }
    }
}
