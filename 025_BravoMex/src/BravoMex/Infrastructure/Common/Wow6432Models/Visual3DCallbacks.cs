/*
 * Holds one handler per command the 3D view can send to the program, some with delegate types of
 * their own for commands that carry arguments. A property that is never set stays null.
 */
using System;
using BravoMex.PV.Main.Wow6432;

namespace BravoMex.Infrastructure.Common.Wow6432Models
{
  /// <summary>
  /// The program's answers to the 3D view's commands; the GUI sets them before the view starts.
  /// </summary>
  public class Visual3DCallbacks
  {
    /// <summary>
    /// The only handler that returns text; all the others without arguments return success as a
    /// bool.
    /// </summary>
    public Func<string> OnNew3dProject { get; set; }
    public Func<bool> OnOpenHorizonDialog { get; set; }
    public StartPVSolMapDelegate OnStartPVSolMap { get; set; }
    public Func<bool> OnShowPvModuleDialog { get; set; }
    public Func<bool> OnShowInverterConfiguration { get; set; }
    /// <summary>
    /// Handlers with their own delegate types receive the command's arguments, such as a module's
    /// guid and version.
    /// </summary>
    public CheckPvModuleInDbDelegate OnCheckPvModuleInDb { get; set; }
    public GetWrAnzPhasen OnGetWrAnzPhasen { get; set; }
    public GetWrACNennLeistungDelegate OnGetWrACNennLeistung { get; set; }
    public ShowPlanDelegate OnShowMassPlan { get; set; }
    public ShowPlanDelegate OnShowStrangPlan { get; set; }
    public ShowHelpDelegate OnShow3DHelp { get; set; }
    public Func<bool> OnShowSystemCheck { get; set; }
    public Func<bool> OnProjectSave { get; set; }
    public Func<bool> OnProjectSaveAs { get; set; }
    public Func<bool> OnProjectAutosave { get; set; }
    public Func<bool> OnTakeHorizonScreenShot { get; set; }
    public Func<bool> OnMinimizeHost { get; set; }
    public UnzipFilesDelegate OnUnzipK2BaseFiles { get; set; }
  }
}
