/*
 * Holds the nested helpers of the parameter form. ReportContentTreeNode shows one entry of a
 * report outline in a checkable tree, writes its check state back into the entry's data, prefixes
 * its text with "*" when the state differs from the template default and with "o" when only a
 * descendant differs, and colours chapters by whether they and all their ancestors are checked.
 * The small sealed classes each hold one model, entry or shared state object for predicates over
 * user-id entries. The last one is a callback that either reports an invalid id or adds the
 * confirmed entry to a shared list.
 */
using QuareTix.Common.Forms.Helper;
using Infragistics.Win;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Main.MVVM.Models;

namespace BravoMex.PV.Desktop.WinForms
{
    public partial class FormParameter : Form
    {
        /// <summary>
        /// Bit values: Layout is 1, Content is 4, and HiddenContent is 6, because it includes the
        /// Content bit, so a HiddenContent value also passes a HasFlag(Content) test.
        /// </summary>
        [Flags]
        public enum DifferFlags
        {
            None = 0,
            Layout = 0b1,
            HiddenContent = Content | 0b10,
            Content = 0b100
        }

        /// <summary>
        /// Compares the item's data value as a string with the selected language, so both must use
        /// the same text form.
        /// </summary>
        private bool IsSelectedLanguage(ValueListItem b)
        {
            return b.DataValue.ToString() == languageChoice.SelectedLanguage;
        }

        /// <summary>
        /// Klasse, die eine Berichtsgliederung in einem Knoten darstellt.
        /// </summary>
        private class ReportContentTreeNode : TreeNode
        {
            #region Private Felder

            private readonly bool isChapter;
            private readonly ReportContentItemModel contentItem;
            private readonly Guid templateId;
            /// <summary>
            /// All three colours are static and set once in the static constructor, so every node
            /// shares them.
            /// </summary>
            private static readonly Color contentColor;
            private static readonly Color visibleColor;
            private static readonly Color hiddenColor;

            /// <summary>
            /// Shared by every node: it marks the node whose ApplyChecked started a check change,
            /// so only that node recolours the tree and nested calls do not.
            /// </summary>
            private static ReportContentTreeNode checkOrigin;

            #endregion // Private Felder

            #region Private Eigenschaften

            /// <summary>
            /// Ruft die Berichtsvorlage ab.
            /// </summary>
            /// <returns>
            /// Die Berichtsvorlage.
            /// </returns>
            private IReportDocumentConfig GetTemplate()
            {
                // The template is looked up by the GUID given at construction; DiffersFromDefault
                // calls this twice per evaluation.
                return ProgramManagement.Ini.Report.Templates[templateId];
            }

            #endregion // Private Eigenschaften

            #region Konstruktor

            /// <summary>
            /// Erzeugt eine neue <see cref="ReportContentTreeNode"/>-Instanz.
            /// </summary>
            /// <param name="bIsChapter">
            /// True wenn es sich um ein Kapitel handelt, ansonsten false.
            /// </param>
            /// <param name="contentItem">
            /// Der Eintrag der Berichtsgliederung.
            /// </param>
            /// <param name="guid">
            /// Die GUID der Berichtsvorlage.
            /// </param>
            public ReportContentTreeNode(bool bIsChapter, ReportContentItemModel contentItem, Guid guid)
            {
                isChapter = bIsChapter;
                this.contentItem = contentItem;
                templateId = guid;

                // Takes the initial check state from the model, before the node is added to any
                // tree.
                Checked = contentItem.Data.Checked;
            }

            #endregion // Konstruktor

            #region Öffentliche Methoden

            /// <summary>
            /// Setzt den Text und den Tooltip des TreeNodes.
            /// </summary>
            /// <exception cref="Exception">
            /// Wenn der Knoten keinem Baum zugeordnet ist.
            /// </exception>
            public void UpdateText()
            {
                // A node with neither a parent nor a tree view is detached, and SetNodeText needs
                // the parent chain.
                if (Parent == null && TreeView == null)
                {
                    throw new Exception("ParentTreeNode == null && TreeView == null");
                }

                SetNodeText();

                // Only content entries get a tooltip, and only from a non-empty restriction text;
                // otherwise any existing tooltip stays as it is.
                if (!isChapter)
                {
                    string restrictionText = contentItem.RestrictionText;
                    if (!string.IsNullOrEmpty(restrictionText))
                    {
                        ToolTipText = restrictionText;
                    }
                }
            }

            /// <summary>
            /// Ruft einen Wert ab, ob sich der Markierungsstatus von dem der Vorlage unterscheidet.
            /// </summary>
            /// <returns>
            /// True, wenn der Status von der Vorlage abweicht, ansonsten false.
            /// </returns>
            public bool IsModified()
            {
                return DiffersFromDefault();
            }

            /// <summary>
            /// Ruft einen Wert ab, ob sich der Wert des Contents von dem Default unterscheidet.
            /// </summary>
            private bool DiffersFromDefault()
            {
                // Without a template nothing counts as modified; otherwise the template item with
                // the same id is compared against the current Checked value.
                return GetTemplate() != null && GetTemplate().GetContentItemById(contentItem.Data.Id).Checked != Checked;
            }

            #region Private Methoden

            /// <summary>
            /// Setzt den Text des TreeNodes und alle zur Darstellung
            /// notwendigen Untertexte.
            /// </summary>
            private void SetNodeText()
            {
                string text = contentItem.GuiText;

                if (!isChapter)
                {
                    // Content entries are padded with one space on each side. For example,
                    // modified content "Table" becomes "*  Table ", and an unmodified chapter
                    // "Intro" with a modified child becomes "o Intro".
                    text = $" {text} ";
                }

                if (DiffersFromDefault())
                {
                    text = $"* {text}";
                }
                else if (HasModifiedDescendant())
                {
                    text = $"o {text}";
                }

                ((ReportContentTreeNode)Parent)?.SetNodeText();
                // The parent is recomputed before this node's own text is assigned, walking up to
                // the root so every ancestor's "o" marker reflects this change; the assignment is
                // skipped when the text is already equal.
                if (Text != text)
                {
                    Text = text;
                }
            }

            /// <summary>
            /// Prüft rekursiv, ob ein Unterknoten einen Content enthält, der vom Default abweicht.
            /// </summary>
            private bool HasModifiedDescendant()
            {
                // Depth-first search that stops at the first child or deeper node differing from
                // its default; each child is cast to ReportContentTreeNode, so other node types in
                // the tree would throw.
                if (Nodes.Count > 0)
                {
                    foreach (ReportContentTreeNode node in Nodes)
                    {
                        if (node.DiffersFromDefault())
                        {
                            return true;
                        }
                        else if (node.HasModifiedDescendant())
                        {
                            return true;
                        }
                    }
                }

                return false;
            }

            /// <summary>
            /// Prüft rekursiv, ob ein Unterknoten markiert ist.
            /// </summary>
            private bool HasCheckedDescendant()
            {
                // Same depth-first pattern as HasModifiedDescendant, but it tests the Checked
                // state of any descendant.
                if (Nodes.Count > 0)
                {
                    foreach (ReportContentTreeNode node in Nodes)
                    {
                        if (node.Checked)
                        {
                            return true;
                        }
                        else if (node.HasCheckedDescendant())
                        {
                            return true;
                        }
                    }
                }

                return false;
            }

            /// <summary>
            /// Setzt die Farben der Knoten.
            /// </summary>
            /// <param name="checked">
            /// True, wenn der übergeordnete Knoten markiert ist, ansonsten false.
            /// </param>
            public void UpdateColors(bool @checked)
            {
                // The parameter means all ancestors are checked. Content entries always get
                // contentColor. A chapter is visible only when that flag and its own Checked are
                // both true.
                Color foreColor = ForeColor;
                if (!isChapter)
                {
                    // Content
                    if (foreColor != contentColor)
                    {
                        ForeColor = contentColor;
                    }
                }
                else if (@checked && Checked)
                {
                    // Sichtbarkeit, wenn ich und alle übergeordneten Knoten markiert sind
                    if (foreColor != visibleColor)
                    {
                        ForeColor = visibleColor;
                    }
                }
                else
                {
                    // Unsichtbar, wenn ich oder ein übergeordneter Knoten nicht markiert ist
                    if (foreColor != hiddenColor)
                    {
                        ForeColor = hiddenColor;
                    }
                }

                // set Color for child nodes
                foreach (ReportContentTreeNode node in Nodes)
                {
                    // Passes the combined flag down. For example, if this chapter is unchecked,
                    // every chapter below it gets false and is drawn hidden, whatever its own
                    // state.
                    node.UpdateColors(@checked && Checked);
                }
            }

            /// <summary>
            /// Sets state images recursively for this node and its whole subtree.
            /// </summary>
            public void UpdateStateImages()
            {
                UpdateStateImage();

                // set StateImage for child nodes
                foreach (ReportContentTreeNode node in Nodes)
                {
                    node.UpdateStateImages();
                }
            }

            private void UpdateStateImage()
            {
                // Image index 0 stands for checked and 1 for unchecked.
                StateImageIndex = Checked ? 0 : 1;
            }

            public void ApplyChecked()
            {
                // Writes the node's state back into the model data before the text is recomputed,
                // since the markers compare against it.
                contentItem.Data.Checked = Checked;

                SetNodeText();
                UpdateStateImage();

                // The first node in a chain of check changes claims the origin; nodes changed
                // later in the same chain leave it as is.
                if (checkOrigin == null)
                {
                    checkOrigin = this;
                }

                // Holding Ctrl copies this node's state to its direct children. If ApplyChecked
                // runs for those children during this, checkOrigin still points here, so they skip
                // the recolouring.
                if (Control.ModifierKeys.HasFlag(Keys.Control))
                {
                    foreach (ReportContentTreeNode node in Nodes)
                    {
                        node.Checked = Checked;
                    }
                }

                // Only the origin clears the marker and recolours, once for its whole subtree,
                // after any cascaded changes.
                if (checkOrigin == this)
                {
                    checkOrigin = null;

                    bool @checked = true;
                    // Walks up all ancestors. For example, with a checked grandparent and an
                    // unchecked parent, @checked becomes false, so this subtree is coloured
                    // hidden.
                    for (TreeNode parent = Parent; parent != null; parent = parent.Parent)
                    {
                        if (parent.Checked == false)
                        {
                            @checked = false;
                            break;
                        }
                    }

                    UpdateColors(Checked && @checked);
                }
            }

            public void ResetToTemplate()
            {
                // With no template, flag is null and this node is left unchanged, but its children
                // are still reset below.
                bool? flag = GetTemplate()?.GetContentItemById(contentItem.Data.Id).Checked;
                if (flag.HasValue)
                {
                    // Check-Status ändert
                    if (Checked != flag.Value)
                    {
                        // When the state changes, only Checked is assigned here; any text refresh
                        // then depends on the form's check-change handling.
                        Checked = flag.Value;
                    }
                    else
                    {
                        // The state already matches the template, so only the text is refreshed to
                        // drop a stale marker.
                        SetNodeText();
                    }
                }

                foreach (ReportContentTreeNode node in Nodes)
                {
                    node.ResetToTemplate();
                }
            }

            #endregion // Private Methoden

            #endregion // Öffentliche Methoden

            #region Statische Konstruktoren

            /// <summary>
            /// Statische Initialisierung der <see cref="ReportContentTreeNode"/> Klasse.
            /// </summary>
            static ReportContentTreeNode()
            {
                // contentColor and hiddenColor are the same lightened black, so content entries
                // look like hidden chapters, and only visible chapters are drawn in full black.
                contentColor = ControlPaint.Light(Color.Black, 0.9f);
                visibleColor = Color.Black;
                hiddenColor = ControlPaint.Light(Color.Black, 0.9f);
            }

            #endregion // Statische Konstruktoren
        }

        /// <summary>
        /// Predicate that keeps entries whose id differs from the model's current user id.
        /// </summary>
        private sealed class ModelUserIdFilter
        {
            public DbUserIdEditWindowModel model;

            internal bool IsOtherUserId(DbUserIdEntry item)
            {
                return item.Id != model.DbUserId;
            }
        }

        /// <summary>
        /// Same test as ModelUserIdFilter, holding its own model reference.
        /// </summary>
        private sealed class EditedUserIdFilter
        {
            public DbUserIdEditWindowModel model;

            internal bool IsOtherUserId(DbUserIdEntry item)
            {
                return item.Id != model.DbUserId;
            }
        }

        /// <summary>
        /// Predicate that matches entries with the same id as the captured entry.
        /// </summary>
        private sealed class UserIdEntryMatch
        {
            public DbUserIdEntry entry;

            internal bool IsSameUserId(DbUserIdEntry item)
            {
                return item.Id == entry.Id;
            }
        }

        /// <summary>
        /// Shared by the callbacks: the form used for dialogs and logging, and the list that
        /// collects confirmed entries.
        /// </summary>
        private sealed class UserIdCheckState
        {
            public FormParameter form;

            public List<DbUserIdEntry> entries;
        }

        private sealed class UserIdCheckCallback
        {
            public DbUserIdEntry entry;

            public UserIdCheckState state;

            internal bool IsSameUserId(DbUserIdEntry item)
            {
                return item.Id == entry.Id;
            }

            /// <summary>
            /// When the id does not exist, an error box with the id is shown and nothing is added.
            /// Otherwise the entry is added to the shared list, and an error is logged that the id
            /// was found on the database server but not on the local machine.
            /// </summary>
            internal void OnUserIdChecked(bool bExist)
            {
                if (!bExist)
                {
                    string text = string.Format(Resources.RS_DieBenutzerID_IstUngueltig, entry.Id);

                    AlsavexMessageBox.Show(state.form, text, Resources.RS_Fehler);

                    return;
                }

                state.entries.Add(entry);
                state.form.dialogLogger.Error("Benutzer-ID wurde auf Datenbankserver gefunden, aber nicht auf dem eigenen Rechner: " + entry.Id);
            }
        }
    }
}
