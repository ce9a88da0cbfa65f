using System;
using BravoMex.PV.Models;
using BravoMex.PV.Main.MVVM.Models;

namespace BravoMex.PV.Desktop.WinForms
{
    public partial class FormParameter
    {
        /// <summary>
        /// The report outline node under the name FormParameter.LimitsAndReport.cs uses; the behaviour is that of
        /// <see cref="ReportContentTreeNode"/>, whose members the calls forward to.
        /// </summary>
        private class ReportDragNode : ReportContentTreeNode
        {
            public ReportDragNode(bool bIsChapter, ReportContentItemModel contentItem, Guid guid)
                : base(bIsChapter, contentItem, guid)
            {
            }

            public void ApplyCheckStateRecursive(bool @checked) => UpdateColors(@checked);

            public void RefreshCheckState() => UpdateStateImages();

            public void CalculateShouldHorizontalLine() => UpdateText();

            public bool HasModifications() => IsModified();

            public void CheckAllChildNodes() => ApplyChecked();

            public void ResetToOriginal() => ResetToTemplate();
        }
    }
}
