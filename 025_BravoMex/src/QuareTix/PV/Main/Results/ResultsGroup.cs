/*
 * Holds a named group of result tables and charts that is built for display. ResultsTable is a
 * DataTable that also records which rows and columns need special treatment, such as headers,
 * footers, bold or empty rows and numeric columns. Each Add method first appends the row or column
 * and then stores Count - 1 as its index. These indices stay correct only while rows are appended
 * and none are inserted or removed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QuareTix.PV.Main.GUI;
using BravoMex.Infrastructure.Resources.Properties;

namespace QuareTix.PV.Main.Results
{
    public class ResultsGroup
    {
        #region Properties
        private ResultsTable _mainTable;
        private List<SubTableWithChart> _tablesWithCharts;
        private List<ChartDTO> _diagramme;
        private List<ResultsTable> _tables;
        private readonly string _name;

        /// <summary>
        /// Null diagramme or tables become empty lists, but mainTable and subTableWithCharts are
        /// stored as given and may be null.
        /// </summary>
        public ResultsGroup(string name, ResultsTable mainTable, List<ChartDTO> diagramme, List<ResultsTable> tables, 
            List<SubTableWithChart> subTableWithCharts)
        {
            _name = name;
            MainTable = mainTable;
            TablesWithCharts = subTableWithCharts;
            Diagramme = diagramme ?? new List<ChartDTO>();
            Tables = tables ?? new List<ResultsTable>();
        }

        public ResultsTable MainTable
        {
            get => _mainTable;
            set => _mainTable = value;
        }

        public List<SubTableWithChart> TablesWithCharts
        {
            get => _tablesWithCharts;
            set => _tablesWithCharts = value;
        }

        public List<ChartDTO> Diagramme
        {
            get => _diagramme;
            set => _diagramme = value;
        }

        public List<ResultsTable> Tables
        {
            get => _tables;
            set => _tables = value;
        }
        
        /// <summary>
        /// The stored name is a resource key that is looked up on each read with the current
        /// Resources.Culture. If the key has no entry, the result is null.
        /// </summary>
        public string Name => Resources.ResourceManager.GetString(_name, Resources.Culture) ;
        #endregion Properties

        /// <summary>
        /// Turns a cell string into an int. The constructors set a default that returns 0 for every
        /// input.
        /// </summary>
        public delegate int GetPositiveNegativeDelegate(string stringValue);

        public class ResultsTable : DataTable
        {
            public ResultTableType TableType { get; set; }

            /// <summary>
            /// Nested tables kept alongside this table's own rows.
            /// </summary>
            public List<ResultsTable> Tables = new List<ResultsTable>();
            /// <summary>
            /// Row indices, not values. Headers, Footer, BoldList and EmptyRowList are filled by
            /// the matching Add methods.
            /// </summary>
            public List<int> Headers = new List<int>();
            public List<int> Footer = new List<int>();
            public List<int> BoldList = new List<int>();
            public List<int> EmptyRowList = new List<int>();
            public List<int> NumericColumns = new List<int>();
            public List<int> FillWeights = new List<int>();
            public GetPositiveNegativeDelegate GetPositiveNegative ;

            public ResultsTable(string rsCashFlowTabelle) : base(rsCashFlowTabelle)
            {
                // A default delegate is set so that callers can invoke GetPositiveNegative without
                // a null check.
                GetPositiveNegative = input => 0;
            }

            public ResultsTable()
            {
                GetPositiveNegative = input => 0;
            }


            public void AddNumericColumn(string columnName, Type dataType)
            {
                Columns.Add(columnName, dataType);
                // For example, adding a third column to a table that has two records index 2.
                NumericColumns.Add(Columns.Count - 1);
            }

            public void AddBoldRow(params object[] values)
            {
                Rows.Add(values);
                BoldList.Add(Rows.Count - 1);
            }

            public void AddBoldRow(string z1, object value, string z3)
            {
                // A single object resolves to the non-params GetNumberString, so the value is
                // stored as its ToString() text. A null value throws.
                Rows.Add(z1, GetNumberString(value), z3);
                BoldList.Add(Rows.Count - 1);
            }

            public void AddHeaderRow(params object[] values)
            {
                Rows.Add(values);
                Headers.Add(Rows.Count - 1);
            }
            
            public void AddFooterRow(params object[] values)
            {
                Rows.Add(values);
                Footer.Add(Rows.Count - 1);
            }

            public void AddEmptyRow()
            {
                // With no values given, every column of the new row gets its default value.
                Rows.Add(Array.Empty<object>());
                EmptyRowList.Add(Rows.Count - 1);
            }


            public void AddRow(string z1, object value)
            {
                // Numbers become text in the current culture's format, so the column holds strings
                // rather than numbers.
                Rows.Add(z1, GetNumberString(value));
            }


            public void AddRow(string z1, object value, string z3)
            {
                Rows.Add(z1, GetNumberString(value), z3);
            }
         

            /// <summary>
            /// This needs a table with at least seven columns. With fewer, Rows.Add throws.
            /// </summary>
            public void AddRow(string z1, string z2, string z3, string z4, string z5, string z6, string z7)
            {
                Rows.Add(z1, z2, z3, z4, z5, z6, z7);
            }

            private static string GetNumberString(object a)
            {
                return a.ToString();
            }
            
            // create function for testing if a type is numeric:
            private static bool IsNumeric(object a)
            {
                return a is double || a is float || a is decimal ||
                       a is short || a is ushort ||
                       a is sbyte || a is int || a is uint ||
                       a is long || a is ulong;
            }
            
            /// <summary>
            /// Returns the same array unchanged.
            /// </summary>
            private static object[] GetNumberString(params object[] values)
            {
                return values;
            }

            /// <summary>
            /// Tells what kind of content a table holds, so consumers can handle each kind
            /// differently.
            /// </summary>
            public enum ResultTableType
            {
                Undefined,
                PartsList,
                ResultsPerModuleArea,
                ResultsEnEV,
                PvSystem,
                Report_SystemSetupOverviewSystemData,
                Report_SystemSetupOverviewClimateData,
                Report_SystemSetupOverviewDataConsumption
            }
            
        }
    }
}
