using System.Drawing;
using BravoMex.Infrastructure.Common.Interfaces;

namespace QuareTix.Common
{
  /// <summary>
  /// Contract for the presenter behind the about/licence dialog. The view receives it through
  /// IInfoView.SetPresenter.
  /// </summary>
  public interface IInfoPresenter
  {
    /// <summary>
    /// Tab wich is active when call activate.
    /// </summary>
    int ActiveTab { get; set; }
    /// <summary>
    /// Shows the dialog with ActiveTab as the selected tab, so ActiveTab must be set before this
    /// call.
    /// </summary>
    void Activate();
    /// <summary>
    /// After registration changes, RegistrationInfo is the source for new values, which the view
    /// takes via SetRegistrationValues.
    /// </summary>
    void ChangeRegistration();
    ILmInfo RegistrationInfo { get; }
    string ProgrammNameVersionRelease { get; }
    Bitmap AppIcon { get; }
    /// <summary>
    /// Path to the company image.
    /// </summary>
    string ImageCompanyPath { get; }
    /// <summary>
    /// Path to the license file.
    /// </summary>
    string LicensePath { get; }

    ICompany CompanyInfo { get; }

    string ProductName { get; }

    /// <summary>
    /// A method rather than a property, so each call may build a new list.
    /// </summary>
    System.Collections.Generic.List<ProgrammFileInfo> FileList();

    /// <summary>
    /// Copyright Notices:
    /// </summary>
    string CopyRightOtherModules { get; }
  }
}
