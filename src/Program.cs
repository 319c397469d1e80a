/*
 * Signs in with the user number from settings, wraps the session in a console window, builds the
 * form chosen by the first argument inside it, and runs the console.
 */
using System;
using System.Windows.Forms;
using System.Resources;

namespace Dorvitec.AccessRight
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Dorvitec.Windows.FormConsoleBase console = new Dorvitec.Windows.FormConsoleBase(Dorvitec.Generic.GlobalDorvitec.SignIn(Properties.Settings.Default.UserNo));
            // Only "GroupRight" and "ChannelGroupRight" are matched, so the default "SRight", or
            // any other argument, opens RightForm.
            string moduleID = args.Length > 0 ? args[0] : "SRight";
            if (moduleID == "GroupRight") new GroupRightForm(console);
            else if (moduleID == "ChannelGroupRight") new FormChannelGroup(console);
            else new RightForm(console);
            Application.Run(console);
        }
    }
}
