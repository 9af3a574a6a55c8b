/*
 * Starts the Windows Forms app. It takes the file path from the first argument, or else MpMon.xml
 * beside the executable, then runs the main form and disposes it.
 */
using System;
using System.Windows.Forms;

namespace MpMon
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string filename;

            if (args.Length == 0)
                filename = System.IO.Path.Combine(Application.StartupPath, "MpMon.xml");
            else
                filename = args[0];

            Application.EnableVisualStyles();
            // This must run before any window exists, so it precedes the form's construction.
            Application.SetCompatibleTextRenderingDefault(false);

            using (MpMonForm form = new MpMonForm(filename))
            {
                Application.Run(form);
            }
        }
    }
}
