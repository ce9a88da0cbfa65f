/*
 * Rewrites a TextBlock's text when its binding updates. Each [...] segment becomes an inline
 * element, such as a help link, a release-notes link, an options-dialog link or an italic note,
 * and the text between segments stays as plain runs. The segment content has the form
 * "Type:X,Inhalt:Y". The type picks the element and the lowercased parameter picks its target.
 * Each link stores its target on itself, in TargetName or CommandParameter, and the matching
 * static click handler reads it back from the clicked Hyperlink. Unknown types or parameters
 * throw, which stops the rewrite partway.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using QuareTix.Common.Forms;
using QuareTix.PV.Main.ProgramConfiguration;
using BravoMex.PV.Main._oldStructure;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.Infrastructure.Common.GUI.Helper;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Desktop.WPF2D.Helper
{
    public static class TextPlaceholderHelper
    {
        private static Regex _regex;


        /// <summary>
        /// The pattern is non-greedy, so "[a] x [b]" gives two matches, "a" and "b", not one that
        /// spans both.
        /// </summary>
        static TextPlaceholderHelper() => _regex = new Regex(@"\[(.*?)\]");

        /// <summary>
        /// Meant for a data-transfer event. It throws if the sender is not a TextBlock, or if the
        /// updated property is anything other than Text. Text with no bracket segments is left
        /// alone.
        /// </summary>
        public static void ReplaceFormatPlaceholderInTextBlockText(object sender, DataTransferEventArgs e)
        {
            if (sender is TextBlock textBlock && e.Property.Name == "Text")
            {
                string text = textBlock.Text;
                MatchCollection matches = _regex.Matches(text);
                if (matches.Count == 0)
                    return;

                // Make group containing various text as separate items and hyperlink separately
                textBlock.Inlines.Clear();
                int startIndexLastAdd = 0;
                foreach (Match match in matches)
                {
                    string[] colonSplit;
                    string secondPartOfSplit;
                    Option optionsGroup;
                    TextBlock tb;

                    // This takes the plain text from the end of the previous match up to this
                    // match. For "See [Type:HelpId,Inhalt:Databases] now", it adds "See ", then
                    // the help link, and finally " now" after the loop.
                    string normalText = text.Substring(startIndexLastAdd, match.Index - startIndexLastAdd);
                    startIndexLastAdd = match.Index + match.Length;
                    textBlock.Inlines.Add(normalText);

                    string replaceMatchValue = match.Groups[1].Value;

                    // The content is split on commas; item 0 holds the type and item 1 the
                    // parameter, and any further items are ignored.
                    colonSplit = replaceMatchValue.Split(',');
                    if (colonSplit.Length < 2)
                        throw new ArgumentOutOfRangeException("split must be equal or longer as 2 parts");
                    // The "Type:" and "Inhalt:" prefixes are removed case-sensitively. The type is
                    // lowercased only for the switch, and the parameter is lowercased before it is
                    // compared.
                    string hyperlinkType = colonSplit[0].Replace("Type:", "");
                    string hyperlinkParameter = colonSplit[1].Replace("Inhalt:", "").ToLower();

                    Hyperlink hyperlink = null;
                    switch (hyperlinkType.ToLower())
                    {
                        case "helpid":
                            secondPartOfSplit = "";
                            if (hyperlinkParameter == "databases")
                                secondPartOfSplit = HelpIDs.Databases;
                            if (string.IsNullOrEmpty(secondPartOfSplit))
                                throw new ArgumentOutOfRangeException("Can't find a helpID for parameter:" + hyperlinkParameter + ".");

                            hyperlink = CreateHyperLink(secondPartOfSplit, "  " + Resources.RS_Hilfe);
                            break;
                        case "releasenote":
                            // A link is created only when the parameter is empty. Otherwise the
                            // segment produces nothing and its text is simply dropped.
                            if (hyperlinkParameter == "")
                                hyperlink = CreateHyperLinkWebFile(WebFunctions.GetReleaseNotesUrl(ProgramManagement.AppInfo.IsPremium, ProgramManagement.Ini.LanguageTag), Resources.RS_ReleaseNotes);
                            break;
                        case "option":
                            optionsGroup = null;
                            if (hyperlinkParameter == "datenbanken")
                                optionsGroup = OptionsGroup.Inst.Datenbanken;
                            if (optionsGroup == null)
                                throw new ArgumentOutOfRangeException("Can't find a options group for parameter:" + hyperlinkParameter + ".");

                            hyperlink = CreateHyperLink(optionsGroup, Resources.RS_Programmoptionen);
                            break;
                        case "oldentry":
                            // A nested TextBlock copies the outer font settings and is not
                            // wrapped, so the inserted note matches the surrounding text. When the
                            // parameter does not contain both expected words, an empty TextBlock
                            // is added.
                            tb = new TextBlock();
                            tb.FontFamily = textBlock.FontFamily;
                            tb.FontSize = textBlock.FontSize;
                            tb.FontStyle = textBlock.FontStyle;
                            tb.FontStretch = textBlock.FontStretch;
                            tb.FontWeight = textBlock.FontWeight;
                            tb.VerticalAlignment = VerticalAlignment.Center;
                            tb.TextWrapping = TextWrapping.NoWrap;
                            if (hyperlinkParameter.Contains("datenbanken") && hyperlinkParameter.Contains("uberholen"))
                            { // replace with specific text
                                tb.Inlines.Add(new Run("  " + Resources.RS_Datenbanken + Resources.RS_KeyDef_RowSep + Resources.RS_AlteDatenbankenImportieren + "  ") { FontStyle = FontStyles.Italic });
                            }
                            textBlock.Inlines.Add(tb);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException("hyperlinkType type: " + hyperlinkType + " not found.");
                    }

                    if (hyperlink != null)
                        textBlock.Inlines.Add(hyperlink);
                }

                // Adds any text after the last segment. This is skipped when the text ends with a
                // segment.
                if (startIndexLastAdd != text.Length)
                {
                    string endText = text.Substring(startIndexLastAdd, text.Length - startIndexLastAdd);
                    textBlock.Inlines.Add(endText);
                }

            }
            else
                throw new Exception("sender must be a text field");
        }

        #region Create Hyperlink Helper

        /// <summary>
        /// Stores the help id in TargetName; the click handler reads it back to open help.
        /// </summary>
        private static Hyperlink CreateHyperLink(string helpId, string text)
        {
            Hyperlink hyperlink = new Hyperlink();
            hyperlink.TargetName = helpId;
            hyperlink.Inlines.Add(text);
            hyperlink.Click += Hyperlink_Click;
            return hyperlink;
        }

        private static void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            // Clicks whose original source is not a Hyperlink are ignored.
            Hyperlink hyperlink = e.OriginalSource as Hyperlink;
            if (hyperlink != null)
            {
                BravoMex.PV.Main.HelpController.HelpController helpController = new BravoMex.PV.Main.HelpController.HelpController();
                helpController.ShowHelp(hyperlink.TargetName);
            }
        }

        /// <summary>
        /// Stores the Option in CommandParameter for the options-dialog click handler.
        /// </summary>
        private static Hyperlink CreateHyperLink(Option option, string text)
        {
            Hyperlink hyperlink = new Hyperlink();
            hyperlink.CommandParameter = option;
            hyperlink.Inlines.Add(text);
            hyperlink.Click += Hyperlink_Click_1;
            return hyperlink;
        }

        private static void Hyperlink_Click_1(object sender, RoutedEventArgs e)
        {
            Hyperlink hyperlink = e.OriginalSource as Hyperlink;
            if (hyperlink != null)
            {
                Option option = hyperlink.CommandParameter as Option;
                // Asks the application messenger for the options window view, opened at the stored
                // option. The owner is the active window's handle, or a zero handle if there is
                // none, and the window is shown modally.
                if (option != null)
                    MessengerService.ApplicationMessenger.SendAndGetResponse(new GetViewFromViewProviderMessage<Option>(PublicViewId.OptionsWindow, option, AlsavexWindowHelper.GetActiveWindowOrForm()?.Handle ?? IntPtr.Zero)).ShowDialog();
            }
        }

        /// <summary>
        /// Stores a full URL in TargetName, which is opened as it is when clicked.
        /// </summary>
        private static Hyperlink CreateHyperLinkWebFile(string url, string text)
        {
            Hyperlink hyperlink = new Hyperlink();
            hyperlink.TargetName = url;
            hyperlink.Inlines.Add(text);
            hyperlink.Click += HyperlinkWebFile_Click;
            return hyperlink;
        }

        private static void HyperlinkWebFile_Click(object sender, RoutedEventArgs e)
        {
            Hyperlink hyperlink = e.OriginalSource as Hyperlink;
            if (hyperlink != null)
                WebFunctions.OpenUrl(hyperlink.TargetName);
        }

        private static Hyperlink CreateHyperLinkHttp(string host, string text)
        {
            Hyperlink hyperlink = new Hyperlink();
            hyperlink.TargetName = host;
            hyperlink.Inlines.Add(text);
            hyperlink.Click += Hyperlink_Click_2;
            return hyperlink;
        }

        private static void Hyperlink_Click_2(object sender, RoutedEventArgs e)
        {
            Hyperlink hyperlink = e.OriginalSource as Hyperlink;
            if (hyperlink != null)
                WebFunctions.OpenUrl("http://" + hyperlink.TargetName);
        }

        #endregion

    }
}
