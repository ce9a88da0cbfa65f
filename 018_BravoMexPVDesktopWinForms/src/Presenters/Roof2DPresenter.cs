/*
 * Connects a module area's 2D roof data with an external roof component that is reached through
 * PvsolDllController. Both public methods first push the current unit set to the component and
 * then serialize the area's roof as XML to the temp roof path. GeneratePicture then has the
 * component export a bitmap file and loads it. ShowRoofDlg instead opens the component's roof
 * dialog and reads the edited XML back from the same temp path. That temp file is the shared
 * state, so the serialize step must come before each export or dialog call.
 */
using AlsavexCursors = BravoMex.Infrastructure.Common.GUI.AlsavexCursors;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using QuareTix.Common.Forms.Helper;
using BravoMex.PV.Main.ProgramManagement;
using QuareTix.PV.Main.Units;
using static BravoMex.PV.Main.Wow6432.Wow6432;
using BravoMex.Infrastructure.Common.GUI;
using BravoMex.Infrastructure.Common.GUI.Forms;
using BravoMex.Infrastructure.Common.GUI.Helper;
using BravoMex.PV.Models;

namespace BravoMex.PV.Desktop.WinForms.Presenters
{
    using static QuareTix.PV.Main.ProjectController;
    internal class Roof2DPresenter
    {
        public static Bitmap GeneratePicture(ModuleAreaModel areaModel)
        {
            try
            {
                Set2DRoofPhysicalUnits();
                Roof2DModel.FillAndSerializeRoofAsXml(areaModel, ProjectModel.MeteoModel.Data.ClimateLocationModel, ProgramManagement.Paths.RoofTempPath);
                PvsolDllController.Export2dRoofAsBmp(ProgramManagement.Paths.RoofGraficFileName);
                // The loaded bitmap is copied into a new Bitmap and then disposed, so the returned
                // image does not keep the image file locked while the caller still uses it.
                var bitmap = new Bitmap(ProgramManagement.Paths.RoofGraficFileName);
                var imageClone = new Bitmap(bitmap);
                bitmap.Dispose();
                return imageClone;
            }
            catch (Exception exc)
            {
                // Any failure is shown to the user and null is returned, so callers must handle a
                // null image.
                AlsavexMessageBox.Show(exc.Message);
                return null;
            }
        }

        public static Roof2D ShowRoofDlg(ModuleAreaModel areaModel)
        {
            Set2DRoofPhysicalUnits();

            Cursor.Current = AlsavexCursors.GardazoCursors.WaitCursor;

            Roof2DModel.FillAndSerializeRoofAsXml(areaModel, ProjectModel.MeteoModel.Data.ClimateLocationModel, ProgramManagement.Paths.RoofTempPath);

            // Defaults to the area's current roof, which is returned unchanged when the dialog
            // does not report success.
            var roof = areaModel.Data.Roof2DModel.Data;
            try
            {
                using (var frm = new FormUIBackgroundWorkerInvisible())
                {
                    var parameters = new UIBackgroundWorkerSettings(frm);

                    PvsolDllController.SetOwnerOfUpcomingWindowAndBringItToForeGround(frm);

                    // The dialog runs through the background worker with the invisible form as its
                    // owner. The edited XML is read back from the temp path only when the worker
                    // returns true.
                    if (UIBackgroundWorker.DoWork(parameters, () => PvsolDllController.ShowRoofDialog()))
                    {
                        using (TextReader reader = new StreamReader(ProgramManagement.Paths.RoofTempPath))
                        {
                            var xmlSerializer = new XmlSerializer(typeof(Roof2D));

                            roof = xmlSerializer.Deserialize(reader) as Roof2D;
                        }
                    }
                }
            }
            finally
            {
                // Restores the default cursor even if the dialog or the deserialization throws.
                Cursor.Current = Cursors.Default;
            }

            return roof;
        }

        private static void Set2DRoofPhysicalUnits()
        {
            // US metric maps to unit set 2, and every other unit system maps to 1.
            var phys = UnitSystems.CurrentSystem == UnitEnum.USmetric ? 2 : 1;
            PvsolDllController.SetPhysUnitsSet(phys);
        }
    }
}
