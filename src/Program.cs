using System;
using System.Windows.Forms;

namespace PaperHanger
{
    static class Program
    {
        /// <summary>
        /// The auto-start entry passes /minimized, so the form starts in the tray.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new OneArmed(Array.IndexOf(args, "/minimized") >= 0));
        }
    }
}
