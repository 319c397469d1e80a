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
        static void Main()
        {
            
            return;
        }
    }
}
