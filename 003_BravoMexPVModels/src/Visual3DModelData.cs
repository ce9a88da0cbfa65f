namespace BravoMex.PV.Models
{
    using Newtonsoft.Json;
    using System.Drawing;

    /// <summary>
    /// The data of the 3D planning that the program takes over from the 3D visualisation's project
    /// file: location, module and area counts, shading and cable results, and the screenshots.
    /// </summary>
    public class Visual3DModelData
    {
        public Visual3DModelData()
        {
            Visual3DShadingModel = new Visual3DShadingModel();
            ScreenshotsProjectReport = new ScreenShotsPerTitleList();
            ScreenshotsMultipleHorizons = new ScreenShotsPerTitleList();
            IsShadingMissing = true;
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public string MeteoName { get; set; }

        public int NumberOfPvModulesTotal { get; set; }

        public int NumberOfUnconfiguredPvModules { get; set; }

        public int NumberOfConfiguredModuleAreas { get; set; }

        public bool HasDirectShadingValues { get; set; }

        public bool IsShadingMissing { get; set; }

        public bool IsSimulationSkipped { get; set; }

        public bool HasCompleteCables { get; set; }

        public bool HasMountedSystems { get; set; }

        public double CableLossesAbsolute { get; set; }

        public double CableLossesRelative { get; set; }

        public Visual3DShadingModel Visual3DShadingModel { get; set; }

        /// <summary>
        /// Screenshot of the whole 3D project; loaded from its file, not serialized.
        /// </summary>
        [JsonIgnore]
        public Bitmap ProjectScreenshot { get; set; }

        /// <summary>
        /// File path of the screenshot of each module area, or null when there are none.
        /// </summary>
        public string[] ScreenshotsPerModuleArea { get; set; }

        public ScreenShotsPerTitleList ScreenshotsProjectReport { get; set; }

        public ScreenShotsPerTitleList ScreenshotsMultipleHorizons { get; set; }
    }
}
