/*
 * Holds the data a chart needs before it is drawn. SeriesUnitInfo splits a result name into a
 * series name and a unit text, then classifies that unit. DataValueSeries carries one series of
 * X-to-Y values with its axis, X value type and visibility. ChartDTO gathers the table, XY series,
 * labels, colors, legend and nested diagrams for one chart. ChartDTO's constructor gives every
 * property a usable default, and DictionaryListToDataXY turns raw value dictionaries into series
 * that callers can put in DataXY.
 */
namespace QuareTix.PV.Main.GUI
{
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Windows.Forms.DataVisualization.Charting;

    using BravoMex.Infrastructure.Resources.Properties;

    using ProgramManagement = BravoMex.PV.Main.ProgramManagement.ProgramManagement;

    /// <summary>
    /// Information of a series
    /// </summary>
    public class SeriesUnitInfo
    {
        public bool IsEnergy;
        public bool IsEnergyPerArea;

        public bool IsTemperature;
        public bool IsVoltage;
        public bool IsCurrent;

        public string SeriesName;
        public string Unit;
        public string UnitDisplay;

        public Color SeriesColor;

        public SeriesUnitInfo(string resultName)
        {
            // Names containing Resources.RI_Sonnenschein are kept whole. For any other name, the
            // part matched by Constants.ExpressionToRemoveAtEnd is removed, and what is left
            // becomes the series name.
            this.SeriesName = resultName.Contains(Resources.RI_Sonnenschein) ? resultName : Regex.Replace(resultName, Constants.ExpressionToRemoveAtEnd, string.Empty);

            // The unit is what remains of resultName after every occurrence of the series name is
            // removed. For example, if the expression turned "AB" into "A", Unit would be "B".
            // When the series name is empty, Unit is the whole resultName, because string.Replace
            // throws when asked to replace an empty string.
            if (!this.SeriesName.Equals(string.Empty))
            {
                this.Unit = resultName.Replace(this.SeriesName, string.Empty);
            }
            else
            {
                this.Unit = resultName;
            }

            // The flags are set in this order because some exclude others. Voltage is false when
            // temperature matches, current is false when voltage matches, and energy is false when
            // energy per area matches.
            this.IsTemperature = this.Unit.Contains(Resources.RI_Celsius_Unit) || this.Unit.Contains(Resources.RI_Temperatur);
            this.IsEnergyPerArea = this.Unit.Contains(Resources.RI_Unit_kWhPerArea) || this.Unit.Contains(Resources.RI_Artikel);
            this.IsVoltage = this.Unit.Contains(Resources.RPC_Spannung) && !this.IsTemperature;
            this.IsCurrent = this.Unit.Contains(Resources.RI_Strom) && !this.IsVoltage;
            this.IsEnergy = (this.Unit.Contains(Resources.RI_kWh) || this.Unit.Contains(Resources.RI_kWh_Ctwo)) && !this.IsEnergyPerArea;
            // UnitDisplay takes the first category that matches, in the order current, voltage,
            // temperature, energy per area, energy. It falls back to Resources.RPC_Power when none
            // matches. A unit that is both temperature and current therefore shows as current.
            this.UnitDisplay = this.IsCurrent ? Resources.RPC_Strom : this.IsVoltage ? Resources.RPC_Spannung : this.IsTemperature ? Resources.RI_Temperatur : this.IsEnergyPerArea ? Resources.RRD_Spezifischer_Energieertrag : this.IsEnergy ? Resources.RI_Energie : Resources.RPC_Power;
        }
    }

    /// <summary>
    /// Data of a diagram series
    /// </summary>
    public class DataValueSeries
    {
        /// <summary>
        /// Y-axis values of the series by their X-axis values
        /// </summary>
        public Dictionary<object, double> Values;

        /// <summary>
        /// Determines to which Y-axis this series should be displayed
        /// </summary>
        public AxisType YAxisType;

        public ChartValueType XValueType;

        /// <summary>
        /// Neither the constructor nor DictionaryListToDataXY sets this, so it stays null until a
        /// caller assigns it.
        /// </summary>
        public SeriesUnitInfo SeriesInfo;

        public bool Display = true;

        public DataValueSeries()
        {
            this.XValueType = ChartValueType.Double;       // Initializing with the default value used in most cases
        }
    }

    /// <summary>
    /// Diagram Data Transfer Object (DTO)
    /// </summary>
    public class ChartDTO
    {
        private string beschriftungXAchseField;

        private string beschriftungOhneEinheitYAchseField;

        private string einheitYAchseField;

        private SeriesChartType chartTypeField;

        private int intervalXAchseField;

        private DataTable dataField;

        private List<DataValueSeries> dataXYField;

        private List<ChartDTO> diagramsField;

        private List<string> legendeField;

        private List<string> usedUnits;

        private string titelField;

        private bool isPartOfReport;

        private ChartId idField;

        private Color[] colorsField;

        private int[] yAxisIndexField;

        public string BeschriftungXAchse
        {
            get
            {
                return this.beschriftungXAchseField;
            }

            set
            {
                this.beschriftungXAchseField = value;
            }
        }

        public string BeschriftungOhneEinheitYAchse
        {
            get
            {
                return this.beschriftungOhneEinheitYAchseField;
            }

            set
            {
                this.beschriftungOhneEinheitYAchseField = value;
            }
        }

        public string EinheitYAchse
        {
            get
            {
                return this.einheitYAchseField;
            }

            set
            {
                this.einheitYAchseField = value;
            }
        }

        public SeriesChartType ChartType
        {
            get
            {
                return this.chartTypeField;
            }

            set
            {
                this.chartTypeField = value;
            }
        }

        public int IntervalXAchse
        {
            get
            {
                return this.intervalXAchseField;
            }

            set
            {
                this.intervalXAchseField = value;
            }
        }

        public DataTable Data
        {
            get
            {
                return this.dataField;
            }

            set
            {
                // A table with no rows or no columns is ignored without error, so Data keeps
                // whatever table it held before. The constructor's own table has rows and columns
                // so that it passes this check.
                if (value.Rows.Count == 0 || value.Columns.Count == 0)
                {
                    return;
                }

                this.dataField = value;
            }
        }

        public List<DataValueSeries> DataXY
        {
            get
            {
                return this.dataXYField;
            }

            set
            {
                this.dataXYField = value;
            }
        }

        /// <summary>
        /// Converts a list of Dictionaries into a list of DataValueSerieses ==> Those are ready to be displayed on the chart
        /// </summary>
        /// <param name="dictionaryList">List of the Dictionaries to be converted</param>
        /// <returns></returns>
        public List<DataValueSeries> DictionaryListToDataXY(List<Dictionary<object, double>> dictionaryList)
        {
            // Builds one series per dictionary, in list order. Each series refers to the caller's
            // dictionary rather than a copy, so later edits to a dictionary show in its series. An
            // empty list gives an empty result, and the result is returned without being stored in
            // DataXY.
            List<DataValueSeries> dataXY = new List<DataValueSeries>();

            foreach (Dictionary<object, double> dictionary in dictionaryList)
            {
                DataValueSeries series = new DataValueSeries();
                series.Values = dictionary;
                // Every series built here goes to the primary axis, has Double X values and is
                // visible. SeriesInfo is left null.
                series.YAxisType = AxisType.Primary;
                series.XValueType = ChartValueType.Double;
                series.Display = true;
                dataXY.Add(series);
            }

            return dataXY;
        }

        public List<ChartDTO> Diagrams
        {
            get
            {
                return this.diagramsField;
            }

            set
            {
                this.diagramsField = value;
            }
        }

        public List<string> Legende
        {
            get
            {
                return this.legendeField;
            }

            set
            {
                this.legendeField = value;
            }
        }

        public List<string> UsedUnits
        {
            get
            {
                return this.usedUnits;
            }

            set
            {
                this.usedUnits = value;
            }
        }

        public string Titel
        {
            get
            {
                return this.titelField;
            }

            set
            {
                this.titelField = value;
            }
        }

        public bool IsPartOfReport
        {
            get
            {
                return this.isPartOfReport;
            }

            set
            {
                this.isPartOfReport = value;
            }
        }

        public ChartId Id
        {
            get
            {
                return this.idField;
            }

            set
            {
                this.idField = value;
            }
        }

        public Color[] Colors
        {
            get
            {
                return this.colorsField;
            }

            set
            {
                this.colorsField = value;
            }
        }

        public int[] YAxisIndex
        {
            get
            {
                return this.yAxisIndexField;
            }

            set
            {
                this.yAxisIndexField = value;
            }
        }

        public ChartDTO(Color[] colors = null)
        {
            // The table gets two double columns and two empty rows so that the Data setter accepts
            // it. A table with no rows would be dropped and Data would stay null.
            System.Data.DataTable dummy = new System.Data.DataTable();
            dummy.Columns.Add(Resources.RI_Datum, typeof(double));
            dummy.Columns.Add(Resources.RCF_Energie, typeof(double));
            dummy.Rows.Add();
            dummy.Rows.Add();
            this.Data = dummy;
            this.Titel = string.Empty;
            this.BeschriftungOhneEinheitYAchse = string.Empty;
            this.EinheitYAchse = string.Empty;
            this.BeschriftungXAchse = string.Empty;
            this.Legende = new List<string>();
            this.ChartType = SeriesChartType.Line;
            this.Id = ChartId.Undefined;
            this.IsPartOfReport = false;
            this.IntervalXAchse = 1;
            this.UsedUnits = new List<string>();
            // A null colors argument falls back to the diagram editor palette from
            // ProgramManagement.Gui.Colors.
            this.Colors = colors ?? ProgramManagement.Gui.Colors.DiagramEditorPalette;
            // YAxisIndex is the only collection property left null here, while Diagrams, Legende
            // and UsedUnits start as empty lists.
            this.YAxisIndex = null;
            this.Diagrams = new List<ChartDTO>();
        }
    }
}
