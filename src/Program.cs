/*
 * Starts the Windows Forms application: enables visual styles, sets the default text rendering,
 * then runs the Main form's message loop until it closes.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using Singal_Form_Search_Tool;


namespace Singal_Form_Search_Tool
{
    internal static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main());
        }
    }
}
