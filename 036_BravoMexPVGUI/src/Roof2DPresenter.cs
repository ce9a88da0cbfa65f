/*
 * Passes a module area's roof to an external wrapper through a temporary XML file, either to
 * render a picture or to let the user edit it in a dialog. Both public methods first send the
 * current unit system to the wrapper. They then serialize the roof with the project's climate
 * location to the temp path, and afterwards read back the wrapper's image file or the edited roof.
 */
using QuareTix.Common.Forms.Helper;
using QuareTix.PV.Main;
using QuareTix.PV.Main.ProjectController;
using System;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using BravoMex.Infrastructure.Common.GUI.AlsavexCursors;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;

namespace BravoMex.PV.GUI
{
    internal class Roof2DPresenter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Bitmap GeneratePicture(ModuleAreaModel areaModel)
        {
            try
            {
                setPVsolUnit();

                Roof2DModel.FillAndSerializeRoofAsXml(areaModel, ProjectController.ProjectModel.MeteoModel.Data.ClimateLocationModel, ProgramManagement.Paths.RoofTempPath);

                new PvsolWrapper().RoofPicture(ProgramManagement.Paths.RoofGraficFileName);
                Bitmap b = new Bitmap(ProgramManagement.Paths.RoofGraficFileName);
                // Copies the loaded image so the file-backed bitmap can be disposed, releasing its
                // lock on the image file.
                Bitmap result = new Bitmap(b);
                b?.Dispose();
                return result;
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user and yields null, so callers must handle a
                // missing picture.
                AlsavexMessageBox.Show(ex.Message);
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Roof2D ShowRoofDlg(ModuleAreaModel areaModel)
        {
            setPVsolUnit();

            Cursor.Current = GardazoCursors.WaitCursor;

            Roof2DModel.FillAndSerializeRoofAsXml(areaModel, ProjectController.ProjectModel.MeteoModel.Data.ClimateLocationModel, ProgramManagement.Paths.RoofTempPath);

            // Kept as the result when the dialog is not confirmed.
            Roof2D resultingRoof = areaModel.Data.Roof2DModel.Data;

            try
            {
                bool bOk = new PvsolWrapper().ShowRoofDialog();
                if (bOk)
                {
                    XmlSerializer SerializerObj = new XmlSerializer(typeof(Roof2D));

                    //Stream reader (Deserialization)
                    using (TextReader textReader = new StreamReader(ProgramManagement.Paths.RoofTempPath))
                    {
                        resultingRoof = SerializerObj.Deserialize(textReader) as Roof2D;
                    }
                }
            }
            finally
            {
                // Restores the cursor even if the dialog or deserialization throws.
                Cursor.Current = Cursors.Default;
            }

            return resultingRoof;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void setPVsolUnit()
        {
            // Metric maps to 2; any other unit system maps to 1.
            int unitValue = QuareTix.PV.Main.Units.UnitSystems.CurrentSystem == QuareTix.PV.Main.Units.UnitEnum.Metric ? 2 : 1;
            new PvsolWrapper().SetUnitSystem(unitValue);
        }
    }
}
