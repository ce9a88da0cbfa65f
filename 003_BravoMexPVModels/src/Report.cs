/*
 * Groups screenshots by title. Each ScreenShotsPerTitle holds one title and its own list of
 * ScreenShot entries, each entry being a description and a file path. ScreenShotsPerTitleList
 * finds a group by its title.
 */
#region

using System.Collections.Generic;

#endregion

namespace BravoMex.PV.Models
{
    public class ScreenShot
    {
        #region Public Fields

        public string Description;
        public string FilePath;

        #endregion
    }

    public class ScreenShotsPerTitle
    {
        #region Public Fields

        public string Title;

        /// <summary>
        /// Initialised here, so a new group starts with an empty list instead of null.
        /// </summary>
        public List<ScreenShot> ScreenShots = new List<ScreenShot>();

        #endregion
    }

    public class ScreenShotsPerTitleList : List<ScreenShotsPerTitle>
    {
        #region Public Methods and Operators

        public ScreenShotsPerTitle ScreenShotsForTitle(string title)
        {
            // Scans the groups in list order with an exact, case-sensitive comparison. If two
            // groups share a title, the first one wins; if no group matches, null is returned.
            foreach (var scrShotsPerTitle in this)
            {
                if (scrShotsPerTitle.Title == title)
                {
                    return scrShotsPerTitle;
                }
            }
            return null;
        }

        #endregion
    }
}
