/*
 * Entry point: configures log4net from App.config and runs the main window.
 */
using System;
using System.Windows.Forms;
using Ralnetro.ui;

namespace CaltaRia
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            RuntimeInitializer.Initialize();
            log4net.Config.XmlConfigurator.Configure();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain());
        }
    }
}
