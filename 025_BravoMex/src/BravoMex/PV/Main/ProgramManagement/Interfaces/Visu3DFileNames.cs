namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    /// <summary>
    /// Names of the 3D visualisation's files in a project's 3D folder.
    /// </summary>
    public class Visu3DFileNames
    {
        public string Visu3DCacheFile => "Visu3DCache.bin";
        public string CurrentParamsFile => "CurrentParams.xml";
        public string LastNewestParamsFile => "LastNewestParams.xml";
        public string LastParamsFile => "LastParams.xml";
        public string LastWriteTimeCueFile => "LastWriteTimeCue.txt";
    }
}
