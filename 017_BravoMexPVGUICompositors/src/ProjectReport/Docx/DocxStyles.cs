/*
 * Loads the paragraph, character and table styles used for report generation from a Word
 * document's style definitions, and offers static helpers that read a style's font size and
 * paragraph spacing. Init stores the document's style part, picks the table style, then resolves
 * one paragraph style for every ParagraphStyleType member, taking the style id from the
 * StyleIdInDocxAttribute on that member. Each resolved paragraph style that has a linked style
 * also adds that character style. Lookups that find nothing throw, so the template must define
 * every style the enum names. The static helpers take the style part directly and do not depend on
 * Init.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace BravoMex.PV.GUI.Compositors.ProjectReport.Docx
{
    /// <summary>
    /// Docx  ,     <see cref="ParagraphStyleType"/>   <see cref="StyleIdInDocxAttribute"/>  StyleId    <see cref="ParagraphStyles"/>   .
    /// </summary>
    class StyleIdInDocxAttribute : Attribute
    {
        readonly string _styleId;

        /// <summary>
        /// Holds the id exactly as given; emptiness is checked only when StyleIdStringFromStyleType
        /// reads it, not here.
        /// </summary>
        public StyleIdInDocxAttribute(string styleId)
        {
            _styleId = styleId;
        }

        public string StyleId
        {
            get { return _styleId; }
        }
    }

    class DocxStyles
    {
        /// <summary>
        /// Set by Init and read by the instance lookups; stays null until Init runs.
        /// </summary>
        StyleDefinitionsPart _styleDefinitionsPart;

        /// <summary>
        /// The first table style whose alias matches the value in InitTableStyle; null until Init
        /// runs.
        /// </summary>
        public Style tableStyle;
        /// <summary>
        /// Filled in the order Enum.GetValues returns, which is ascending by underlying value, one
        /// entry per enum member.
        /// </summary>
        public List<Style> ParagraphStyles;
        /// <summary>
        /// Gets one entry only for each paragraph style that has a linked style, so its positions
        /// do not line up with ParagraphStyles.
        /// </summary>
        public List<Style> CharacterStyles;

        /// <summary>
        /// Must be called once after construction; a second call would append to both lists again.
        /// </summary>
        public void Init(MainDocumentPart mainDocumentPart)
        {
            _styleDefinitionsPart = mainDocumentPart.StyleDefinitionsPart;

            // Runs before InitStyles, so a missing table style throws before any paragraph style
            // is resolved.
            InitTableStyle();
            InitStyles();
        }

        void InitStyles()
        {
            // Only paragraph-type styles are searched, so a character or table style with the same
            // id is not matched.
            var allStyleChild = _styleDefinitionsPart.Styles.ChildElements
                .Where(child => child is Style)
                .Cast<Style>()
                .Where(style => (string) style.Type == "paragraph")
                .ToList();

            foreach (ParagraphStyleType value in Enum.GetValues(typeof(ParagraphStyleType)))
            {
                ParagraphStyles.Add(InitParagraphStyle(allStyleChild, StyleIdStringFromStyleType(value)));
            }
        }

        /// <summary>
        /// InitParagraphStyle.
        /// </summary>
        /// <param name="allStyleChild"></param>
        /// <param name="styleId"></param>
        /// <returns></returns>
        Style InitParagraphStyle(List<Style> allStyleChild, string styleId)
        {
            // Matches the id exactly and takes the first hit if the style part holds duplicates.
            var paragraphStyle = allStyleChild.FirstOrDefault(s => s.StyleId == styleId);
            if (paragraphStyle == null)
                throw new MissingFieldException(styleId + " not found in DocxStyle");

            // Runs only after the paragraph style is found, so CharacterStyles grows alongside
            // ParagraphStyles.
            InitCharacterStyle(paragraphStyle);
            return paragraphStyle;
        }

        /// <summary>
        /// InitCharacterStyle.        InitParagraphStyle.
        /// </summary>
        /// <param name="paragraphStyle"></param>
        void InitCharacterStyle(Style paragraphStyle)
        {
            var linkedStyle = paragraphStyle.LinkedStyle;
            if (linkedStyle != null)
            {
                // Throws through the overload below when the linked id names no character-type
                // style.
                CharacterStyles.Add(InitCharacterStyle(linkedStyle.Val.Value));
            }
        }

        /// <summary>
        /// InitCharacterStyle
        /// </summary>
        /// <param name="styleId"></param>
        /// <returns></returns>
        Style InitCharacterStyle(string styleId)
        {
            // Rebuilds the character-style list on each call, once per paragraph style that has a
            // link.
            var allStyleChild = _styleDefinitionsPart.Styles.ChildElements
                .Where(child => child is Style)
                .Cast<Style>()
                .Where(style => (string) style.Type == "character")
                .ToList();

            var characterStyle = allStyleChild.FirstOrDefault(s => s.StyleId == styleId);
            if (characterStyle == null)
                throw new MissingFieldException(styleId + " not found in DocxStyle");

            return characterStyle;
        }

        void InitTableStyle()
        {
            //       Project Report.docx.
            var allStyleChild = _styleDefinitionsPart.Styles.ChildElements
                .Where(child => child is Style)
                .Cast<Style>()
                .Where(style => (string) style.Type == "table")
                .ToList();

            // Aliases is optional, so styles without it yield null and never match; the alias is
            // lowercased before comparing.
            var tableStyles = allStyleChild
                .Where(style => style.Aliases?.Val.Value.ToLower() == "- ")
                .ToList();

            // First throws InvalidOperationException when no table style matches, which aborts
            // Init.
            tableStyle = tableStyles.First();
        }

        /// <summary>
        /// The lists are created here rather than in Init, so they exist but are empty before Init
        /// runs.
        /// </summary>
        public DocxStyles()
        {
            ParagraphStyles = new List<Style>();
            CharacterStyles = new List<Style>();
        }

        /// <summary>
        ///   StyleId
        /// </summary>
        /// <param name="style"></param>
        /// <returns></returns>
        public static string StyleIdStringFromStyleType(ParagraphStyleType style)
        {
            // Reads the enum member by name through reflection to reach its attribute; for example
            // a member marked [StyleIdInDocx("X")] yields "X".
            var fi = style.GetType();
            var memInfo = fi.GetMember(fi.GetEnumName(style));

            var attributes = memInfo[0].GetCustomAttributes(typeof(StyleIdInDocxAttribute), false);
            // A member without the attribute throws, so every ParagraphStyleType member needs one
            // for InitStyles to finish.
            if (attributes.Length == 0)
            {
                throw new CustomAttributeFormatException("StyleIdAttribute attribute not set");
            }

            var styleId = ((StyleIdInDocxAttribute) attributes[0]).StyleId;
            if (string.IsNullOrEmpty(styleId))
            {
                throw new CustomAttributeFormatException("StyleIdAttribute attribute is empty");
            }

            return styleId;
        }

        /// <summary>
        ///       (half-point).
        /// </summary>
        /// <param name="styleDefinitionsPart"></param>
        /// <param name="styleId"></param>
        /// <returns></returns>
        public static int FontSizeByStyleId(StyleDefinitionsPart styleDefinitionsPart, string styleId)
        {
            // Value is in half-points, as the docx format stores font size; the fallback 22 means
            // 11 pt.
            int fontSize = 0;
            var fontSizeFind = false;

            // Looks at the style's own run properties only, without following BasedOn, then falls
            // back to the document defaults, then to 22.
            var style = styleDefinitionsPart.Styles.Elements<Style>().FirstOrDefault(s => s.StyleId == styleId);
            var runPropertiesByStyle = style?.GetFirstChild<StyleRunProperties>();
            if (runPropertiesByStyle != null)
            {
                var fontSizeByStyle = runPropertiesByStyle.GetFirstChild<FontSize>();
                if (fontSizeByStyle != null)
                {
                    fontSizeFind = true;
                    // The format stores the size as text; for example a value of "28" returns 28,
                    // that is 14 pt.
                    fontSize = int.Parse(fontSizeByStyle.Val.Value);
                }
            }

            if (!fontSizeFind)
            {
                var docDefaults = styleDefinitionsPart.Styles.GetFirstChild<DocDefaults>();
                var runPropertiesDefault = docDefaults?.RunPropertiesDefault;
                var runPropertiesBaseStyle = runPropertiesDefault?.GetFirstChild<RunPropertiesBaseStyle>();
                var fontSizeDefaults = runPropertiesBaseStyle?.GetFirstChild<FontSize>();
                if (fontSizeDefaults != null)
                {
                    fontSizeFind = true;
                    fontSize = int.Parse(fontSizeDefaults.Val.Value);
                }
            }

            if (!fontSizeFind && !fontSizeFind)
            {
                fontSize = 22;
            }

            return fontSize;
        }

        /// <summary>
        /// Result is in twentieths of a point as stored in the docx. If the style has paragraph
        /// properties but no After value, the lookup follows BasedOn recursively; if the style is
        /// missing or has no paragraph properties, the document defaults are used; otherwise the
        /// result stays 0.
        /// </summary>
        public static void SpacingAfterByStyleId(StyleDefinitionsPart styleDefinitionsPart, string styleId, out int spacingAfter)
        {
            spacingAfter = 0;

            var s = styleDefinitionsPart.Styles.Elements<Style>().FirstOrDefault(s1 => s1.StyleId == styleId);
            var pPrByStyle = s?.GetFirstChild<StyleParagraphProperties>();
            if (pPrByStyle != null)
            {
                var spacingAfterByStyle = pPrByStyle.GetFirstChild<SpacingBetweenLines>();
                if (spacingAfterByStyle?.After == null)
                {
                    //   pPr    - - 
                    var basedOn = s.GetFirstChild<BasedOn>();
                    if (basedOn != null)
                    {
                        // For example a style with an empty spacing element based on a parent
                        // whose After is 200 returns 200; a style with no BasedOn returns 0
                        // without consulting the defaults.
                        SpacingAfterByStyleId(styleDefinitionsPart, basedOn.Val.Value, out spacingAfter);
                    }
                }
                else
                {
                    //   pPr 
                    spacingAfter = int.Parse(spacingAfterByStyle.After);
                }
            }
            else
            {
                // Reached when the id matches no style, so an unknown id still gets the
                // document-wide default.
                var docDefaults = styleDefinitionsPart.Styles.GetFirstChild<DocDefaults>();
                var pPrDefaults = docDefaults?.ParagraphPropertiesDefault;
                var spacingAfterDefaults = pPrDefaults?.ParagraphPropertiesBaseStyle?.GetFirstChild<SpacingBetweenLines>();
                if (spacingAfterDefaults?.After != null)
                {
                    spacingAfter = int.Parse(spacingAfterDefaults.After);
                }
            }
        }

        /// <summary>
        /// Same lookup order as SpacingAfterByStyleId, applied to the Before attribute: own
        /// paragraph properties, then the BasedOn chain, then the document defaults, else 0.
        /// </summary>
        public static void SpacingBeforeByStyleId(StyleDefinitionsPart styleDefinitionsPart, string styleId, out int spacingBefore)
        {
            spacingBefore = 0;

            var s = styleDefinitionsPart.Styles.Elements<Style>().FirstOrDefault(s1 => s1.StyleId == styleId);
            var pPrByStyle = s?.GetFirstChild<StyleParagraphProperties>();
            if (pPrByStyle != null)
            {
                var spacingBeforeByStyle = pPrByStyle.GetFirstChild<SpacingBetweenLines>();
                if (spacingBeforeByStyle?.Before == null)
                {
                    //   pPr    - - 
                    var basedOn = s.GetFirstChild<BasedOn>();
                    if (basedOn != null)
                    {
                        // The recursion stops at a parent without paragraph properties, which then
                        // takes the document default, or at a style with no BasedOn, which leaves
                        // 0.
                        SpacingBeforeByStyleId(styleDefinitionsPart, basedOn.Val.Value, out spacingBefore);
                    }
                }
                else
                {
                    //   pPr 
                    spacingBefore = int.Parse(spacingBeforeByStyle.Before);
                }
            }
            else
            {
                // Used both when the id is unknown and when the style exists but has no paragraph
                // properties at all.
                var docDefaults = styleDefinitionsPart.Styles.GetFirstChild<DocDefaults>();
                var pPrDefaults = docDefaults?.ParagraphPropertiesDefault;
                var spacingBeforeDefaults = pPrDefaults?.ParagraphPropertiesBaseStyle?.GetFirstChild<SpacingBetweenLines>();
                if (spacingBeforeDefaults?.Before != null)
                {
                    spacingBefore = int.Parse(spacingBeforeDefaults.Before);
                }
            }
        }
    }
}
