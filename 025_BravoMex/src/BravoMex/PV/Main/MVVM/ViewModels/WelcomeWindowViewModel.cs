/*
 * Supplies the welcome window with its display texts from resources, header image paths, the
 * program name and version, and a visibility value that hides premium-only content. It also offers
 * two commands: one opens the release notes URL for the current edition and language, and the
 * other writes the "do not show again" checkbox state into the GUI settings.
 */
using System.Windows;
using System.Windows.Input;
using QuareTix.Common.Forms;
using GalaSoft.MvvmLight.CommandWpf;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public class WelcomeWindowViewModel : AlsavexViewModelBase
    {
        public WelcomeWindowViewModel()
        : base (PublicViewId.WelcomeWindow, true)
        {

        }

        #region Variables and Properties

        public string Title => Resources.RS_Willkommen;

        public string WelcomeText => Resources.RS_HerzlichWillkommenBei;

        /// <summary>
        /// The program name and version text, and the header image paths, are read from
        /// ProgramManagement on every get.
        /// </summary>
        public string ProgramNameVersionRelease => ProgramManagement.ProgramManagement.AppInfo.ProgrammNameVersionRelease;

        public string HeaderBackgroundImage => ProgramManagement.ProgramManagement.Paths.ImageHeaderPath;

        public string HeaderLogo => ProgramManagement.ProgramManagement.Paths.ImageCompanyTopPath;

        #endregion

        #region Click Commands
        
        public ICommand ReleaseNotesLinkClick => new RelayCommand(ReleaseNotesLink_Click);
        public ICommand CheckBoxDoNotShowAgainClickedCommand => new RelayCommand<bool>(CheckBoxDoNotShowAgain_Clicked);

        #endregion

        #region ClickMethods
        /// <summary>
        /// The setting is the inverse of the checkbox. A checked box sets ShowWelcomeWindow to
        /// false, and clearing it sets the flag back to true.
        /// </summary>
        private void CheckBoxDoNotShowAgain_Clicked(bool ckeckBoxDoNotShowAgain)
        {
            ProgramManagement.ProgramManagement.Ini.GuiProperties.ShowWelcomeWindow = !ckeckBoxDoNotShowAgain;
        }

        private void ReleaseNotesLink_Click()
        { 

            // The URL depends on both the premium flag and the configured language tag, so each
            // edition and language can open a different page.
            var url = WebFunctions.GetReleaseNotesUrl(Main.ProgramManagement.ProgramManagement.AppInfo.IsPremium, Main.ProgramManagement.ProgramManagement.Ini.LanguageTag);

            WebFunctions.OpenUrl(url);
        }

        #endregion

        #region Text Section
        public string TextUserIdOptionsLink => Resources.RS_IhreBenutzerIDWirdBeimErstenStartdesProgrammsAutomatischFuerSieErstelltUndKannInDenProgrammoptionenVerwaltetWerden;
        public string TextImportOldDatabaseLink => Resources.RS_DieInPVSOL2019OderFrueherenVersionenVonIhnenErstelltenProdukteOderTarifeKoennenSieUeberUndSoWeiter;
        public string TextFurtherInfosPVSOLHelpLink => Resources.RS_WeitereInformationenZuDenOnlineDatenbankenErhaltenSieInDerPVSOLHilfe;
        public string TextWhatsNewReleaseNotesLink => Resources.RS_EineVollstaendigeListeDerNeuenFeaturesAenderungenUndVerversserungenFindenSieInDenReleaseNotes;

        /// <summary>
        /// Appends a single space after the resource text.
        /// </summary>
        public string TextTheNewVersionOfPVSOLHasManyNewFeatures => Resources.RS_DieNeueVersionVonPVSOLHaeltVieleNeuerungenBereit + @" ";
        #endregion

        #region Visibility

        /// <summary>
        /// Only Visible in Premiumversion
        /// </summary>
        public Visibility VisibleInPremiumOnly
        {
            // Non-premium editions get Collapsed, which removes bound elements from layout
            // entirely rather than just hiding them.
            get { if (!ProgramManagement.ProgramManagement.AppInfo.IsPremium)
                    return Visibility.Collapsed;
                return Visibility.Visible;
            }
        }

        #endregion
    }
}
