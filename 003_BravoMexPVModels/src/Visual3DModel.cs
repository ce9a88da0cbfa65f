namespace BravoMex.PV.Models
{
    using Newtonsoft.Json;
    using System.IO;
    using System.Drawing;

    /// <summary>
    /// Visual3DModel wird beim Client und Server ab dem Erhalt einer XLS-Datenstruktur genutzt.
    /// Auch die Daten direkt von der 3D Anlage, als auch die Funktionen 
    /// können hier zum Rechenkern hinzugefügt werden.
    /// 
    /// Im Ggs. zur Visual3DModelData, hebt die Klasse Visual3DModel Modelleigenschaften der 1:1 Kommunication per JSON auf.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class Visual3DModel
    {
        [JsonProperty]
        public Visual3DModelData Data;

        public const double MaxDistanceOfNewLocationInHostInKilometers = 5.0;

        public Visual3DModel()
        {
            Data = new Visual3DModelData();
        }

        public void LoadProjScreenShot(string path)
        {
            // Cleared first, so a missing file leaves no screenshot from an earlier project.
            Data.ProjectScreenshot = null;
            if (!File.Exists(path))
            {
                return;
            }

            // The image is copied into a new Bitmap and the first one is disposed, so the file
            // handle is released. Otherwise Bitmap would keep the file locked.
            using (var bitmap = new Bitmap(path))
            {
                Data.ProjectScreenshot = new Bitmap(bitmap);
            }
        }

        public bool HasUnconfiguredModules
        {
            get
            {
                // Any nonzero count, including a negative one, counts as having unconfigured
                // modules.
                return Data.NumberOfUnconfiguredPvModules != 0;
            }
        }

    }
}
