/*
 * Builds the welcome page of the main form: localized captions and links, a news feed, and a list
 * view of projects to open. The list view has three groups. Quick access holds up to five project
 * files reached through shortcuts in the Windows Recent folder. Recent projects come from the
 * configured recent list. Example projects come from the examples directory. Hovering an item
 * cancels any earlier lookup, extracts that project's details on a worker task, and fills a
 * floating info panel once the mouse is still over the list. Clicking an item opens it through the
 * page's presenter.
 */
using QuareTix.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using QuareTix.Common.Forms;
using QuareTix.PV.Main;
using QuareTix.PV.Main.WorkflowManager;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Main.ProjectManagment.LoadAndSave;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main.ProjectManagement.Serialization;
using BravoMex.PV.Models;

namespace BravoMex.PV.Desktop.WinForms
{

  /// <summary>
  /// "Welcome" picture into main form (free space)
  /// </summary>
  public class ucWelcomePicture : Page
  {
    #region Member Fields
    /// <summary>
    /// Kept as a field, but the hover logic now shows panel_InfoText and only uses this tooltip to
    /// clear its text when no item is under the mouse.
    /// </summary>
    readonly System.Windows.Forms.ToolTip _toolTip = new System.Windows.Forms.ToolTip();
    /// <summary>
    /// Replaced on every hover so that only the most recent project-info extraction can reach the
    /// info panel; the previous source is cancelled and disposed first.
    /// </summary>
    private CancellationTokenSource _cancellationSource = new CancellationTokenSource();

    /// <summary>
    /// Pixel height of one text line, used by FitControlToRow to count wrapped lines; it stays 20
    /// until SetColours measures the path label's font.
    /// </summary>
    private int FONT_HEIGHT = 20;
    private readonly QuareTix.Common.Logger.IAlsavexLogger _logger;
    /// <summary>
    /// Set true when an item is entered and false on MouseLeave; it is checked after the await so a
    /// lookup that finishes after the mouse has left is dropped.
    /// </summary>
    private bool _mouseInItem;
    #endregion

    #region Constructors
    public ucWelcomePicture(string caption)
      : base(caption)
    {
      _logger = QuareTix.Common.Logger.AlsavexLoggingConfiguration.GetLogger<ucWelcomePicture>();
      // Must run before SetTexts, because SetTexts writes into the controls this call creates.
      InitializeComponent();
      SetTexts();
    }
    #endregion

    #region Methods
    private void SetTexts()
    {
      lbl_Quickguide.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Kurzanleitung;
      lbl_FreeTrainings.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_KostenloseWebinareFuerEinsteiger;
      btnRegisterNow.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Registrierung;
      lbl_ProductTraining.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Produktschulungen;
      lbl_Einfuh.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_EinfuehrungInDasProgramm;


      lnkNew.Value = BravoMex.Infrastructure.Resources.Properties.Resources.RS_NeuesProjekt_Link;
      lnkOpen.Value = BravoMex.Infrastructure.Resources.Properties.Resources.RS_ProjektOeffnen_Link;
      lblProjectPathCaption.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Dateipfad;
      lblProjectTitleCaption.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Projekttitel;
      lblAnschriftCaption.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Anschrift;
      lblInverterCaption.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Anlagenart;
      lblTimeCaption.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_ZuletztBearbeitet;
    }

    private void SetColours()
    {
      pbx_sidebar.BorderStyle = QuareTix.Common.Forms.AlsavexPictureBox.BorderStyles.Tab;
      lnkOpen.LinkAppearance.ForeColor = Color.Black;
      lnkOpen.HotTrackLinkAppearance.ForeColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;
      lnkOpen.VisitedLinkAppearance.ForeColor = Color.Black;
      lnkOpen.UnderlineLinks = UnderlineLink.WhenHotTracked;

      lnkNew.LinkAppearance.ForeColor = Color.Black;
      lnkNew.UnderlineLinks = UnderlineLink.WhenHotTracked;
      lnkNew.HotTrackLinkAppearance.ForeColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;
      lnkNew.VisitedLinkAppearance.ForeColor = Color.Black;

      ultraTree2.ItemSettings.SelectedAppearance.BackColor = ProgramManagement.Gui.Colors.Selection;
      ultraTree2.ItemSettings.HotTrackingAppearance.ForeColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;
      ultraTree2.ItemSettings.ActiveAppearance.ForeColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;

      ultraTree2.ViewSettingsDetails.ColumnHeaderAppearance.BackColor = Color.Transparent;

      btnRegisterNow.Visible = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Lm.IsTestVersion;

      // Measures a single character in the path label's font; for example, a measured height of 13
      // makes two-line labels 26 pixels high in FitControlToRow.
      FONT_HEIGHT = TextRenderer.MeasureText("X", lblProjectPath.Font).Height;
    }

    public override void LoadPage()
    {
      base.LoadPage();
      // Runs before ResetStuff so that FONT_HEIGHT and the list appearances are in place before
      // the list and info panel are filled.
      SetColours();

      //Grid mit den Projektnamen füllen und selektieren
      ResetStuff();
    }

    public override void CustomPartialLoadPage()
    {
      // The page is hidden while the list is cleared and refilled, then shown again.
      Visible = false;
      ProjektListeEinlesen();
      Visible = true;
    }

    /// <summary>
    /// Ziel: Projektnamen aus .lnk Datei in der Verknüpfung zur Eingabedatei im RecentDocked - Ordner holen
    /// </summary>     
    private string GetProjektname(string path)
    {
      // Every failure, including the exception thrown just below for a non-.lnk path, ends in the
      // catch and yields an empty string, which the caller treats as "not a project".
      try
      {
        if (Path.GetExtension(path).ToLower() != ".lnk")
        {
          throw new Exception("Falscher Einsprungspunkt");
        }
        // Strips a RecentDocked segment and lowercases the path. Only shortcuts whose remaining
        // path still has an extension and lies under a "\recent\" folder are parsed.
        string strLinkFile = path.Replace(@"\RecentDocked\", "").ToLower();
        if (Path.GetExtension(strLinkFile) == "" || !strLinkFile.Contains(@"\recent\"))
        {
          return ("");
        }
        FileStream fs = File.Open(path, FileMode.Open, FileAccess.Read);
        // Disposing the BinaryReader also closes the FileStream it wraps.
        using (BinaryReader br = new BinaryReader(fs))
        {
          fs.Seek(0x14, SeekOrigin.Begin);
          // If the lowest bit of the 32-bit word at 0x14 is set, a 16-bit length is read at 0x4C
          // and that many bytes are skipped before the next block starts.
          if ((br.ReadUInt32() & 1) == 1)
          {
            fs.Seek(0x4C, SeekOrigin.Begin);
            uint skip = br.ReadUInt16();
            fs.Seek(skip, SeekOrigin.Current);
          }
          long startIDlist = fs.Position;
          uint sizeIDlist = br.ReadUInt32();
          fs.Seek(0xC, SeekOrigin.Current);
          uint sizeextra = br.ReadUInt32();
          fs.Seek(startIDlist + sizeextra, SeekOrigin.Begin);
          // The path text runs from the jump target to two bytes before the end of the block.
          // Worked example: startIDlist 100, sizeIDlist 300, sizeextra 28 gives position 128 and
          // 300 + 100 - 128 - 2 = 270 bytes.
          long numChars = sizeIDlist + startIDlist - fs.Position - 2;
          byte[] bsFilePath = br.ReadBytes((int)numChars);
          string sFilePath = System.Text.Encoding.Default.GetString(bsFilePath, 0, bsFilePath.Length);

          int length = sFilePath.IndexOf("\0");
          if (length > -1)
          {
            // When a NUL is present, the text up to the first NUL is joined with the text after
            // the next NUL that follows the backslash found two characters past it. Everything
            // between is dropped.
            int offset = sFilePath.IndexOf(@"\", length + 2) + 2;
            offset = sFilePath.IndexOf('\0', offset) + 1;
            string front = sFilePath.Substring(0, length);
            string back = sFilePath.Substring(offset);
            return front + back;
          }
          else
          {
            return sFilePath;
          }
        }
      }
      catch
      {
        return "";
      }
    }

    private void ProjektListeEinlesen()
    {
      //Grid einlesen.
      ultraTree2.Items.Clear();

      // Recent-folder shortcuts whose target already appears in the recent projects list are
      // excluded here, so no file shows in both groups.
      List<string> projectsList = GetProjektListeRecentDir(ProgramManagement.Ini.RecentProjects);
      List<FileInfo> projectsListNotFromRecentDockedDir = new List<FileInfo>();

      try
      {
        // Keeps at most five targets accessed within the last 24 hours, newest first. A missing
        // file reports a far-past access time and falls out here. Any failure is logged and leaves
        // the group empty.
        projectsListNotFromRecentDockedDir = projectsList.Select(x => new FileInfo(x)).Where(x => x.LastAccessTime >= DateTime.Now.AddDays(-1)).OrderByDescending(x => x.LastAccessTime).Take(5).ToList();
      }
      catch (Exception ex)
      {
        _logger.Error($"{MethodBase.GetCurrentMethod()}", ex);
      }

      // Fall: Es gibt Projekteinträge im .lnk Ordner
      if (projectsListNotFromRecentDockedDir.Count > 0)
      {
        var treeGroupHead = new Infragistics.Win.UltraWinListView.UltraListViewGroup();
        treeGroupHead.HeaderVisible = true;
        treeGroupHead.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Schnellzugriff;
        treeGroupHead.Visible = true;
        treeGroupHead.Appearance.ForeColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;
        ultraTree2.Groups.Add(treeGroupHead);

        foreach (FileInfo item in projectsListNotFromRecentDockedDir)
        {
          string path = item.FullName;
          // Re-checks existence and the project extension, because the shortcut filter above only
          // checked for the ".dps" ending.
          if (File.Exists(path) && FileFunctions.FileHasProjectFileExtension(path))
          {
            string sProjectName = Path.GetFileNameWithoutExtension(path);
            var NewItem = new Infragistics.Win.UltraWinListView.UltraListViewItem();
            ultraTree2.Items.Add(NewItem);
            NewItem.Group = treeGroupHead;
            NewItem.Value = sProjectName;
            NewItem.Tag = path;
          }
        }
      }

      //letzte Projekte einlesen
      var treeGroup = new Infragistics.Win.UltraWinListView.UltraListViewGroup();
      treeGroup.HeaderVisible = true;
      treeGroup.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_LetzteProjekte;      
      treeGroup.Visible = true;
      treeGroup.Appearance.ForeColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;
      // The recent group gets a 50-pixel top margin only when a quick-access group sits above it;
      // otherwise 5.
      treeGroup.HeaderMargins.Top = projectsListNotFromRecentDockedDir.Count > 0 ? 50 : 5;
      ultraTree2.Groups.Add(treeGroup);

      var treeExampleGroup = new Infragistics.Win.UltraWinListView.UltraListViewGroup();
      treeExampleGroup.HeaderVisible = true;
      treeExampleGroup.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Beispielprojekte;
      treeExampleGroup.Visible = true;
      treeExampleGroup.Appearance.ForeColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;
      treeExampleGroup.HeaderMargins.Top = 50;
      ultraTree2.Groups.Add(treeExampleGroup);

      //letzte Projekte einlesen
      for (int i = ProgramManagement.Ini.RecentProjects.Count - 1; i >= 0; i--)
      {        
        var path = ProgramManagement.Ini.RecentProjects[i];
        if (File.Exists(path))
        {
          string sProjectName = Path.GetFileNameWithoutExtension(path);
          var NewItem = new Infragistics.Win.UltraWinListView.UltraListViewItem();
          ultraTree2.Items.Add(NewItem);
          NewItem.Group = treeGroup;
          NewItem.Value = sProjectName;
          NewItem.Tag = path;
        }
      }

      //Beispielprojekte einlesen
      if (!System.IO.Directory.Exists(ProgramManagement.Paths.ExampleProjectsDir))
      {
        // Without an examples directory the example group keeps its header but gets no items.
        return;
      }
      var VorlagenDateien = Directory.GetFiles(ProgramManagement.Paths.ExampleProjectsDir);
      foreach (var item in VorlagenDateien)
      {
        if (File.Exists(item) && FileFunctions.FileHasProjectFileExtension(item))
        {
          string sProjectName = Path.GetFileNameWithoutExtension(item);
          var NewItem = new Infragistics.Win.UltraWinListView.UltraListViewItem();
          ultraTree2.Items.Add(NewItem);
          NewItem.Group = treeExampleGroup;
          NewItem.Value = sProjectName;
          NewItem.Tag = item;
        }
      }

    }

    /// <summary>
    /// Gets project list from the user's Windows Recent folder and retrieves project file names
    /// </summary>
    /// <param name="projectsLst"></param>
    /// <returns></returns>
    private List<string> GetProjektListeRecentDir(IRecentProjects projectsLst)
    {
      try
      {
        var files = Directory.EnumerateFiles(Environment.GetFolderPath(Environment.SpecialFolder.Recent)).ToList();
        List<string> retList = new List<string>();

        foreach (var file in files)
        {
          // The ".lnk" test is case-sensitive, while the ".dps" test below compares the lowercased
          // target.
          if (file.EndsWith(".lnk"))
          {
            var resString = GetProjektname(file);
            if (resString.ToLower().EndsWith(".dps") && !projectsLst.Contains(resString))
            {
              retList.Add(resString);
            }
          }
        }
        return retList;
      }
      catch (Exception ex)
      {
        _logger.Error($"{MethodBase.GetCurrentMethod()}", ex);
        // Any failure, such as an unreadable Recent folder, is logged and yields an empty list, so
        // the quick-access group is not created.
        return new List<string>();
      }
    }

    private void ResetStuff()
    {
      // The info panel is hidden before the list is rebuilt, so details of an item that no longer
      // exists stay out of view.
      panel_InfoText.Visible = false;

      //Projektpfade einlesen
      ProjektListeEinlesen();
      // Clears the old news before LadeNews writes the converted feed into the same label.
      lbl_News.Value = string.Empty;
      LadeNews();
    }

    private void LadeNews()
    {
      _logger.Info("Start LadeNews()");

      string rssString = RssUrl.Read(ProgramManagement.Paths.RssFeedsWelcomePath, ProgramManagement.Ini.LanguageTag);

      // The program's major version is appended as a query parameter; for major 7 the URL ends in
      // "?version=7".
      rssString = string.Format("{0}?version={1}", rssString, ProgramManagement.AppInfo.Major);

      new RssFeedToHtml(rssString, BravoMex.Infrastructure.Resources.Properties.Resources.rs_Neuigkeiten_PVSOL, lbl_News).ConvertToHtml();
    }

    private void lnkTutorials_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // German keeps the base address; every other language tag appends "/en".
      string languageTag = ProgramManagement.Ini.LanguageTag.Equals("de") ? string.Empty : "/en";
      string url = @"https://www.solar-vendor.example/produkte/pvsol-premium/webinare-pvsol" + languageTag;

      WebFunctions.OpenUrl(url);
    }

    private void lnkQuickguide_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) => new BravoMex.PV.Main.HelpController.HelpController().ShowHelp(QuareTix.PV.Main.ProgramConfiguration.HelpIDs.Default_QuickGuide);

    private void lnkRegisterNow_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      ProgramManagement.Lm.RegisterProgram();
      // Re-reads the license state, so the link disappears once registration turns the program
      // into a full version.
      btnRegisterNow.Visible = ProgramManagement.Lm.IsTestVersion;
    }

    private void PvWelcomePicture_Load(object sender, EventArgs e)
    {
      // Whether the side image file exists decides both the picture box's visibility and how the
      // first layout column is sized below.
      var _ = System.IO.File.Exists(ProgramManagement.Paths.ImageLeftWelcomePagePath);
      ultraTree2.Appearance.BackColor = Color.Transparent;
      ultraPanel1.BackColor = ProgramManagement.Gui.Colors.BackGround;
      ultraPanel1.Appearance.ImageBackground = null;

      pbx_sidebar.Visible = _;

      if (_)
      {
        var bitmap = new Bitmap(ProgramManagement.Paths.ImageLeftWelcomePagePath);
        pbx_sidebar.Image = bitmap;
        pbx_sidebar.Width = bitmap.Width;
        pbx_sidebar.Height = bitmap.Height;
      }
      else
      {
        // Collapses the 280-pixel first column so the remaining columns take the freed width.
        tableLayout.ColumnStyles[0].Width = 0;
      }

      ultraPanel1.Appearance.BorderColor = ProgramManagement.Gui.Colors.BottomPanelsBordersToolBars;

      UpdateStatusPanel();
    }

    private void ultraTree2_ToolTipDisplaying(object sender, Infragistics.Win.UltraWinListView.ToolTipDisplayingEventArgs e)
    {
      // Cancel tool tip as we use our own because standard tool tip may overlap corner
      e.Cancel = true;
    }

    private async void ultraTree2_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
    {
      // Hit-tests the top-left corner of the entered UI element to find the list item under the
      // mouse.
      var item = ultraTree2.ItemFromPoint(new Point(e.Element.Rect.X, e.Element.Rect.Y));

      if (item == null)
      {
        _toolTip.SetToolTip(ultraTree2, string.Empty);
        return;
      }

      // Ignore if no room for display
      if (Width - panel_InfoText.Width - ultraTree2.Width < 50) return;

      try
      {
        _mouseInItem = true;
        panel_InfoText.Visible = false;
        // Layout stays suspended across the await; the finally block resumes it on every path,
        // including the early returns.
        SuspendLayout();

        _cancellationSource.Cancel();
        _cancellationSource.Dispose();
        _cancellationSource = new CancellationTokenSource();
        var cancellationToken = _cancellationSource.Token;

        // Extraction runs off the UI thread. The continuation resumes on the UI thread, where the
        // controls below are updated. A cancellation exception ends up in the catch below and is
        // logged.
        var info = await Task.Run(() => new QuareTix.Common.Zipper().ExtractProjectInfos(item.Tag.ToString(), cancellationToken));
        if (cancellationToken.IsCancellationRequested) return;

        // Workaround: Maus kann die Location inzwischen verändert haben, das funktioniert in Kombination
        // mit den async/await-Schlüsselwörtern nicht, deshalb müssen wir die Prüfung trotz Asynchronität durchführen
        if (!_mouseInItem) return;

        panel_InfoText.Visible = true;

        pbx_topnavbar.Image = info.ProjektAbbildung;
        // The picture row is 200 pixels when the project has its own image and drops to 100 when
        // the system-type image is used instead.
        tableLayoutInfoText.RowStyles[tableLayoutInfoText.GetRow(pbx_topnavbar)].Height = 200;

        lblProjectPath.Text = item.Tag.ToString();
        lblProjectTitle.Text = info.ProjektTitel;
        lblAnschrift.Text = info.Anschrift;

        var tempInver = new PVDataAnlagenTyp() { SystemType = info.AnlagenArt };
        var invInfo = new SystemTypeInfoData();
        LoadSystemType.Load(invInfo, tempInver);

        // Any system type whose id contains "PRO" gets the "PRO+ " prefix before its name.
        bool isPro = invInfo.CurrentSystemType.Id.ToString().Contains("PRO");
        lblInverter.Text = (isPro ? "PRO+ " : "") + invInfo.CurrentSystemType.Name;
        if (pbx_topnavbar.Image == null)
        {
          pbx_topnavbar.Image = invInfo.CurrentSystemType.SystemImage;
          tableLayoutInfoText.RowStyles[tableLayoutInfoText.GetRow(pbx_topnavbar)].Height = 100;
        }

        //letzten ändern einlesen
        string sTime = string.Format("{0}    (PVSOL premium {1})", File.GetLastWriteTime(lblProjectPath.Text), info.ProgrammVersion);
        // Example projects show a fixed example label plus the application name and version
        // instead of the file's last-write time and saved version.
        if (item.Tag.ToString().Contains(@"\ExampleProjects\"))
        {
          sTime = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Beispielprojekt + @"  |  " + ProgramManagement.AppInfo.ProgrammNameVersionRelease;
        }
        lblTime.Text = sTime;

        //Groesse aller Controls mit Textinhalt anpassen
        FitControlToRow(tableLayoutInfoText, lblProjectPath, FONT_HEIGHT);
        FitControlToRow(tableLayoutInfoText, lblInverter, FONT_HEIGHT);
        FitControlToRow(tableLayoutInfoText, lblTime, FONT_HEIGHT);
        FitControlToRow(tableLayoutInfoText, lblAnschrift, FONT_HEIGHT);

        //Größe vom Rahmen an Inhalt anpassen
        int iHeightInfoPanel = 0;
        // Sums every row height of the info table. With the design heights 40+20+200+40+40+20 =
        // 360, the panel becomes 380 pixels high.
        for (int i = 0; i < tableLayoutInfoText.RowStyles.Count; i++)
        {
          iHeightInfoPanel += (int)tableLayoutInfoText.RowStyles[i].Height;
        }
        panel_InfoText.Height = iHeightInfoPanel + 20;

        // Places the panel left of the list with a 50-pixel gap, never at a negative x; with
        // design sizes 1092 - 498 - 214 - 50 = 330.
        int x = Math.Max(Width - panel_InfoText.Width - ultraTree2.Width - 50, 0);
        // Aligns the panel 100 pixels below the hovered item but keeps it 50 pixels above the
        // bottom edge. For item Y 40 on a 672-pixel page with a 380-pixel panel: min(140, 242) =
        // 140.
        int y = Math.Min(100 + e.Element.Rect.Y, Height - panel_InfoText.Height - 50);
        panel_InfoText.Location = new Point(x, y);
      }
      catch (Exception ex)
      {
        _logger.Error($"{MethodBase.GetCurrentMethod()}", ex);
      }
      finally
      {
        ResumeLayout();
      }
    }

    /// <summary>
    /// Groesse der Tabellenlayoutinfozeile an Control anpassen
    /// </summary>
    private void FitControlToRow(TableLayoutPanel tableLayout, Label lbl, int height)
    {
      //Zelle mit Max-Höhe einlesen
      int rowId = tableLayout.GetRow(lbl);
      // The row is opened to 100 pixels before the label's height is read, and then replaced with
      // the result below.
      tableLayout.RowStyles[rowId].Height = 100;
      int rowHeight = lbl.Height / height; //(title ist 2 zeilig, sonst ist wrap anders)
      // Each counted line gets 20 pixels whatever FONT_HEIGHT is. Example: a 26-pixel label with
      // FONT_HEIGHT 13 gives 2 lines and a 40-pixel row. A label shorter than one line gives 0 and
      // collapses the row.
      tableLayout.RowStyles[rowId].Height = rowHeight * 20;
    }

    private void TreeGroup_Click(object sender, EventArgs e)
    {
      if (ultraTree2.SelectedItems.First != null)//da auch die Sortierparameter rüberkommen
      {
        // The clicked item's Tag holds the full project path set when the list was filled.
        string strDateiname = ultraTree2.SelectedItems.Last.Tag.ToString();
        // Selection is cleared before opening; when no presenter is attached, the click does
        // nothing further.
        ultraTree2.SelectedItems.Clear();
        iMainPresenter?.OpenProject(strDateiname);
      }
    }

    private void panel_ProjektList_MouseClick(object sender, MouseEventArgs e)
    {
      // Also wired to lnkNew's MouseClick, so that link starts a new project as well.
      iMainPresenter?.NeuesProjekt();
    }

    private void lnkOpen_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
    {
      iMainPresenter?.OpenProject();
    }

    private void lnkImpressum_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // Only German maps to "de"; every other language tag maps to "en".
      string languageTag = ProgramManagement.Ini.LanguageTag.Equals("de") ? "de" : "en";
      string strFilename = "https://www.solar-vendor.example/privacy-policy/" + languageTag;

      WebFunctions.OpenUrl(strFilename);
    }

    private void ultraTree2_MouseLeave(object sender, EventArgs e)
    {
      panel_InfoText.Visible = false;
      pbx_topnavbar.Image = null;
      // Clearing the flag makes any hover lookup still running discard its result when it
      // completes.
      _mouseInItem = false;
    }
    #endregion

    #region Designer
    private System.ComponentModel.IContainer components;
    private TableLayoutPanel tableLayoutMain;
    private LinkLabel lbl_FreeTrainings;
    private LinkLabel lbl_Quickguide;
    private Infragistics.Win.Misc.UltraPanel ultraPanel1;
    private TableLayoutPanel tableLayoutContent;
    private TableLayoutPanel tableLayout;
    private Infragistics.Win.UltraWinListView.UltraListView ultraTree2;
    private ImageList imageList1;
    private Panel panel_NewOpen;
    private PictureBox pbx_Open;
    private PictureBox pbx_New;
    private UltraFormattedLinkLabel lnkNew;
    private UltraFormattedLinkLabel lnkOpen;
    private Label lbl_Einfuh;
    private LinkLabel lbl_ProductTraining;
    private Panel panel_Sidebar;
    private LinkLabel btnRegisterNow;
    private QuareTix.Common.Forms.AlsavexPictureBox pbx_sidebar;
    private UltraFormattedLinkLabel lbl_News;
    private Panel panel_ProjektList;
    private Panel panel_News;
    private PictureBox pbx_topnavbar;
    private TableLayoutPanel tableLayoutInfoText;
    private Label lblProjectTitleCaption;
    private Label lblProjectTitle;
    private Label lblAnschriftCaption;
    private Label lblAnschrift;
    private Label lblInverterCaption;
    private Label lblInverter;
    private Panel panel_InfoText;
    private Label lblProjectPathCaption;
    private Label lblProjectPath;
    private Label lblTimeCaption;
    private Label lblTime;

    protected override void Dispose(bool disposing)
    {
      // Only the designer container is disposed here; the tooltip and cancellation source fields
      // are not part of it.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The three design-time items and the "Gruppe" group only fill the designer view;
    /// ProjektListeEinlesen clears the items at runtime and adds its own groups. Caption texts set
    /// here are overwritten by SetTexts. Event wiring: lbl_ProductTraining's click goes to
    /// lnkImpressum_LinkClicked, lnkNew uses MouseClick, and the list's MouseEnterElement, Click
    /// and MouseLeave drive the info panel and opening.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(ucWelcomePicture));
      var appearanceLnkOpen = new Infragistics.Win.Appearance();
      var appearanceLnkNew = new Infragistics.Win.Appearance();
      var listViewGroup1 = new Infragistics.Win.UltraWinListView.UltraListViewGroup();
      var appearanceGroup1 = new Infragistics.Win.Appearance();
      var listViewItem1 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Projekt1", null, null);
      var appearanceItem1 = new Infragistics.Win.Appearance();
      var listViewItem2 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Projekt2", null, null);
      var appearanceItem2 = new Infragistics.Win.Appearance();
      var listViewItem3 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Projekt3", null, null);
      var appearanceItem3 = new Infragistics.Win.Appearance();
      var appearanceActive = new Infragistics.Win.Appearance();
      var appearanceHotTracking = new Infragistics.Win.Appearance();
      var appearanceNews = new Infragistics.Win.Appearance();
      imageList1 = new ImageList(components);
      tableLayoutMain = new TableLayoutPanel();
      tableLayoutContent = new TableLayoutPanel();
      ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
      tableLayout = new TableLayoutPanel();
      panel_NewOpen = new Panel();
      lnkOpen = new UltraFormattedLinkLabel();
      pbx_Open = new PictureBox();
      lnkNew = new UltraFormattedLinkLabel();
      pbx_New = new PictureBox();
      panel_ProjektList = new Panel();
      ultraTree2 = new Infragistics.Win.UltraWinListView.UltraListView();
      panel_Sidebar = new Panel();
      btnRegisterNow = new LinkLabel();
      pbx_sidebar = new QuareTix.Common.Forms.AlsavexPictureBox();
      lbl_Einfuh = new Label();
      lbl_FreeTrainings = new LinkLabel();
      lbl_ProductTraining = new LinkLabel();
      lbl_Quickguide = new LinkLabel();
      panel_News = new Panel();
      lbl_News = new UltraFormattedLinkLabel();
      pbx_topnavbar = new PictureBox();
      panel_InfoText = new Panel();
      tableLayoutInfoText = new TableLayoutPanel();
      lblProjectTitleCaption = new Label();
      lblProjectTitle = new Label();
      lblAnschriftCaption = new Label();
      lblAnschrift = new Label();
      lblInverterCaption = new Label();
      lblInverter = new Label();
      lblProjectPathCaption = new Label();
      lblProjectPath = new Label();
      lblTimeCaption = new Label();
      lblTime = new Label();
      tableLayoutMain.SuspendLayout();
      tableLayoutContent.SuspendLayout();
      ultraPanel1.ClientArea.SuspendLayout();
      ultraPanel1.SuspendLayout();
      tableLayout.SuspendLayout();
      panel_NewOpen.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)pbx_Open).BeginInit();
      ((System.ComponentModel.ISupportInitialize)pbx_New).BeginInit();
      panel_ProjektList.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)ultraTree2).BeginInit();
      panel_Sidebar.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)pbx_sidebar).BeginInit();
      panel_News.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)pbx_topnavbar).BeginInit();
      panel_InfoText.SuspendLayout();
      tableLayoutInfoText.SuspendLayout();
      SuspendLayout();
      // 
      // imageList1
      // 
      imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
      imageList1.TransparentColor = Color.Transparent;
      imageList1.Images.SetKeyName(0, "projekt_oeffnen");
      // 
      // tableLayoutMain
      // 
      tableLayoutMain.BackColor = Color.Transparent;
      tableLayoutMain.ColumnCount = 1;
      tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      tableLayoutMain.Controls.Add(tableLayoutContent, 0, 2);
      tableLayoutMain.Dock = DockStyle.Fill;
      tableLayoutMain.Location = new Point(0, 0);
      tableLayoutMain.Name = "tableLayoutMain";
      tableLayoutMain.RowCount = 4;
      tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
      tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
      tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
      tableLayoutMain.Size = new Size(1092, 672);
      tableLayoutMain.TabIndex = 0;
      // 
      // tableLayoutContent
      // 
      tableLayoutContent.ColumnCount = 3;
      tableLayoutContent.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
      tableLayoutContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      tableLayoutContent.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
      tableLayoutContent.Controls.Add(ultraPanel1, 1, 0);
      tableLayoutContent.Dock = DockStyle.Fill;
      tableLayoutContent.Location = new Point(3, 48);
      tableLayoutContent.Margin = new Padding(3, 4, 3, 3);
      tableLayoutContent.Name = "tableLayoutContent";
      tableLayoutContent.RowCount = 1;
      tableLayoutContent.RowStyles.Add(new RowStyle(SizeType.Percent, 100.1F));
      tableLayoutContent.Size = new Size(1086, 611);
      tableLayoutContent.TabIndex = 0;
      // 
      // ultraPanel1
      // 
      ultraPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      ultraPanel1.BorderStyle = UIElementBorderStyle.Rounded4;
      ultraPanel1.ClientArea.Controls.Add(tableLayout);
      ultraPanel1.Location = new Point(10, 0);
      ultraPanel1.Margin = new Padding(0);
      ultraPanel1.Name = "ultraPanel1";
      ultraPanel1.Size = new Size(1066, 611);
      ultraPanel1.TabIndex = 0;
      // 
      // tableLayout
      // 
      tableLayout.ColumnCount = 5;
      tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 280F));
      tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
      tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
      tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
      tableLayout.Controls.Add(panel_NewOpen, 4, 0);
      tableLayout.Controls.Add(panel_ProjektList, 4, 2);
      tableLayout.Controls.Add(panel_Sidebar, 0, 0);
      tableLayout.Controls.Add(lbl_Einfuh, 2, 0);
      tableLayout.Controls.Add(lbl_FreeTrainings, 2, 1);
      tableLayout.Controls.Add(lbl_ProductTraining, 2, 2);
      tableLayout.Controls.Add(lbl_Quickguide, 2, 3);
      tableLayout.Controls.Add(panel_News, 2, 5);
      tableLayout.Dock = DockStyle.Fill;
      tableLayout.Location = new Point(0, 0);
      tableLayout.Margin = new Padding(0);
      tableLayout.Name = "tableLayout";
      tableLayout.RowCount = 7;
      tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
      tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 15F));
      tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
      tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 15F));
      tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
      tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 300F));
      tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
      tableLayout.Size = new Size(1062, 607);
      tableLayout.TabIndex = 0;
      // 
      // panel_NewOpen
      // 
      panel_NewOpen.Controls.Add(lnkOpen);
      panel_NewOpen.Controls.Add(pbx_Open);
      panel_NewOpen.Controls.Add(lnkNew);
      panel_NewOpen.Controls.Add(pbx_New);
      panel_NewOpen.Dock = DockStyle.Fill;
      panel_NewOpen.Location = new Point(845, 3);
      panel_NewOpen.Name = "panel_NewOpen";
      tableLayout.SetRowSpan(panel_NewOpen, 2);
      panel_NewOpen.Size = new Size(214, 47);
      panel_NewOpen.TabIndex = 15;
      // 
      // lnkOpen
      // 
      appearanceLnkOpen.Cursor = Cursors.Hand;
      appearanceLnkOpen.FontData.BoldAsString = "False";
      appearanceLnkOpen.FontData.ItalicAsString = "False";
      appearanceLnkOpen.FontData.Name = "Microsoft Sans Serif";
      appearanceLnkOpen.FontData.SizeInPoints = 8.25F;
      appearanceLnkOpen.FontData.StrikeoutAsString = "False";
      appearanceLnkOpen.FontData.UnderlineAsString = "False";
      lnkOpen.Appearance = appearanceLnkOpen;
      lnkOpen.ImeMode = ImeMode.NoControl;
      lnkOpen.Location = new Point(20, 29);
      lnkOpen.Name = "lnkOpen";
      lnkOpen.Size = new Size(130, 15);
      lnkOpen.TabIndex = 4;
      lnkOpen.TabStop = true;
      lnkOpen.Value = "lnkOpen";
      lnkOpen.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(lnkOpen_LinkClicked);
      // 
      // pbx_Open
      // 
      pbx_Open.Image = Images.projekt_oeffnen;
      pbx_Open.ImeMode = ImeMode.NoControl;
      pbx_Open.Location = new Point(0, 22);
      pbx_Open.Name = "pbx_Open";
      pbx_Open.Size = new Size(19, 22);
      pbx_Open.SizeMode = PictureBoxSizeMode.CenterImage;
      pbx_Open.TabIndex = 3;
      pbx_Open.TabStop = false;
      // 
      // lnkNew
      // 
      appearanceLnkNew.Cursor = Cursors.Hand;
      appearanceLnkNew.FontData.BoldAsString = "False";
      appearanceLnkNew.FontData.ItalicAsString = "False";
      appearanceLnkNew.FontData.Name = "Microsoft Sans Serif";
      appearanceLnkNew.FontData.SizeInPoints = 8.25F;
      appearanceLnkNew.FontData.StrikeoutAsString = "False";
      appearanceLnkNew.FontData.UnderlineAsString = "False";
      lnkNew.Appearance = appearanceLnkNew;
      lnkNew.ImeMode = ImeMode.NoControl;
      lnkNew.Location = new Point(20, 7);
      lnkNew.Name = "lnkNew";
      lnkNew.Size = new Size(130, 15);
      lnkNew.TabIndex = 1;
      lnkNew.TabStop = true;
      lnkNew.Value = "lnkNew";
      lnkNew.MouseClick += new MouseEventHandler(panel_ProjektList_MouseClick);
      // 
      // pbx_New
      // 
      pbx_New.Image = Images.neu;
      pbx_New.ImeMode = ImeMode.NoControl;
      pbx_New.Location = new Point(0, 0);
      pbx_New.Name = "pbx_New";
      pbx_New.Size = new Size(19, 22);
      pbx_New.SizeMode = PictureBoxSizeMode.CenterImage;
      pbx_New.TabIndex = 2;
      pbx_New.TabStop = false;
      // 
      // panel_ProjektList
      // 
      panel_ProjektList.AutoScroll = true;
      panel_ProjektList.Controls.Add(ultraTree2);
      panel_ProjektList.Dock = DockStyle.Fill;
      panel_ProjektList.Location = new Point(845, 56);
      panel_ProjektList.Name = "panel_ProjektList";
      tableLayout.SetRowSpan(panel_ProjektList, 5);
      panel_ProjektList.Size = new Size(214, 548);
      panel_ProjektList.TabIndex = 1;
      // 
      // ultraTree2
      // 
      ultraTree2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
      ultraTree2.BorderStyle = UIElementBorderStyle.None;
      ultraTree2.GroupHeadersVisible = DefaultableBoolean.True;
      appearanceGroup1.BackColor = Color.FromArgb(255, 224, 192);
      appearanceGroup1.BorderColor = Color.FromArgb(192, 255, 192);
      appearanceGroup1.ForeColor = Color.Red;
      listViewGroup1.Appearance = appearanceGroup1;
      listViewGroup1.HeaderMargins.Top = 10;
      listViewGroup1.Text = "Gruppe";
      ultraTree2.Groups.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewGroup[] { listViewGroup1 });
      appearanceItem1.Image = Images.projekt_oeffnen;
      listViewItem1.Appearance = appearanceItem1;
      listViewItem1.Key = "Projekt1";
      appearanceItem2.Image = Images.projekt_oeffnen;
      listViewItem2.Appearance = appearanceItem2;
      listViewItem2.Key = "Projekt2";
      appearanceItem3.Image = Images.projekt_oeffnen;
      listViewItem3.Appearance = appearanceItem3;
      listViewItem3.Key = "Projekt3";
      ultraTree2.Items.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewItem[] { listViewItem1, listViewItem2, listViewItem3 });
      appearanceActive.ForeColor = Color.FromArgb(255, 128, 128);
      ultraTree2.ItemSettings.ActiveAppearance = appearanceActive;
      ultraTree2.ItemSettings.DefaultImage = Images.projekt_oeffnen;
      ultraTree2.ItemSettings.HotTracking = true;
      appearanceHotTracking.Cursor = Cursors.Hand;
      appearanceHotTracking.ForeColor = Color.Red;
      ultraTree2.ItemSettings.HotTrackingAppearance = appearanceHotTracking;
      ultraTree2.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
      ultraTree2.ItemSettings.TipStyle = Infragistics.Win.UltraWinListView.ItemTipStyle.Show;
      ultraTree2.Location = new Point(0, 3);
      ultraTree2.MainColumn.AllowMoving = DefaultableBoolean.False;
      ultraTree2.MainColumn.AllowSizing = DefaultableBoolean.False;
      ultraTree2.MainColumn.AllowSorting = DefaultableBoolean.False;
      ultraTree2.Name = "ultraTree2";
      ultraTree2.Size = new Size(214, 547);
      ultraTree2.TabIndex = 5;
      ultraTree2.Text = "ultraTree2";
      ultraTree2.UseAppStyling = false;
      ultraTree2.UseFlatMode = DefaultableBoolean.True;
      ultraTree2.UseOsThemes = DefaultableBoolean.True;
      ultraTree2.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
      ultraTree2.ViewSettingsDetails.AllowColumnMoving = false;
      ultraTree2.ViewSettingsDetails.AllowColumnSizing = false;
      ultraTree2.ViewSettingsDetails.AllowColumnSorting = false;
      ultraTree2.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
      ultraTree2.ViewSettingsDetails.ColumnHeaderBorderStyle = UIElementBorderStyle.None;
      ultraTree2.ViewSettingsDetails.ColumnsShowSortIndicators = false;
      ultraTree2.ViewSettingsDetails.ImageList = imageList1;
      ultraTree2.ViewSettingsDetails.ImageSize = new Size(16, 16);
      ultraTree2.ViewSettingsDetails.SubItemTipStyle = Infragistics.Win.UltraWinListView.SubItemTipStyle.Show;
      ultraTree2.ViewSettingsIcons.ImageList = imageList1;
      ultraTree2.ViewSettingsIcons.ImageSize = new Size(10, 10);
      ultraTree2.ViewSettingsThumbnails.ImageList = imageList1;
      ultraTree2.ViewSettingsThumbnails.ImageSize = new Size(10, 10);
      ultraTree2.ViewSettingsTiles.ImageList = imageList1;
      ultraTree2.ViewSettingsTiles.ImageSize = new Size(10, 10);
      ultraTree2.ToolTipDisplaying += new Infragistics.Win.UltraWinListView.ToolTipDisplayingEventHandler(ultraTree2_ToolTipDisplaying);
      ultraTree2.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(ultraTree2_MouseEnterElement);
      ultraTree2.Click += new EventHandler(TreeGroup_Click);
      ultraTree2.MouseLeave += new EventHandler(ultraTree2_MouseLeave);
      // 
      // panel_Sidebar
      // 
      panel_Sidebar.Controls.Add(btnRegisterNow);
      panel_Sidebar.Controls.Add(pbx_sidebar);
      panel_Sidebar.Dock = DockStyle.Fill;
      panel_Sidebar.Location = new Point(0, 0);
      panel_Sidebar.Margin = new Padding(0);
      panel_Sidebar.Name = "panel_Sidebar";
      tableLayout.SetRowSpan(panel_Sidebar, 6);
      panel_Sidebar.Size = new Size(280, 438);
      panel_Sidebar.TabIndex = 18;
      // 
      // btnRegisterNow
      // 
      btnRegisterNow.AutoSize = true;
      btnRegisterNow.BackColor = Color.Transparent;
      btnRegisterNow.ImeMode = ImeMode.NoControl;
      btnRegisterNow.Location = new Point(18, 156);
      btnRegisterNow.Name = "btnRegisterNow";
      btnRegisterNow.Size = new Size(69, 13);
      btnRegisterNow.TabIndex = 3;
      btnRegisterNow.TabStop = true;
      btnRegisterNow.Text = "btnRegisterNow";
      btnRegisterNow.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkRegisterNow_LinkClicked);
      // 
      // pbx_sidebar
      // 
      pbx_sidebar.DefaultImage = null;
      pbx_sidebar.Image = (Image)resources.GetObject("pbx_sidebar.Image");
      pbx_sidebar.ImeMode = ImeMode.NoControl;
      pbx_sidebar.Location = new Point(0, 0);
      pbx_sidebar.Margin = new Padding(0);
      pbx_sidebar.Name = "pbx_sidebar";
      pbx_sidebar.Size = new Size(176, 226);
      pbx_sidebar.SizeMode = PictureBoxSizeMode.Zoom;
      pbx_sidebar.TabIndex = 12;
      pbx_sidebar.TabStop = false;
      // 
      // lbl_Einfuh
      // 
      lbl_Einfuh.BackColor = Color.Transparent;
      lbl_Einfuh.Dock = DockStyle.Fill;
      lbl_Einfuh.ImeMode = ImeMode.NoControl;
      lbl_Einfuh.Location = new Point(300, 0);
      lbl_Einfuh.Margin = new Padding(0, 0, 3, 0);
      lbl_Einfuh.Name = "lbl_Einfuh";
      lbl_Einfuh.Size = new Size(519, 38);
      lbl_Einfuh.TabIndex = 16;
      lbl_Einfuh.Text = "lbl_Einfuh";
      lbl_Einfuh.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // lbl_FreeTrainings
      // 
      lbl_FreeTrainings.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      lbl_FreeTrainings.AutoSize = true;
      lbl_FreeTrainings.BackColor = Color.Transparent;
      lbl_FreeTrainings.ImeMode = ImeMode.NoControl;
      lbl_FreeTrainings.Location = new Point(303, 40);
      lbl_FreeTrainings.Name = "lbl_FreeTrainings";
      lbl_FreeTrainings.Size = new Size(172, 13);
      lbl_FreeTrainings.TabIndex = 4;
      lbl_FreeTrainings.TabStop = true;
      lbl_FreeTrainings.Text = "lbl_FreeTrainings";
      lbl_FreeTrainings.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkTutorials_LinkClicked);
      // 
      // lbl_ProductTraining
      // 
      lbl_ProductTraining.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      lbl_ProductTraining.AutoSize = true;
      lbl_ProductTraining.BackColor = Color.Transparent;
      lbl_ProductTraining.ImeMode = ImeMode.NoControl;
      lbl_ProductTraining.Location = new Point(303, 60);
      lbl_ProductTraining.Name = "lbl_ProductTraining";
      lbl_ProductTraining.Size = new Size(99, 13);
      lbl_ProductTraining.TabIndex = 17;
      lbl_ProductTraining.TabStop = true;
      lbl_ProductTraining.Text = "lbl_ProductTraining";
      lbl_ProductTraining.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkImpressum_LinkClicked);
      // 
      // lbl_Quickguide
      // 
      lbl_Quickguide.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      lbl_Quickguide.AutoSize = true;
      lbl_Quickguide.BackColor = Color.Transparent;
      lbl_Quickguide.ImeMode = ImeMode.NoControl;
      lbl_Quickguide.Location = new Point(303, 75);
      lbl_Quickguide.Name = "lbl_Quickguide";
      lbl_Quickguide.Size = new Size(71, 13);
      lbl_Quickguide.TabIndex = 2;
      lbl_Quickguide.TabStop = true;
      lbl_Quickguide.Text = "lbl_Quickguide";
      lbl_Quickguide.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkQuickguide_LinkClicked);
      // 
      // panel_News
      // 
      panel_News.AutoScroll = true;
      panel_News.Controls.Add(lbl_News);
      panel_News.Dock = DockStyle.Fill;
      panel_News.Location = new Point(303, 141);
      panel_News.Name = "panel_News";
      panel_News.Size = new Size(516, 294);
      panel_News.TabIndex = 21;
      // 
      // lbl_News
      // 
      appearanceNews.FontData.BoldAsString = "False";
      appearanceNews.FontData.ItalicAsString = "False";
      appearanceNews.FontData.Name = "Microsoft Sans Serif";
      appearanceNews.FontData.SizeInPoints = 8.25F;
      appearanceNews.FontData.StrikeoutAsString = "False";
      appearanceNews.FontData.UnderlineAsString = "False";
      lbl_News.Appearance = appearanceNews;
      lbl_News.Dock = DockStyle.Fill;
      lbl_News.ImageList = imageList1;
      lbl_News.ImeMode = ImeMode.NoControl;
      lbl_News.Location = new Point(0, 0);
      lbl_News.Name = "lbl_News";
      lbl_News.ScrollBarDisplayStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle.Always;
      lbl_News.Size = new Size(516, 294);
      lbl_News.TabIndex = 20;
      lbl_News.TabStop = true;
      lbl_News.UseFlatMode = DefaultableBoolean.True;
      lbl_News.UseOsThemes = DefaultableBoolean.True;
      lbl_News.Value = resources.GetString("lbl_News.Value");
      // 
      // pbx_topnavbar
      // 
      pbx_topnavbar.Dock = DockStyle.Fill;
      pbx_topnavbar.Location = new Point(153, 63);
      pbx_topnavbar.Name = "pbx_topnavbar";
      pbx_topnavbar.Size = new Size(320, 194);
      pbx_topnavbar.SizeMode = PictureBoxSizeMode.Zoom;
      pbx_topnavbar.TabIndex = 22;
      pbx_topnavbar.TabStop = false;
      // 
      // panel_InfoText
      // 
      panel_InfoText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      panel_InfoText.Controls.Add(tableLayoutInfoText);
      panel_InfoText.Location = new Point(350, 63);
      panel_InfoText.Margin = new Padding(15);
      panel_InfoText.Name = "panel_InfoText";
      panel_InfoText.Padding = new Padding(10);
      panel_InfoText.Size = new Size(498, 397);
      panel_InfoText.TabIndex = 23;
      // 
      // tableLayoutInfoText
      // 
      tableLayoutInfoText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      tableLayoutInfoText.ColumnCount = 2;
      tableLayoutInfoText.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
      tableLayoutInfoText.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      tableLayoutInfoText.Controls.Add(pbx_topnavbar, 1, 2);
      tableLayoutInfoText.Controls.Add(lblProjectTitleCaption, 0, 1);
      tableLayoutInfoText.Controls.Add(lblProjectTitle, 1, 1);
      tableLayoutInfoText.Controls.Add(lblAnschriftCaption, 0, 3);
      tableLayoutInfoText.Controls.Add(lblAnschrift, 1, 3);
      tableLayoutInfoText.Controls.Add(lblInverterCaption, 0, 4);
      tableLayoutInfoText.Controls.Add(lblInverter, 1, 4);
      tableLayoutInfoText.Controls.Add(lblProjectPathCaption, 0, 0);
      tableLayoutInfoText.Controls.Add(lblProjectPath, 1, 0);
      tableLayoutInfoText.Controls.Add(lblTimeCaption, 0, 5);
      tableLayoutInfoText.Controls.Add(lblTime, 1, 5);
      tableLayoutInfoText.Location = new Point(10, 10);
      tableLayoutInfoText.Margin = new Padding(15);
      tableLayoutInfoText.Name = "tableLayoutInfoText";
      tableLayoutInfoText.RowCount = 6;
      tableLayoutInfoText.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
      tableLayoutInfoText.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
      tableLayoutInfoText.RowStyles.Add(new RowStyle(SizeType.Absolute, 200F));
      tableLayoutInfoText.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
      tableLayoutInfoText.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
      tableLayoutInfoText.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
      tableLayoutInfoText.Size = new Size(476, 375);
      tableLayoutInfoText.TabIndex = 0;
      // 
      // lblProjectTitleCaption
      // 
      lblProjectTitleCaption.Anchor = AnchorStyles.Left;
      lblProjectTitleCaption.AutoSize = true;
      lblProjectTitleCaption.Location = new Point(3, 43);
      lblProjectTitleCaption.Name = "lblProjectTitleCaption";
      lblProjectTitleCaption.Size = new Size(71, 13);
      lblProjectTitleCaption.TabIndex = 23;
      lblProjectTitleCaption.Text = "lblProjectTitleCaption";
      // 
      // lblProjectTitle
      // 
      lblProjectTitle.Anchor = AnchorStyles.Left;
      lblProjectTitle.AutoSize = true;
      lblProjectTitle.ForeColor = SystemColors.ControlDarkDark;
      lblProjectTitle.Location = new Point(153, 43);
      lblProjectTitle.Name = "lblProjectTitle";
      lblProjectTitle.Size = new Size(139, 13);
      lblProjectTitle.TabIndex = 24;
      lblProjectTitle.Text = "lblProjectTitle";
      // 
      // lblAnschriftCaption
      // 
      lblAnschriftCaption.AutoSize = true;
      lblAnschriftCaption.Location = new Point(3, 263);
      lblAnschriftCaption.Margin = new Padding(3, 3, 3, 0);
      lblAnschriftCaption.Name = "lblAnschriftCaption";
      lblAnschriftCaption.Size = new Size(62, 13);
      lblAnschriftCaption.TabIndex = 23;
      lblAnschriftCaption.Text = "lblAnschriftCaption";
      // 
      // lblAnschrift
      // 
      lblAnschrift.AutoSize = true;
      lblAnschrift.ForeColor = SystemColors.ControlDarkDark;
      lblAnschrift.Location = new Point(153, 263);
      lblAnschrift.Margin = new Padding(3, 3, 3, 0);
      lblAnschrift.Name = "lblAnschrift";
      lblAnschrift.Size = new Size(62, 26);
      lblAnschrift.TabIndex = 24;
      lblAnschrift.Text = "lblAnschrift";
      // 
      // lblInverterCaption
      // 
      lblInverterCaption.AutoSize = true;
      lblInverterCaption.Location = new Point(3, 303);
      lblInverterCaption.Margin = new Padding(3, 3, 3, 0);
      lblInverterCaption.Name = "lblInverterCaption";
      lblInverterCaption.Size = new Size(73, 13);
      lblInverterCaption.TabIndex = 23;
      lblInverterCaption.Text = "lblInverterCaption";
      // 
      // lblInverter
      // 
      lblInverter.AutoSize = true;
      lblInverter.ForeColor = SystemColors.ControlDarkDark;
      lblInverter.Location = new Point(153, 303);
      lblInverter.Margin = new Padding(3, 3, 3, 0);
      lblInverter.MaximumSize = new Size(300, 0);
      lblInverter.Name = "lblInverter";
      lblInverter.Size = new Size(216, 13);
      lblInverter.TabIndex = 24;
      lblInverter.Text = "lblInverter";
      // 
      // lblProjectPathCaption
      // 
      lblProjectPathCaption.AutoSize = true;
      lblProjectPathCaption.Location = new Point(3, 3);
      lblProjectPathCaption.Margin = new Padding(3, 3, 3, 0);
      lblProjectPathCaption.Name = "lblProjectPathCaption";
      lblProjectPathCaption.Size = new Size(68, 13);
      lblProjectPathCaption.TabIndex = 23;
      lblProjectPathCaption.Text = "lblProjectPathCaption";
      // 
      // lblProjectPath
      // 
      lblProjectPath.AutoSize = true;
      lblProjectPath.ForeColor = SystemColors.ControlDarkDark;
      lblProjectPath.Location = new Point(153, 3);
      lblProjectPath.Margin = new Padding(3, 3, 3, 0);
      lblProjectPath.MaximumSize = new Size(300, 0);
      lblProjectPath.Name = "lblProjectPath";
      lblProjectPath.Size = new Size(269, 13);
      lblProjectPath.TabIndex = 24;
      lblProjectPath.Text = "lblProjectPath";
      // 
      // lblTimeCaption
      // 
      lblTimeCaption.AutoSize = true;
      lblTimeCaption.Location = new Point(3, 343);
      lblTimeCaption.Margin = new Padding(3, 3, 3, 0);
      lblTimeCaption.Name = "lblTimeCaption";
      lblTimeCaption.Size = new Size(102, 13);
      lblTimeCaption.TabIndex = 23;
      lblTimeCaption.Text = "lblTimeCaption";
      // 
      // lblTime
      // 
      lblTime.AutoSize = true;
      lblTime.ForeColor = SystemColors.ControlDarkDark;
      lblTime.Location = new Point(153, 343);
      lblTime.Margin = new Padding(3, 3, 3, 0);
      lblTime.MaximumSize = new Size(300, 0);
      lblTime.Name = "lblTime";
      lblTime.Size = new Size(269, 13);
      lblTime.TabIndex = 24;
      lblTime.Text = "lblTime";
      // 
      // ucWelcomePicture
      // 
      AutoScaleDimensions = new SizeF(96F, 96F);
      AutoScaleMode = AutoScaleMode.Dpi;
      Controls.Add(panel_InfoText);
      Controls.Add(tableLayoutMain);
      DoubleBuffered = true;
      Margin = new Padding(4);
      Name = "ucWelcomePicture";
      Size = new Size(1092, 672);
      Tag = "Welcome";
      Load += new EventHandler(PvWelcomePicture_Load);
      tableLayoutMain.ResumeLayout(false);
      tableLayoutContent.ResumeLayout(false);
      ultraPanel1.ClientArea.ResumeLayout(false);
      ultraPanel1.ResumeLayout(false);
      tableLayout.ResumeLayout(false);
      tableLayout.PerformLayout();
      panel_NewOpen.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)pbx_Open).EndInit();
      ((System.ComponentModel.ISupportInitialize)pbx_New).EndInit();
      panel_ProjektList.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)ultraTree2).EndInit();
      panel_Sidebar.ResumeLayout(false);
      panel_Sidebar.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)pbx_sidebar).EndInit();
      panel_News.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)pbx_topnavbar).EndInit();
      panel_InfoText.ResumeLayout(false);
      tableLayoutInfoText.ResumeLayout(false);
      tableLayoutInfoText.PerformLayout();
      ResumeLayout(false);
    }
    #endregion
  }
}
