/*
 * Two-column rows, where a Group is itself a Row holding child rows, so groups can nest inside
 * other groups' Content.
 */
namespace QuareTix.PV.Main.WorkflowManager
{
    using System.Collections.Generic;
	using System;
	using BravoMex.PV.Models.OldModels;

    #region Row

    public class Row : IRow
    {
        public Row(string aText1, string aText2)
        {
            this.Text1 = aText1;
            this.Text2 = aText2;
        }

        /// <summary>
        /// Lets Group skip the two-argument constructor and set Text1 and Text2 itself.
        /// </summary>
        protected Row()
        { }

        public string Text1 { get; set; }

        public string Text2 { get; set; }
    }

    #endregion

    #region Group

    public class Group : Row
    {
        public Group(string aText1, string aText2, bool aIsExpanded, Guid aId)
        {
            this.Text1 = aText1;
            this.Text2 = aText2;
            this.IsExpanded = aIsExpanded;
            this.Id = aId;
            // Starts empty rather than null, so callers can add children at once.
            this.Content = new List<Row>();
        }

        public List<Row> Content { get; set; }

        public Guid Id { get; set; }

        public bool IsExpanded { get; set; }
    }
    #endregion

}
