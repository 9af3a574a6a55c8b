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
                filename = String.Format(@"{0}\MpMon.xml", Application.StartupPath);
            else
                filename = args[0];

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            using (MpMonForm form = new MpMonForm(filename))
            {
                Application.Run(form);
            }
        }
    }
}
