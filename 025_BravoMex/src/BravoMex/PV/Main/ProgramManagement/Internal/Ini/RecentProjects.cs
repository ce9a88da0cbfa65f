/*
 * Keeps the list of recently opened project files, ordered oldest to newest, and exposes it as a
 * read-only list. Add saves the settings at once through ProgramManagement.Ini. Load and Save read
 * and write the list as a RecentProjects XML element under a given parent.
 */
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using QuareTix.Common;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    internal class RecentProjects : IRecentProjects, IReadOnlyList<string>
    {
        private readonly List<string> _recentProjectList;

        public RecentProjects()
        {
            _recentProjectList = new List<string>();
        }

        public IEnumerator<string> GetEnumerator()
        {
            return _recentProjectList.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public int Count => _recentProjectList.Count;

        public string this[int index] => _recentProjectList[index];

        public void Add(string filePath)
        {
            AddWithoutSave(filePath);
            ProgramManagement.Ini.Save();
        }

        /// <summary>
        /// Only paths with a project file extension are kept. An existing entry is moved to the
        /// end, so duplicates never occur. Beyond 14 entries the oldest are cut from the front; for
        /// example, 15 entries lose index 0.
        /// </summary>
        private void AddWithoutSave(string path)
        {
            if (!FileFunctions.FileHasProjectFileExtension(path))
            {
                return;
            }

            if (_recentProjectList.Contains(path))
            {
                _recentProjectList.Remove(path);
            }

            _recentProjectList.Add(path);



            if (_recentProjectList.Count > 14)
            {
                _recentProjectList.RemoveRange(0, _recentProjectList.Count - 14);
            }
        }

        public void Load(XElement parent)
        {
            var recentProjects = parent.Element("RecentProjects");
            // A missing element leaves the current list unchanged. When the element is present,
            // the list is rebuilt through the same filter and 14-entry cap as Add, without saving.
            if (recentProjects != null)
            {
                _recentProjectList.Clear();
                foreach (var filePath in recentProjects.Elements("FilePath").SelectMany(data => data.Attributes().Where((attr) => attr.Name == "Name")))
                {
                    AddWithoutSave(filePath.Value);
                }
            }
        }

        public void Save(XElement parent)
        {
            var recentProjects = new XElement("RecentProjects");

            // Only paths whose files still exist are written, so deleted projects drop out on the
            // next load; the in-memory list itself is not changed.
            foreach (var element in _recentProjectList.Where(File.Exists))
            {
                recentProjects.Add(new XElement("FilePath", new XAttribute("Name", element)));
            }

            parent.Add(recentProjects);
        }
    }
}
