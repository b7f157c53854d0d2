using System;
using System.Text;
using System.Windows.Forms;

namespace Persian_Subtitle_Encoding_Fixer
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles and the text rendering default have to be set before any form is
            // created, so these calls come before the Form1 constructor. The code-page encodings
            // (x-mac-arabic, DOS-720) are registered before Form1 can preview with them.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Form1 frm1 = new Form1();

            // args[0] is the executable path, so args[1] is a file passed on the command line, for
            // example by Open With. It is loaded before the window is shown.
            String[] args = Environment.GetCommandLineArgs();
            if(args.Length>1)
            frm1.ReadSubtitle(args[1]);

            Application.Run(frm1);
        }
    }
}
