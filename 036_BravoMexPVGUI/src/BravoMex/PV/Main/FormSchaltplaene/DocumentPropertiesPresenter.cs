/*
 * Holds an editable copy of a circuit-plan configuration's page and print settings for a dialog,
 * and writes them back on request. The constructor copies paper format, orientation, fit option,
 * legend colour and colour option out of the ISchaltplanConfig. The public properties change only
 * these copies, so the settings object stays untouched until Save is called. The constructor also
 * builds two tables that map each offered paper format and fit option to its display text.
 */
using System.Collections.Generic;
using System.Drawing;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Common.InterfaceImplementations;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement.Interfaces;

namespace BravoMex.PV.Main.FormSchaltplaene
{
    internal class DocumentPropertiesPresenter
    {
        #region Instance Attributes

        /// <summary>
        /// Shared by reference with the caller; Save changes this object in place.
        /// </summary>
        private readonly ISchaltplanConfig _Settings;

        private PaperFormat _PaperFormat;
        private FitOption _FitOption;
        private ColorOption _ColorOption;
        private bool _IsLandscape;
        /// <summary>
        /// Backing field for LegendColor.
        /// </summary>
        private Color _ColumnColor;
        private readonly Dictionary<PaperFormat, string> _PaperFormats;
        private readonly Dictionary<FitOption, string> _FitOptions;

        #endregion

        #region Properties

        public ISchaltplanConfig Settings => this._Settings;

        public PaperFormat PaperFormat
        {
            get => this._PaperFormat;
            set => this._PaperFormat = value;
        }

        public FitOption FitOption
        {
            get => this._FitOption;
            set => this._FitOption = value;
        }

        public ColorOption ColorOption
        {
            get => this._ColorOption;
            set => this._ColorOption = value;
        }

        public bool IsLandscape
        {
            get => this._IsLandscape;
            set => this._IsLandscape = value;
        }

        public Color LegendColor
        {
            get => this._ColumnColor;
            set => this._ColumnColor = value;
        }

        public Dictionary<PaperFormat, string> PaperFormats => this._PaperFormats;

        public Dictionary<FitOption, string> FitOptions => this._FitOptions;

        #endregion

        /// <summary>
        /// settings, its PageProperties and its Data are all dereferenced here, so none of them may
        /// be null.
        /// </summary>
        public DocumentPropertiesPresenter(ISchaltplanConfig settings)
        {
            this._Settings = settings;

            this.PaperFormat = settings.PageProperties.PaperFormat;
            this.IsLandscape = settings.PageProperties.IsLandscape;

            this.FitOption = settings.FitOption;
            this.LegendColor = settings.Data.LegendColor;
            this.ColorOption = settings.Data.ColorOption;

            // Both tables are built once per instance and not rebuilt afterwards.
            this._PaperFormats = this.GeneratePaperFormats();
            this._FitOptions = this.GetFitOptions();
        }

        private Dictionary<FitOption, string> GetFitOptions()
        {
            // Offers two fit options, each paired with its localized label.
            return new Dictionary<FitOption, string> {
                { FitOption.LetPaperFormatAdapt, Resources.RS_AnSeitenformatAnpassen },
                { FitOption.None, Resources.RS_Keine }
            };
        }

        public void Save()
        {
            // A new PageProperties is built from the chosen format rather than editing the
            // existing one, then orientation is applied, so the previous instance is replaced as a
            // whole.
            this.Settings.PageProperties = new PageProperties(this.PaperFormat) { IsLandscape = IsLandscape };
            this.Settings.FitOption = this.FitOption;
            this.Settings.Data.ColorOption = this.ColorOption;
            this.Settings.Data.LegendColor = LegendColor;
        }

        /// <summary>
        /// Lists five DIN A sizes followed by three US sizes. Each label gets its dimensions from a
        /// fresh PageProperties for that format, not from this class. Add throws on a duplicate
        /// key, so each format can appear only once.
        /// </summary>
        private Dictionary<PaperFormat, string> GeneratePaperFormats()
        {
            Dictionary<PaperFormat, string> paperFormats = new Dictionary<PaperFormat, string>();

            paperFormats.Add(PaperFormat.DinA0, this.GetPaperFormatDimensions(new PageProperties(PaperFormat.DinA0), Resources.RS_DINA0));
            paperFormats.Add(PaperFormat.DinA1, this.GetPaperFormatDimensions(new PageProperties(PaperFormat.DinA1), Resources.RS_DINA1));
            paperFormats.Add(PaperFormat.DinA2, this.GetPaperFormatDimensions(new PageProperties(PaperFormat.DinA2), Resources.RS_DINA2));
            paperFormats.Add(PaperFormat.DinA3, this.GetPaperFormatDimensions(new PageProperties(PaperFormat.DinA3), Resources.RS_DINA3));
            paperFormats.Add(PaperFormat.DinA4, this.GetPaperFormatDimensions(new PageProperties(PaperFormat.DinA4), Resources.RS_DINA4));

            paperFormats.Add(PaperFormat.USLetter, this.GetPaperFormatDimensions(new PageProperties(PaperFormat.USLetter), Resources.RS_USLetter));
            paperFormats.Add(PaperFormat.USLegal, this.GetPaperFormatDimensions(new PageProperties(PaperFormat.USLegal), Resources.RS_USLegal));
            paperFormats.Add(PaperFormat.USLedger, this.GetPaperFormatDimensions(new PageProperties(PaperFormat.USLedger), Resources.RS_USLedger));

            return paperFormats;
        }

        /// <summary>
        /// Picks the unit suffix from the page's unit: Inch gets one string, and every other unit
        /// gets the other.
        /// </summary>
        private string GetPaperFormatDimensions(IPageProperties properties, string name)
        {
            string unit;
            switch (properties.Unit)
            {
                case PageUnits.Inch:
                    unit = "`n7VYcqdqA0`";
                    break;
                default:
                    unit = "`2KB7djr3Vi`";
                    break;
            }

            // Passes name, width, height and unit as format arguments 0 to 3, with the dimensions
            // read from SizeInUnit.
            return string.Format("`c0EXvXvqQh`({i})", name, properties.SizeInUnit.Width, properties.SizeInUnit.Height, unit);
        }
    }
}
