/*
 * Collects general program-management members: recent and example project lists, the roof XML file
 * list, an autosave suffix, a settable ResetIni flag, a closing hook, a lookup from ISO code to
 * country name and a document-existence check.
 */
#region
using System.Collections.Generic;
#endregion

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IProgramManagementGeneral
    {
        bool ResetIni { get; set; }
        IEnumerable<string> ListOfRecentlyLoadedProjects { get; }
        IEnumerable<string> ListOfExampleProjects { get; }
        string TestServerUrl { get; }
        string[] RoofXmlFiles { get; }
        string AutosaveDirSuffix { get; }
        
        void ProgramClosing();
        string CountryNameByIsoCode(string countryIsoCode);

        /// <summary>
        /// The bool carries the pass or fail result and errorString carries the description. As an
        /// out parameter, errorString is assigned on every return, including success.
        /// </summary>
        bool CheckAllDocumentsExists(out string errorString);
    }
}
