/*
 * Three plain data holders, each pairing a path with one payload: a file name, a status
 * dictionary, or a project model; the fields start null until assigned.
 */
using System.Collections.Generic;
using BravoMex.PV.Models;
using BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.Desktop.WinForms
{
    using ProjectModel = BravoMex.PV.Models.ProjectModel;
    public class Projektdatei
    {
        public Projektdatei()
        {
        }

        public string Dateiname;

        public string Pfad;
    }

    public class StatusObjectAndPath
    {
        public StatusObjectAndPath()
        {
        }

        public Dictionary<string, List<IRow>> Status;

        public string Pfad;
    }

    public class ResultsAndPath
    {
        public ResultsAndPath()
        {
        }

        /// <summary>
        /// The alias above binds this type to BravoMex.PV.Models.ProjectModel, not to a same-named
        /// type from another imported namespace.
        /// </summary>
        public ProjectModel ProjectModel;

        public string Pfad;
    }
}
