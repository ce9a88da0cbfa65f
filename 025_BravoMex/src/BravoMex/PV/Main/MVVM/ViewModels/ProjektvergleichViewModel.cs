/*
 * The view model for a project comparison window copies five file names from its model into column
 * headers and wraps the model in a CollectionView for binding. Its copy command turns each Zeile
 * item of that view's source collection into a tab-separated line and writes the text to the
 * clipboard through a helper that runs on a separate STA thread. The write is retried up to ten
 * times with 50 ms pauses, and a message box appears if no attempt succeeds. The help command
 * opens help for the project comparison topic.
 */
using QuareTix.Common.Logger;
using System;
using System.Threading;
using System.Windows;
using System.Windows.Data;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Properties;
using GalaSoft.MvvmLight.Command;

using QuareTix.PV.Main.ProgramConfiguration;
using BravoMex.Infrastructure.Shared;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public class ProjektvergleichViewModel : AlsavexViewModelBaseWithModel<ProjektvergleichModel>
    {
        #region Statische Variablen

        private static IAlsavexLogger logger = AlsavexLoggingConfiguration.GetLogger<ProjektvergleichViewModel>();

        #endregion

        #region Lokale Variablen

        private readonly RelayCommand showHelpCommand;
        private readonly RelayCommand copyCommand;
        private  string header1;
        private  string header2;
        private  string header3;
        private  string header4;
        private  string header5;
        private  CollectionView projektvergleichData;
        
        #endregion

        #region Konstruktor

        public ProjektvergleichViewModel()
            : base(PublicViewId.ProjektvergleichWindow)
        {
            // In design mode the constructor returns before reading the model, so the headers, the
            // data view and both commands stay null.
            if (this.IsInDesignMode == true)
            {
                return;
            }

            ProjektvergleichModel model = this.Model;
            this.Header1 = this.Model.Dateiname1;
            this.Header2 = this.Model.Dateiname2;
            this.Header3 = this.Model.Dateiname3;
            this.Header4 = this.Model.Dateiname4;
            this.Header5 = this.Model.Dateiname5;
            this.ProjektvergleichData = new CollectionView(model);

            this.showHelpCommand = new RelayCommand(HandleShowHelpCommand, false);   
            this.copyCommand = new RelayCommand(HandleCopyCommand, false);            
        }

        #endregion

        #region ICommands


        public RelayCommand ShowHelpCommand
        {
            get { return this.showHelpCommand; }
        }

        public RelayCommand CopyCommand
        {
            get { return this.copyCommand; }
        }
        #endregion

        #region Properties

        public CollectionView ProjektvergleichData
        {
            get { return this.projektvergleichData; }
            set { this.projektvergleichData = value; }
        }

        public string Dateiname
        {
            get { return Resources.RS_Dateiname; }
        }

        /// <summary>
        /// The header setters raise no change notification, so the view sees only the values that
        /// are present when it reads them.
        /// </summary>
        public string Header1
        {
            get { return this.header1; }
            set { this.header1 = value; }
        }

        public string Header2
        {
            get { return this.header2; }
            set { this.header2 = value; }
        }

        public string Header3
        {
            get { return this.header3; }
            set { this.header3 = value; }
        }

        public string Header4
        {
            get { return this.header4; }
            set { this.header4 = value; }
        }

        public string Header5
        {
            get { return this.header5; }
            set { this.header5 = value; }
        }
        #endregion

        #region ExecuteCommands

        private void HandleCopyCommand()
        {
            bool success = false;
            try
            {
                // The clipboard is cleared before any text is built, so it stays empty if every
                // later attempt fails.
                Clipboard.Clear();

                string clipboardstring = "";
                // Items that are not Zeile are skipped, so only Zeile rows reach the copied text.
                foreach (var item in this.ProjektvergleichData.SourceCollection)
                {
                    Zeile newzeile = item as Zeile;
                    if (newzeile != null)
                    {
                        // Each row ends with a newline, the last one included. For example, Text1
                        // "A" with values 1 to 5 gives "A\t1\t2\t3\t4\t5\n".
                        clipboardstring = clipboardstring + newzeile.Text1 + "\t" + newzeile.Wert1 + "\t" + newzeile.Wert2 + "\t" + newzeile.Wert3 + "\t" + newzeile.Wert4 + "\t" + newzeile.Wert5 + "\n";
                    }
                }

                // A failed attempt is followed by a 50 ms sleep, so up to about half a second
                // passes before the message box is shown.
                const int nRetryTimes = 10;
                for (int i = 0; i < nRetryTimes; i++)
                {
                    try
                    {
                        success = SetClipboardTextOnSTAThread(clipboardstring, TextDataFormat.UnicodeText);
                        if (success == true)
                        {
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // The helper catches SetText errors itself and returns false, so this
                        // catch only sees failures from creating, starting or joining the thread.
                        logger.Error($@"HandleCopyCommand, setCBargs.Retry {i} of {nRetryTimes}", ex);
                    }

                    Thread.Sleep(50);
                }
            }
            catch (Exception e)
            {
                // Errors from clearing the clipboard or building the text also leave success
                // false, which leads to the message box.
                logger.Error("HandleCopyCommand", e);
            }

            if (success == false)
            {
                MessageBox.Show(Resources.RS_ZugriffAufClipboardFunktioniertNicht);
            }
        }

        /// <summary>
        /// The clipboard call runs on a new thread set to STA. Join blocks the caller until that
        /// thread ends, so copied is read only after the lambda has finished.
        /// </summary>
        public static bool SetClipboardTextOnSTAThread(string text, TextDataFormat textDataFormat)
        {
            bool copied = false;

            Thread thread = new Thread(() =>
            {
                try
                {
                    Clipboard.SetText(text, textDataFormat);
                    copied = true;
                }
                catch (Exception ex)
                {
                    logger.Error("SetClipboardTextOnSTAThread", ex);
                }
            });

            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            return copied;
        }

        private void HandleShowHelpCommand()
        {
            new HelpController.HelpController().ShowHelp(HelpIDs.ProjectComparison);
        }
        #endregion
    }
}
