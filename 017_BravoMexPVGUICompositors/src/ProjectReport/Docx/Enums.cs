/*
 * Gives the choices used when building a Word report with Open XML: paragraph alignment, paragraph
 * styles, how tables split at header rows, and table templates.
 */
using System.Collections.Generic;

namespace BravoMex.PV.GUI.Compositors.ProjectReport.Docx
{
	public enum ParagraphJustification
	{
        Left,
		Center,
        Right
	}

	/// <summary>
	/// Each member names its style id in the docx through StyleIdInDocx. The id equals the member
	/// name except for FootNote, whose id is Footnote, so a renamed member keeps its id.
	/// </summary>
	public enum ParagraphStyleType
	{
		[StyleIdInDocx("Title")]
		Title,

		[StyleIdInDocx("Normal")]
		Normal,

        [StyleIdInDocx("NoSpacing")]
		NoSpacing,

        [StyleIdInDocx("Heading1")]
		Heading1,

        [StyleIdInDocx("Heading2")]
		Heading2,

        [StyleIdInDocx("Heading3")]
		Heading3,

        [StyleIdInDocx("Heading4")]
		Heading4,

        [StyleIdInDocx("Heading5")]
		Heading5,

		[StyleIdInDocx("ImageCaption")]
		ImageCaption,

		[StyleIdInDocx("TableCaption")]
		TableCaption,

		[StyleIdInDocx("ImageWithCaption")]
		ImageWithCaption,

		[StyleIdInDocx("ImageWithoutCaption")]
		ImageWithoutCaption,

		[StyleIdInDocx("Footnote")]
		FootNote,
	}

	/// <summary>
	/// Chooses whether a table is split into sub-tables at its header rows. When it is split, a
	/// header row either becomes the sub-table caption or stays as a data row.
	/// </summary>
	public enum SplitIntoSubTablesAtHeaderRows
	{
		YesHeaderIsCaption,
		YesHeaderIsNotCaptionButDataRow,
		No,
	}

	/// <summary>
	/// Each template is identified by the inner text in TableTemplateInnerTextInDocx, such as
	/// "Parts List", not by the member name. Renaming a member therefore leaves that text
	/// unchanged.
	/// </summary>
	public enum TableTemplateId
	{
		[TableTemplateInnerTextInDocx("2 Column List")]
		TwoColumnList,

		[TableTemplateInnerTextInDocx("3 Column List")]
		ThreeColumnList,
		
		[TableTemplateInnerTextInDocx("4 Column List")]
		FourColumnList,
		
		[TableTemplateInnerTextInDocx("6 Column List")]
		SixColumnList,
		
		[TableTemplateInnerTextInDocx("7 Column List")]
		SevenColumnList,

		[TableTemplateInnerTextInDocx("Parts List")]
		PartsList,

		[TableTemplateInnerTextInDocx("3 Column List With Image")]
		ThreeColumnListWithImage,
    }
}
