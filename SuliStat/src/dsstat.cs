/*
 * Typed DataSet with two tables built in code when it is constructed: a one-column year list and a
 * two-column class list. Both use a Hungarian locale. Callers reach the tables through the two
 * read-only properties and fill them from queries.
 */
using System.ComponentModel;
using System.Diagnostics;
using System;
using System.Data;

namespace SuliStat {
    /// <summary>
    /// Typed DataSet behind the year list (Tanevek) and the class list (Table) of the stat form.
    /// </summary>
    [Serializable]
    [ToolboxItem(true)]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    public class dsstat : DataSet {

        private TanevekDataTable tableTanevek;

        private _TableDataTable table_Table;
        #region Konstruktorok
        public dsstat() {
            this.InitClass();
        }
        #endregion Konstruktorok

        #region Properties
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TanevekDataTable Tanevek {
            get { return this.tableTanevek; }
        }

        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public _TableDataTable _Table {
            get { return this.table_Table; }
        }
        #endregion Properties

        /// <summary>
        /// Creates both tables and registers them with the DataSet, so that Fill and any data
        /// binding on the DataSet can find them.
        /// </summary>
        private void InitClass() {
            base.DataSetName = "dsstat";
            // Each table added below follows the DataSet's hu-HU locale for string comparison and
            // sorting, so accented year and class names compare by Hungarian rules.
            base.Locale = new System.Globalization.CultureInfo("hu-HU");
            this.tableTanevek = new TanevekDataTable();
            base.Tables.Add(this.tableTanevek);
            this.table_Table = new _TableDataTable();
            base.Tables.Add(this.table_Table);
        }

        [DebuggerStepThroughAttribute()]
        public class TanevekDataTable : System.Data.DataTable {

            internal TanevekDataTable() : 
                    base("Tanevek") {
                base.Columns.Add(new System.Data.DataColumn("Tanev", typeof(string), null, System.Data.MappingType.Element));
            }
        }

        [DebuggerStepThroughAttribute()]
        public class _TableDataTable : System.Data.DataTable {

            /// <summary>
            /// Named "Table", the default name a Fill uses when no table name is given, so query
            /// rows with ONev and OsztAz columns land in this table by column name.
            /// </summary>
            internal _TableDataTable() : 
                    base("Table") {
                base.Columns.Add(new System.Data.DataColumn("ONev", typeof(string), null, System.Data.MappingType.Element));
                base.Columns.Add(new System.Data.DataColumn("OsztAz", typeof(int), null, System.Data.MappingType.Element));
            }
        }
    }
}
