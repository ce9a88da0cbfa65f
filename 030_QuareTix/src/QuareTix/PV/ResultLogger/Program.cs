/*
 * Starts the result logger as a modal Windows Forms dialog for all project types. Visual styles
 * are set before any form exists. The logger is initialised only when the program gets no
 * command-line arguments.
 */
using System;
using System.Windows.Forms;
using BravoMex.PV.Models;

namespace QuareTix.PV.ResultLogger
{
    using BravoMex.PV.Internal.ResultLogger;

    /// <summary>
    /// Frontend interface to get the results and daten for projects.
    /// </summary>
    public class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            ResultLogger.ProjectType projectType = ResultLogger.ProjectType.All;

            ResultLogger ergebnisLogger = new ResultLogger();

            if (args.Length == 0)
            {
                ergebnisLogger.InitResultLogger(false, projectType);
            }
            // ShowDialog blocks until the form closes, so Dispose runs only after the user is
            // done.
            ergebnisLogger.formresultLogger.ShowDialog();
            ergebnisLogger.formresultLogger.Dispose();
        }
    }
}
