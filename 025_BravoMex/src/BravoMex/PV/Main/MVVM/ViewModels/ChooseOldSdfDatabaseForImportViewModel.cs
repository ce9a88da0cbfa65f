/*
 * Drives the dialog where the user picks an old SDF database to import from. Init looks for an old
 * database at a known path, copies it to a temp file, and preselects it if the copy passes the
 * version check and the "Configurations" table check. OpenDatabaseFromFile repeats the same
 * copy-and-check for a file the user browses to. Validation runs against the temp copy in oldDb,
 * and OkButtonClick hands that copy, not the original, to the import view and closes this window.
 * Notifications collects blocking messages (invalid file, online database unreachable) and follows
 * Status events until the window closes.
 */
namespace BravoMex.PV.Main.MVVM.ViewModels
{
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.IO;
  using System.Linq;
  using System.Windows;
  using System.Windows.Input;
  
  using GalaSoft.MvvmLight.CommandWpf;
  using Microsoft.Win32;
  
  using BravoMex.Infrastructure.Messenger;
  using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
  using BravoMex.Infrastructure.Messenger.Tokens;
  using BravoMex.Infrastructure.Resources.Properties;
  using BravoMex.PV.Main.MVVM.Models;

  using QuareTix.Common.Logger;
  using QuareTix.PV.Main.DB;
  using QuareTix.PV.Main.GUI;
  using BravoMex.PV.Main.HelpController;
  using QuareTix.PV.Main.ProgramConfiguration;
  using BravoMex.PV.Main.ProgramManagement;
  using BravoMex.PV.Main.ProgramManagement.Interfaces;
  using static BravoMex.PV.Main.Controller.Database;

  public class ChooseOldSdfDatabaseForImportViewModel : AlsavexViewModelBase
  {
    private readonly DatabaseChecker databaseChecker;
    private readonly IAlsavexLogger logger;
    private readonly string databaseNotValid;
    private readonly string onlineDatabaseNotReachableText;
    /// <summary>
    /// Minimum version passed to DatabaseHasAllowedVersion; fixed at 5.1 in the constructor.
    /// </summary>
    private readonly double pvsolDbVersion;
    /// <summary>
    /// Set only when the database found at the known path validates; it then seeds the file
    /// dialog's InitialDirectory, and stays null otherwise.
    /// </summary>
    private string targetSdfFile;
    private string selectedDatabaseBackingField;
    /// <summary>
    /// Temp path that every candidate is copied over before it is checked.
    /// </summary>
    private string oldDb;
    private bool canSelectDatabaseBackingField;
    private ObservableCollection<string> notificationsBackingField;
    private string selectDatabaseHeaderBackingField;
    private bool databasePreselectedBackingField;

    public ChooseOldSdfDatabaseForImportViewModel()
      : base(PublicViewId.ChooseOldSdfDatabaseForImport, true)
    {
      this.databaseNotValid = Resources.RS_UngueltigeDatenbank;
      this.onlineDatabaseNotReachableText = Resources.RS_DiePVSOLOnlineDatenbankenSindNichtErreichbar;
      
      // In design mode this returns before the logger, checker and Init are set up, so those
      // fields and Notifications stay null.
      if (IsInDesignMode)
      {
        return;
      }

      this.logger = AlsavexLoggingConfiguration.GetLogger<ChooseOldSdfDatabaseForImportViewModel>();
      this.pvsolDbVersion = 5.1;
      this.databaseChecker = new DatabaseChecker();

      // Deregister private subscriptions
      this.Window.Closed += (s, e) => { Status.OnlineDatabaseAvailableChanged -= this.onlineDatabaseAvailableChanged; };

      this.Init();
    }

    public string SelectedDatabase
    {
      get
      {
        return this.selectedDatabaseBackingField;
      }

      set
      {
        this.Set(ref this.selectedDatabaseBackingField, value, false);
      }
    }

    public bool CanSelectDatabase
    {
      get
      {
        // Any pending notification makes this false even when the file passed its checks,
        // including the online-unreachable message.
        return this.canSelectDatabaseBackingField && !this.Notifications.Any();
      }

      set
      {
        this.Set(ref this.canSelectDatabaseBackingField, value);
      }
    }

    public bool DatabasePreselected
    {
      get
      {
        return this.databasePreselectedBackingField;
      }

      set
      {
        this.Set(ref this.databasePreselectedBackingField, value);
      }
    }

    public ObservableCollection<string> Notifications
    {
      get
      {
        return this.notificationsBackingField;
      }

      set
      {
        this.Set(ref this.notificationsBackingField, value);
      }
    }

    public string WelcomeText
    {
      get
      {
        return Resources.RS_ImportAusAlterSdfWillkommensText ?? string.Empty;
      }
    }

    public string SelectDatabaseHeader
    {
      get
      {
        return this.selectDatabaseHeaderBackingField;
      }

      set
      {
        this.Set(ref this.selectDatabaseHeaderBackingField, value);
      }
    }

    public ICommand OpenDatabaseFromFileCommand
    {
      get
      {
        return new RelayCommand(this.OpenDatabaseFromFile);
      }
    }

    public ICommand OkButtonClickCommand
    {
      get
      {
        return new RelayCommand(this.OkButtonClick);
      }
    }

    public ICommand ShowHelpCommand
    {
      get
      {
        return new RelayCommand(this.ShowHelp);
      }
    }
    
    private void ShowHelp()
    {
      new HelpController().ShowHelp(HelpIDs.Databases_ImportOldSdf);
    }

    private void OkButtonClick()
    {
      // Checks the raw flag, not CanSelectDatabase, so pending notifications alone do not stop the
      // import here.
      if (!this.canSelectDatabaseBackingField)
      {
        return;
      }
      
      // Passes oldDb, the temp copy, so the import reads the checked copy rather than the chosen
      // source file.
      var viewModel = new ImportDbEntriesFromOldSdfModel(this.oldDb, ProgramManagement.Ini.Db.Users);
      var getViewFromViewProviderMessage = new GetViewFromViewProviderMessage<ImportDbEntriesFromOldSdfModel>(PublicViewId.ImportDbEntriesFromOldSdf, viewModel, this.Window.OwnerHandle);
      var importDbEntriesView = this.MessengerInstance.SendAndGetResponse(getViewFromViewProviderMessage);
      importDbEntriesView.Show();
      this.Window.Close();
    }

    private void OpenDatabaseFromFile()
    {
      OpenFileDialog myOpenFileDialog = new OpenFileDialog();
      myOpenFileDialog.InitialDirectory = this.targetSdfFile;
      myOpenFileDialog.Filter = FileDialogFilter.SdfFile;
      if (myOpenFileDialog.ShowDialog() == true)
      {
        this.SelectedDatabase = myOpenFileDialog.FileName;
        this.DatabasePreselected = false;
        this.SelectDatabaseHeader = Resources.RS_AusgewaehlteDatenbank + " ausgeschaltet.";
        // Clears an earlier invalid message first, so picking several bad files in a row leaves
        // only one copy of it.
        this.Notifications.Remove(this.databaseNotValid);

        try
        {
          // If copying or checking throws, the catch below treats the file as invalid. A file
          // whose version fails DatabaseHasAllowedVersion, or which lacks a "Configurations"
          // table, gets the same notification as a file that cannot be read.
          this.CopyDatabase(this.SelectedDatabase);

          if (this.databaseChecker.DatabaseHasAllowedVersion(this.oldDb, this.pvsolDbVersion)
            && this.databaseChecker.DatabaseContainsTable(this.oldDb, "Configurations"))
          {
            this.CanSelectDatabase = true;
          }
          else
          {
            this.Notifications.Add(this.databaseNotValid);
            this.CanSelectDatabase = false;
          }
        }
        catch (Exception ex)
        {
          this.logger.Warn("Importing DB", ex);
          this.CanSelectDatabase = false;

          this.Notifications.Add(this.databaseNotValid);
        }
      }
    }

    private void CopyDatabase(string path)
    {
      // Overwrite is enabled so each new choice replaces the previous temp copy.
      File.Copy(path, this.oldDb, true);
    }
    
    private void Init()
    {
      this.Notifications = new ObservableCollection<string>();

      IProgramPaths programPaths = ProgramManagement.Paths;
      string databaseFromPvsol = programPaths.PathToOldPvsolDatabase;
      this.oldDb = Path.Combine(programPaths.TempDir, "TempImportSource.sdf");

      // Starts with nothing selectable; only a validated database found at the known path changes
      // that before the user browses.
      this.CanSelectDatabase = false;
      this.DatabasePreselected = false;
      this.SelectDatabaseHeader = Resources.RS_BitteWaehlenSieEineGeeigneteDatenbankAus + " ausgeschaltet.";

      try
      {
        // If no file exists there, nothing is copied and the user must pick one through
        // OpenDatabaseFromFile.
        if (File.Exists(databaseFromPvsol))
        {
          this.CopyDatabase(databaseFromPvsol);
          if (this.databaseChecker.DatabaseHasAllowedVersion(this.oldDb, this.pvsolDbVersion)
            && this.databaseChecker.DatabaseContainsTable(this.oldDb, "Configurations"))
          {
            this.targetSdfFile = databaseFromPvsol;
            this.CanSelectDatabase = true;
            this.SelectedDatabase = databaseFromPvsol;
            this.DatabasePreselected = true;
            this.SelectDatabaseHeader = Resources.RS_EsWurdeEineGeeigneteDatenbankGefunden + " eingeschaltet.";
          }
        }
      }
      catch (Exception ex)
      {
        // Any failure while copying or checking leaves CanSelectDatabase false as set above.
        this.logger.Warn("PVSOL-Database not found.", ex);
        this.DatabasePreselected = false;
      }

      // Subscribed here and removed again by the Window.Closed handler registered in the
      // constructor.
      Status.OnlineDatabaseAvailableChanged += this.onlineDatabaseAvailableChanged;

      this.SetNotifications();
    }

    private void SetNotifications()
    {
      // Adds or removes the unreachable text based on the current status; runs once from Init and
      // again on each availability change.
      bool onlineDbOnline = Status.IsAccessingOnlineDatabase;

      if (!onlineDbOnline)
      {
        this.Notifications.Add(this.onlineDatabaseNotReachableText);
      }
      else
      {
        this.Notifications.Remove(this.onlineDatabaseNotReachableText);
      }
    }

    private void onlineDatabaseAvailableChanged(object sender, bool e)
    {
      this.SetNotifications();
    }
  }
}
