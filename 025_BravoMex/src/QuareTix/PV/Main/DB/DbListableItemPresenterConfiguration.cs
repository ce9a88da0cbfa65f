/*
 * Holds a form caption plus two sets of visible columns: Guid IDs in a flat list, and column names
 * as strings grouped by ProductType.
 */
using System;
using System.Collections.Generic;
using QuareTix.PV.Main.Properties;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;

namespace QuareTix.PV.Main.DB
{
    public class DbListableItemPresenterConfiguration
    {
        #region Constructor
        /// <summary>
        /// Both collections start empty, so callers can add to them without a null check. The
        /// public setters can still replace them.
        /// </summary>
        public DbListableItemPresenterConfiguration()
        {
            this.VisibleColumns = new List<Guid>();
            this.VisibleColumnsForEachProductType = new Dictionary<ProductType, List<String>>();
        }
        #endregion

        #region Properties

        public string FormCaption { get; set; }

        public List<Guid> VisibleColumns { get; set; }

        public Dictionary<ProductType, List<String>> VisibleColumnsForEachProductType { get; set; }
        #endregion
    }
}
