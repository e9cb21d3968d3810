/*
 * Defines a typed DataSet with two tables, Tantargyak and EvvegiJegyek, each with its own typed
 * table, row, row-change event argument and delegate types. A new instance builds both tables and
 * their columns in InitClass, while the serialization constructor and ReadXmlSerializable rebuild
 * them from an XML schema or XML data and then merge the columns in. The set caches its two tables
 * in fields, and each table caches its columns. InitVars refreshes those caches by name and must
 * run after any step that replaces tables, which is why it follows every rebuild, every clone and
 * every table removal. No relation or foreign key is declared between the two tables.
 */
using System.ComponentModel;
using System.Diagnostics;
using System;
using System.Data;
using System.IO;

namespace SuliStat {
    [Serializable]
    [ToolboxItem(true)]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    public class dsjegyekin : DataSet {

        /// <summary>
        /// Cached reference to the Tantargyak table that the Tantargyak property returns; InitVars
        /// reassigns it, and it is null when the set holds no table of that name.
        /// </summary>
        private TantargyakDataTable tableTantargyak;

        /// <summary>
        /// Cached reference to the EvvegiJegyek table, kept the same way as tableTantargyak.
        /// </summary>
        private EvvegiJegyekDataTable tableEvvegiJegyek;
        #region Konstruktorok
        public dsjegyekin() {
            // Builds both tables before the handler is attached, so the two Tables.Add calls
            // inside InitClass never reach SchemaChanged.
            this.InitClass();
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            // The same handler watches both collections; only removals cause it to refresh the
            // cached fields.
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
        }

        /// <summary>
        /// Serialization constructor: when the stored info carries an "XmlSchema" string, the
        /// tables are rebuilt from that schema; otherwise the default layout from InitClass is
        /// used, and in both cases row data is then loaded from the info.
        /// </summary>
        protected dsjegyekin(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
            string schemaString = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((schemaString != null)) {
                System.Data.DataSet schema = new System.Data.DataSet();
                // Parses the schema into a throwaway untyped DataSet that is only used as a
                // template for the typed tables.
                schema.ReadXmlSchema(new System.Xml.XmlTextReader(new System.IO.StringReader(schemaString)));
                // Only tables that the schema names are added, so a schema without Tantargyak
                // leaves the Tantargyak property null after InitVars.
                if ((schema.Tables["Tantargyak"] != null))
                    base.Tables.Add(new TantargyakDataTable(schema.Tables["Tantargyak"]));
                if ((schema.Tables["EvvegiJegyek"] != null))
                    base.Tables.Add(new EvvegiJegyekDataTable(schema.Tables["EvvegiJegyek"]));
                // Dataset-level settings are copied from the schema before merging, so the merged
                // tables take on these settings rather than the defaults from InitClass.
                base.DataSetName = schema.DataSetName;
                base.Prefix = schema.Prefix;
                base.Namespace = schema.Namespace;
                base.Locale = schema.Locale;
                base.CaseSensitive = schema.CaseSensitive;
                base.EnforceConstraints = schema.EnforceConstraints;
                // The typed table constructors copy table settings only, not columns, so this
                // merge is what gives the typed tables their columns and constraints;
                // MissingSchemaAction.Add also brings in any extra tables or columns found in the
                // schema.
                base.Merge(schema, false, System.Data.MissingSchemaAction.Add);
                // Must follow the merge, because the column fields can only be read once the
                // merged columns exist.
                this.InitVars();
            }
            else {
                this.InitClass();
            }
            // Fills the rebuilt tables with the row data stored in the serialization info.
            this.GetSerializationData(info, context);
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
        }
        #endregion Konstruktorok

        #region Properties
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TantargyakDataTable Tantargyak {
            // Returns the cached field, not a fresh lookup, so the value is only current if
            // InitVars ran after the last change to the table set.
            get { return this.tableTantargyak; }
        }

        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public EvvegiJegyekDataTable EvvegiJegyek {
            get { return this.tableEvvegiJegyek; }
        }
        #endregion Properties

        /// <summary>
        /// The base clone copies the structure into a new dsjegyekin; InitVars then reads the
        /// cached table fields from the clone's own Tables collection so its typed properties
        /// return its own tables.
        /// </summary>
        public override System.Data.DataSet Clone() {
            dsjegyekin cln = ((dsjegyekin)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Returning false keeps designer serialization from writing the Tables collection; the
        /// constructors rebuild the tables themselves.
        /// </summary>
        protected override bool ShouldSerializeTables() {
            return false;
        }

        /// <summary>
        /// Same as ShouldSerializeTables, for the Relations collection.
        /// </summary>
        protected override bool ShouldSerializeRelations() {
            return false;
        }

        /// <summary>
        /// Reads XML data into this set with the same rebuild steps as the serialization
        /// constructor, except that Merge here copies rows as well as schema.
        /// </summary>
        protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
            // Empties the set first; Tables.Add throws a DuplicateNameException if a table with
            // the same name is still present.
            this.Reset();
            System.Data.DataSet ds = new System.Data.DataSet();
            // The untyped DataSet takes whatever schema and rows the reader supplies, so the table
            // list can differ from the default pair.
            ds.ReadXml(reader);
            if ((ds.Tables["Tantargyak"] != null))
                base.Tables.Add(new TantargyakDataTable(ds.Tables["Tantargyak"]));
            if ((ds.Tables["EvvegiJegyek"] != null))
                base.Tables.Add(new EvvegiJegyekDataTable(ds.Tables["EvvegiJegyek"]));
            base.DataSetName = ds.DataSetName;
            base.Prefix = ds.Prefix;
            base.Namespace = ds.Namespace;
            base.Locale = ds.Locale;
            base.CaseSensitive = ds.CaseSensitive;
            base.EnforceConstraints = ds.EnforceConstraints;
            base.Merge(ds, false, System.Data.MissingSchemaAction.Add);
            this.InitVars();
        }

        protected override System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            // Writes the current schema of this set into the in-memory stream.
            base.WriteXmlSchema(new System.Xml.XmlTextWriter(stream, null));
            // Rewinds the stream; without this the reader would start at the end of the stream and
            // find no schema.
            stream.Position = 0;
            return System.Xml.Schema.XmlSchema.Read(new System.Xml.XmlTextReader(stream), null);
        }

        /// <summary>
        /// Looks up both tables by name and, for each one found, has it look up its columns by
        /// name. A table stored under either name must be of the typed class, or the cast throws
        /// InvalidCastException.
        /// </summary>
        internal void InitVars() {
            this.tableTantargyak = ((TantargyakDataTable)(base.Tables["Tantargyak"]));
            if ((this.tableTantargyak != null)) {
                this.tableTantargyak.InitVars();
            }
            this.tableEvvegiJegyek = ((EvvegiJegyekDataTable)(base.Tables["EvvegiJegyek"]));
            if ((this.tableEvvegiJegyek != null)) {
                this.tableEvvegiJegyek.InitVars();
            }
        }

        /// <summary>
        /// Default schema: fixed set name and settings, then both tables created and added in this
        /// order.
        /// </summary>
        private void InitClass() {
            base.DataSetName = "dsjegyekin";
            base.Prefix = "";
            base.Namespace = "http://www.tempuri.org/dsjegyekin.xsd";
            // Uses the Hungarian culture (hu-HU) for the set, which string comparisons and sorting
            // in its tables follow unless a table sets its own Locale.
            base.Locale = new System.Globalization.CultureInfo("hu-HU");
            // String comparisons in filters, sorts and unique checks ignore case.
            base.CaseSensitive = false;
            // Each row change is checked at once against the tables' unique constraints.
            base.EnforceConstraints = true;
            this.tableTantargyak = new TantargyakDataTable();
            base.Tables.Add(this.tableTantargyak);
            this.tableEvvegiJegyek = new EvvegiJegyekDataTable();
            base.Tables.Add(this.tableEvvegiJegyek);
        }

        /// <summary>
        /// Returning false keeps designer serialization from writing the Tantargyak property.
        /// </summary>
        private bool ShouldSerializeTantargyak() {
            return false;
        }

        private bool ShouldSerializeEvvegiJegyek() {
            return false;
        }

        /// <summary>
        /// Refreshes the cached table fields only when a table or relation is removed. Additions
        /// are ignored, so a table added later under one of these names is not picked up until
        /// InitVars runs again.
        /// </summary>
        private void SchemaChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == System.ComponentModel.CollectionChangeAction.Remove))
                this.InitVars();
        }
        /// <summary>
        /// Typed table with two columns: TantargyAz, an auto-incremented int key, and TantNev, a
        /// string.
        /// </summary>
        [DebuggerStepThroughAttribute()]
        public class TantargyakDataTable : System.Data.DataTable, System.Collections.IEnumerable {

            /// <summary>
            /// Cached column references that the row properties use for fast lookups; InitVars
            /// reassigns them by name.
            /// </summary>
            private System.Data.DataColumn columnTantargyAz;

            private System.Data.DataColumn columnTantNev;
            #region EventHandlers
            /// <summary>
            /// Typed counterparts of the base row events; each is raised just after the matching
            /// base event.
            /// </summary>
            public event TantargyakRowChangeEventHandler TantargyakRowChanged;

            public event TantargyakRowChangeEventHandler TantargyakRowChanging;

            public event TantargyakRowChangeEventHandler TantargyakRowDeleted;

            public event TantargyakRowChangeEventHandler TantargyakRowDeleting;
            #endregion EventHandlers

            /// <summary>
            /// Builds the table named "Tantargyak" with its columns and key.
            /// </summary>
            internal TantargyakDataTable() : 
                    base("Tantargyak") {
                this.InitClass();
            }
            #region DataSet konstruktorok
            /// <summary>
            /// Copies only table-level settings from a source table that belongs to a DataSet. No
            /// columns are created here; they arrive later when the owning set merges. The source
            /// table must have a DataSet, because table.DataSet is read with no null check.
            /// </summary>
            internal TantargyakDataTable(System.Data.DataTable table) : 
                    base(table.TableName) {
                // Case sensitivity, locale and namespace are set only where the source table
                // differs from its own set, so otherwise the values come from the set this table
                // joins.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive))
                    base.CaseSensitive = table.CaseSensitive;
                // Compares locales by their culture names rather than by object reference.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString()))
                    base.Locale = table.Locale;
                if ((table.Namespace != table.DataSet.Namespace))
                    base.Namespace = table.Namespace;
                base.Prefix = table.Prefix;
                base.MinimumCapacity = table.MinimumCapacity;
                base.DisplayExpression = table.DisplayExpression;
            }
            #endregion DataSet konstruktorok

            #region Properties
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Column handles that TantargyakRow uses to read and write cells.
            /// </summary>
            internal System.Data.DataColumn TantargyAzColumn {
                get {
                    return this.columnTantargyAz;
                }
            }

            internal System.Data.DataColumn TantNevColumn {
                get {
                    return this.columnTantNev;
                }
            }
            #endregion Properties

            #region Indexelok
            /// <summary>
            /// Returns the row at a position in Rows, cast to the typed row; an index out of range
            /// throws as Rows does.
            /// </summary>
            public TantargyakRow this[int index] {
                get {
                    return ((TantargyakRow)(this.Rows[index]));
                }
            }
            #endregion Indexelok

            #region DataEvents
            /// <summary>
            /// Adds a row built with NewTantargyakRow; a row that already belongs to a table cannot
            /// be added again.
            /// </summary>
            public void AddTantargyakRow(TantargyakRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Creates, fills and adds a row in one call, returning it so the caller can read the
            /// key that was assigned.
            /// </summary>
            public TantargyakRow AddTantargyakRow(string TantNev) {
                TantargyakRow rowTantargyakRow = ((TantargyakRow)(this.NewRow()));
                // The values follow column order (TantargyAz, TantNev). A null entry leaves the
                // auto-increment value in place, so the key is generated: in a fresh table with
                // the default seed 0 and step 1, the first two calls get keys 0 and 1.
                rowTantargyakRow.ItemArray = new object[] {
                        null,
                        TantNev};
                this.Rows.Add(rowTantargyakRow);
                return rowTantargyakRow;
            }

            /// <summary>
            /// Looks up by primary key, which works because InitClass made TantargyAz the primary
            /// key; returns null when no row has that key.
            /// </summary>
            public TantargyakRow FindByTantargyAz(int TantargyAz) {
                return ((TantargyakRow)(this.Rows.Find(new object[] {
                    TantargyAz})));
            }

            /// <summary>
            /// Enumerates Rows, so foreach over the table yields the typed rows as object values.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            #endregion DataEvents

            /// <summary>
            /// Clones the structure and then re-reads the clone's own column fields, so its typed
            /// rows use its columns.
            /// </summary>
            public override System.Data.DataTable Clone() {
                TantargyakDataTable cln = ((TantargyakDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Lets the base class create further instances of the typed table (for example during
            /// Clone or Copy) instead of a plain DataTable.
            /// </summary>
            protected override System.Data.DataTable CreateInstance() {
                return new TantargyakDataTable();
            }

            /// <summary>
            /// A column missing by name leaves its field null, and row accessors that use it then
            /// fail.
            /// </summary>
            internal void InitVars() {
                this.columnTantargyAz = base.Columns["TantargyAz"];
                this.columnTantNev = base.Columns["TantNev"];
            }

            /// <summary>
            /// Creates the columns in a fixed order that the ItemArray in AddTantargyakRow depends
            /// on, then adds the key constraint.
            /// </summary>
            private void InitClass() {
                this.columnTantargyAz = new System.Data.DataColumn("TantargyAz", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTantargyAz);
                this.columnTantNev = new System.Data.DataColumn("TantNev", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTantNev);
                // The final true makes this unique constraint the primary key, which Rows.Find in
                // FindByTantargyAz requires.
                this.Constraints.Add(new System.Data.UniqueConstraint("Constraint1", new System.Data.DataColumn[] {
                                this.columnTantargyAz}, true));
                // New rows get increasing TantargyAz values, and a row without one cannot be
                // accepted.
                this.columnTantargyAz.AutoIncrement = true;
                this.columnTantargyAz.AllowDBNull = false;
                this.columnTantargyAz.Unique = true;
            }

            /// <summary>
            /// Returns a detached row with this table's columns; it joins the table only through
            /// AddTantargyakRow or Rows.Add.
            /// </summary>
            public TantargyakRow NewTantargyakRow() {
                return ((TantargyakRow)(this.NewRow()));
            }

            /// <summary>
            /// Makes every row this table creates a TantargyakRow, which the casts in the indexer,
            /// NewTantargyakRow and the events rely on.
            /// </summary>
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new TantargyakRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(TantargyakRow);
            }

            /// <summary>
            /// Base handlers run first; the typed event then receives the same row and action, with
            /// the row cast to its typed class.
            /// </summary>
            protected override void OnRowChanged(System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TantargyakRowChanged != null))
                    this.TantargyakRowChanged(this, new TantargyakRowChangeEvent(((TantargyakRow)(e.Row)), e.Action));
            }

            /// <summary>
            /// Raised before the change is committed.
            /// </summary>
            protected override void OnRowChanging(System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TantargyakRowChanging != null))
                    this.TantargyakRowChanging(this, new TantargyakRowChangeEvent(((TantargyakRow)(e.Row)), e.Action));
            }

            /// <summary>
            /// Raised after a row has been deleted.
            /// </summary>
            protected override void OnRowDeleted(System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TantargyakRowDeleted != null))
                    this.TantargyakRowDeleted(this, new TantargyakRowChangeEvent(((TantargyakRow)(e.Row)), e.Action));
            }

            /// <summary>
            /// Raised before a row is deleted.
            /// </summary>
            protected override void OnRowDeleting(System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TantargyakRowDeleting != null))
                    this.TantargyakRowDeleting(this, new TantargyakRowChangeEvent(((TantargyakRow)(e.Row)), e.Action));
            }

            /// <summary>
            /// Unlike Delete, Rows.Remove drops the row from the collection at once, so no row is
            /// left in the Deleted state.
            /// </summary>
            public void RemoveTantargyakRow(TantargyakRow row) {
                this.Rows.Remove(row);
            }
        }

		/// <summary>
		/// Represents strongly named DataRow class.
		/// </summary>
        [DebuggerStepThroughAttribute()]
        public class TantargyakRow : System.Data.DataRow {

            /// <summary>
            /// The owning table, captured when the row is built, gives the row its column handles.
            /// </summary>
            private TantargyakDataTable tableTantargyak;

            internal TantargyakRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTantargyak = ((TantargyakDataTable)(base.Table));
            }
            #region Properties
            /// <summary>
            /// Represents the property TantargyAz.
            /// </summary>
            public int TantargyAz {
                get {
                    // No DBNull handling is needed because TantargyAz does not allow DBNull.
                    return ((int)(this[this.tableTantargyak.TantargyAzColumn]));
                }
                set {
                    this[this.tableTantargyak.TantargyAzColumn] = value;
                }
            }

            /// <summary>
            /// Represents the property TantNev.
            /// </summary>
            public string TantNev {
                get {
                    // A DBNull cell cannot be cast to string, and that InvalidCastException is
                    // rethrown as a StrongTypingException; call IsTantNevNull first when the cell
                    // may be empty.
                    try {
                        return ((string)(this[this.tableTantargyak.TantNevColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTantargyak.TantNevColumn] = value;
                }
            }
            #endregion Properties

            /// <summary>
            /// Reports whether the TantNev cell holds DBNull, which lets a caller avoid the
            /// exception in the TantNev getter.
            /// </summary>
            public bool IsTantNevNull() {
                return this.IsNull(this.tableTantargyak.TantNevColumn);
            }

            public void SetTantNevNull() {
                // Stores DBNull, after which the TantNev getter throws until a value is set.
                this[this.tableTantargyak.TantNevColumn] = System.Convert.DBNull;
            }
        }

		/// <summary>
		/// Row event argument class
		/// </summary>
        [DebuggerStepThroughAttribute()]
        public class TantargyakRowChangeEvent : System.EventArgs {

            /// <summary>
            /// The row the event is about; the table's event methods take it from the base event
            /// arguments.
            /// </summary>
            private TantargyakRow eventRow;

            /// <summary>
            /// What happened to the row, as reported by the base event.
            /// </summary>
            private System.Data.DataRowAction eventAction;
            #region Konstruktorok
            /// <summary>
            /// Built by the typed table for each row event, with the row and action taken from the
            /// base event arguments.
            /// </summary>
            public TantargyakRowChangeEvent(TantargyakRow row, System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            #endregion Konstruktorok

            #region Properties

            public TantargyakRow Row {
                get {
                    return this.eventRow;
                }
            }

            public System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
            #endregion Properties
        }
        /// <summary>
        /// Typed table with six columns keyed by the auto-incremented Azonosito. TantargyAz and
        /// TanuloAz are plain int columns; no constraint ties them to another table, so their
        /// values are not checked against Tantargyak.
        /// </summary>
        [DebuggerStepThroughAttribute()]
        public class EvvegiJegyekDataTable : System.Data.DataTable, System.Collections.IEnumerable {

            /// <summary>
            /// Cached column references used by EvvegiJegyekRow; InitVars reassigns them by name.
            /// </summary>
            private System.Data.DataColumn columnAzonosito;

            private System.Data.DataColumn columnEJegy;

            private System.Data.DataColumn columnFJegy;

            private System.Data.DataColumn columnTanev;

            private System.Data.DataColumn columnTantargyAz;

            private System.Data.DataColumn columnTanuloAz;
            #region EventHandlers
            /// <summary>
            /// Typed row events, each raised just after the matching base event.
            /// </summary>
            public event EvvegiJegyekRowChangeEventHandler EvvegiJegyekRowChanged;

            public event EvvegiJegyekRowChangeEventHandler EvvegiJegyekRowChanging;

            public event EvvegiJegyekRowChangeEventHandler EvvegiJegyekRowDeleted;

            public event EvvegiJegyekRowChangeEventHandler EvvegiJegyekRowDeleting;
            #endregion EventHandlers

            internal EvvegiJegyekDataTable() : 
                    base("EvvegiJegyek") {
                this.InitClass();
            }
            #region DataSet konstruktorok
            /// <summary>
            /// Same rebuild path as the TantargyakDataTable copy constructor: table settings only,
            /// with columns supplied by the set's later merge.
            /// </summary>
            internal EvvegiJegyekDataTable(System.Data.DataTable table) : 
                    base(table.TableName) {
                // Overrides only what differs from the source table's own set; source tables must
                // belong to a DataSet.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive))
                    base.CaseSensitive = table.CaseSensitive;
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString()))
                    base.Locale = table.Locale;
                if ((table.Namespace != table.DataSet.Namespace))
                    base.Namespace = table.Namespace;
                base.Prefix = table.Prefix;
                base.MinimumCapacity = table.MinimumCapacity;
                base.DisplayExpression = table.DisplayExpression;
            }
            #endregion DataSet konstruktorok

            #region Properties
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Column handles that EvvegiJegyekRow uses to read and write its cells.
            /// </summary>
            internal System.Data.DataColumn AzonositoColumn {
                get {
                    return this.columnAzonosito;
                }
            }

            internal System.Data.DataColumn EJegyColumn {
                get {
                    return this.columnEJegy;
                }
            }

            internal System.Data.DataColumn FJegyColumn {
                get {
                    return this.columnFJegy;
                }
            }

            internal System.Data.DataColumn TanevColumn {
                get {
                    return this.columnTanev;
                }
            }

            internal System.Data.DataColumn TantargyAzColumn {
                get {
                    return this.columnTantargyAz;
                }
            }

            internal System.Data.DataColumn TanuloAzColumn {
                get {
                    return this.columnTanuloAz;
                }
            }
            #endregion Properties

            #region Indexelok
            /// <summary>
            /// Positional access to Rows, cast to the typed row.
            /// </summary>
            public EvvegiJegyekRow this[int index] {
                get {
                    return ((EvvegiJegyekRow)(this.Rows[index]));
                }
            }
            #endregion Indexelok

            #region DataEvents
            public void AddEvvegiJegyekRow(EvvegiJegyekRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Creates and adds a filled row and returns it with its generated Azonosito.
            /// </summary>
            public EvvegiJegyekRow AddEvvegiJegyekRow(int EJegy, int FJegy, string Tanev, int TantargyAz, int TanuloAz) {
                EvvegiJegyekRow rowEvvegiJegyekRow = ((EvvegiJegyekRow)(this.NewRow()));
                // Values follow column order (Azonosito, EJegy, FJegy, Tanev, TantargyAz,
                // TanuloAz); the leading null lets the auto-increment assign Azonosito, for
                // example 0 for the first row of a fresh table and 1 for the next.
                rowEvvegiJegyekRow.ItemArray = new object[] {
                        null,
                        EJegy,
                        FJegy,
                        Tanev,
                        TantargyAz,
                        TanuloAz};
                this.Rows.Add(rowEvvegiJegyekRow);
                return rowEvvegiJegyekRow;
            }

            /// <summary>
            /// Primary-key lookup on Azonosito; returns null when no row matches.
            /// </summary>
            public EvvegiJegyekRow FindByAzonosito(int Azonosito) {
                return ((EvvegiJegyekRow)(this.Rows.Find(new object[] {
                    Azonosito})));
            }

            /// <summary>
            /// Lets foreach iterate the table's rows.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            #endregion DataEvents

            /// <summary>
            /// Clone followed by InitVars so the clone's typed rows use the clone's own columns.
            /// </summary>
            public override System.Data.DataTable Clone() {
                EvvegiJegyekDataTable cln = ((EvvegiJegyekDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Makes base-class copies of this table use the typed class.
            /// </summary>
            protected override System.Data.DataTable CreateInstance() {
                return new EvvegiJegyekDataTable();
            }

            /// <summary>
            /// Six name lookups; any column missing by name leaves its field null.
            /// </summary>
            internal void InitVars() {
                this.columnAzonosito = base.Columns["Azonosito"];
                this.columnEJegy = base.Columns["EJegy"];
                this.columnFJegy = base.Columns["FJegy"];
                this.columnTanev = base.Columns["Tanev"];
                this.columnTantargyAz = base.Columns["TantargyAz"];
                this.columnTanuloAz = base.Columns["TanuloAz"];
            }

            /// <summary>
            /// Column creation order fixes the ItemArray positions used by AddEvvegiJegyekRow; only
            /// Azonosito gets a constraint.
            /// </summary>
            private void InitClass() {
                this.columnAzonosito = new System.Data.DataColumn("Azonosito", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAzonosito);
                this.columnEJegy = new System.Data.DataColumn("EJegy", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnEJegy);
                this.columnFJegy = new System.Data.DataColumn("FJegy", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnFJegy);
                this.columnTanev = new System.Data.DataColumn("Tanev", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTanev);
                this.columnTantargyAz = new System.Data.DataColumn("TantargyAz", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTantargyAz);
                this.columnTanuloAz = new System.Data.DataColumn("TanuloAz", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTanuloAz);
                // The final true makes Azonosito the primary key, which Rows.Find needs.
                this.Constraints.Add(new System.Data.UniqueConstraint("Constraint1", new System.Data.DataColumn[] {
                                this.columnAzonosito}, true));
                // Azonosito is generated for each new row and can never be DBNull.
                this.columnAzonosito.AutoIncrement = true;
                this.columnAzonosito.AllowDBNull = false;
                this.columnAzonosito.Unique = true;
            }

            /// <summary>
            /// Returns a detached typed row that joins the table only when added.
            /// </summary>
            public EvvegiJegyekRow NewEvvegiJegyekRow() {
                return ((EvvegiJegyekRow)(this.NewRow()));
            }

            /// <summary>
            /// Ensures that rows created through NewRow are EvvegiJegyekRow instances, as the casts
            /// throughout the table expect.
            /// </summary>
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new EvvegiJegyekRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(EvvegiJegyekRow);
            }

            /// <summary>
            /// Base event first, then the typed event with the same row and action.
            /// </summary>
            protected override void OnRowChanged(System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.EvvegiJegyekRowChanged != null))
                    this.EvvegiJegyekRowChanged(this, new EvvegiJegyekRowChangeEvent(((EvvegiJegyekRow)(e.Row)), e.Action));
            }

            /// <summary>
            /// Raised before a change is committed.
            /// </summary>
            protected override void OnRowChanging(System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.EvvegiJegyekRowChanging != null))
                    this.EvvegiJegyekRowChanging(this, new EvvegiJegyekRowChangeEvent(((EvvegiJegyekRow)(e.Row)), e.Action));
            }

            /// <summary>
            /// Raised after deletion.
            /// </summary>
            protected override void OnRowDeleted(System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.EvvegiJegyekRowDeleted != null))
                    this.EvvegiJegyekRowDeleted(this, new EvvegiJegyekRowChangeEvent(((EvvegiJegyekRow)(e.Row)), e.Action));
            }

            /// <summary>
            /// Raised before deletion.
            /// </summary>
            protected override void OnRowDeleting(System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.EvvegiJegyekRowDeleting != null))
                    this.EvvegiJegyekRowDeleting(this, new EvvegiJegyekRowChangeEvent(((EvvegiJegyekRow)(e.Row)), e.Action));
            }

            /// <summary>
            /// Removes the row outright rather than leaving it in the Deleted state.
            /// </summary>
            public void RemoveEvvegiJegyekRow(EvvegiJegyekRow row) {
                this.Rows.Remove(row);
            }
        }

		/// <summary>
		/// Represents strongly named DataRow class.
		/// </summary>
        [DebuggerStepThroughAttribute()]
        public class EvvegiJegyekRow : System.Data.DataRow {

            /// <summary>
            /// Owning table captured at construction, used for its column handles.
            /// </summary>
            private EvvegiJegyekDataTable tableEvvegiJegyek;

            internal EvvegiJegyekRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEvvegiJegyek = ((EvvegiJegyekDataTable)(base.Table));
            }
            #region Properties
            /// <summary>
            /// Represents the property Azonosito.
            /// </summary>
            public int Azonosito {
                get {
                    // Read without DBNull handling, since the Azonosito column disallows DBNull.
                    return ((int)(this[this.tableEvvegiJegyek.AzonositoColumn]));
                }
                set {
                    this[this.tableEvvegiJegyek.AzonositoColumn] = value;
                }
            }

            /// <summary>
            /// Represents the property EJegy.
            /// </summary>
            public int EJegy {
                get {
                    // Casting DBNull to int throws InvalidCastException, which is rethrown as
                    // StrongTypingException; check IsEJegyNull first when the cell may be empty.
                    try {
                        return ((int)(this[this.tableEvvegiJegyek.EJegyColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEvvegiJegyek.EJegyColumn] = value;
                }
            }

            /// <summary>
            /// Represents the property FJegy.
            /// </summary>
            public int FJegy {
                get {
                    // Same DBNull rule as EJegy; guard with IsFJegyNull.
                    try {
                        return ((int)(this[this.tableEvvegiJegyek.FJegyColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEvvegiJegyek.FJegyColumn] = value;
                }
            }

            /// <summary>
            /// Represents the property Tanev.
            /// </summary>
            public string Tanev {
                get {
                    // Same DBNull rule; guard with IsTanevNull.
                    try {
                        return ((string)(this[this.tableEvvegiJegyek.TanevColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEvvegiJegyek.TanevColumn] = value;
                }
            }

            /// <summary>
            /// Represents the property TantargyAz.
            /// </summary>
            public int TantargyAz {
                get {
                    // Same DBNull rule; this column has no constraint, so DBNull is a valid stored
                    // value that only the getter rejects.
                    try {
                        return ((int)(this[this.tableEvvegiJegyek.TantargyAzColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEvvegiJegyek.TantargyAzColumn] = value;
                }
            }

            /// <summary>
            /// Represents the property TanuloAz.
            /// </summary>
            public int TanuloAz {
                get {
                    // Same DBNull rule; guard with IsTanuloAzNull.
                    try {
                        return ((int)(this[this.tableEvvegiJegyek.TanuloAzColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEvvegiJegyek.TanuloAzColumn] = value;
                }
            }
            #endregion Properties

            /// <summary>
            /// Reports whether the EJegy cell holds DBNull, so a caller can avoid the exception in
            /// the EJegy getter.
            /// </summary>
            public bool IsEJegyNull() {
                return this.IsNull(this.tableEvvegiJegyek.EJegyColumn);
            }

            /// <summary>
            /// Clears EJegy to DBNull; the EJegy getter then throws until a value is set.
            /// </summary>
            public void SetEJegyNull() {
                this[this.tableEvvegiJegyek.EJegyColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// Reports whether the FJegy cell holds DBNull.
            /// </summary>
            public bool IsFJegyNull() {
                return this.IsNull(this.tableEvvegiJegyek.FJegyColumn);
            }

            /// <summary>
            /// Clears FJegy to DBNull.
            /// </summary>
            public void SetFJegyNull() {
                this[this.tableEvvegiJegyek.FJegyColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// Reports whether the Tanev cell holds DBNull.
            /// </summary>
            public bool IsTanevNull() {
                return this.IsNull(this.tableEvvegiJegyek.TanevColumn);
            }

            /// <summary>
            /// Clears Tanev to DBNull.
            /// </summary>
            public void SetTanevNull() {
                this[this.tableEvvegiJegyek.TanevColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// Reports whether the TantargyAz cell holds DBNull.
            /// </summary>
            public bool IsTantargyAzNull() {
                return this.IsNull(this.tableEvvegiJegyek.TantargyAzColumn);
            }

            /// <summary>
            /// Clears TantargyAz to DBNull; nothing in this table forbids it.
            /// </summary>
            public void SetTantargyAzNull() {
                this[this.tableEvvegiJegyek.TantargyAzColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// Reports whether the TanuloAz cell holds DBNull.
            /// </summary>
            public bool IsTanuloAzNull() {
                return this.IsNull(this.tableEvvegiJegyek.TanuloAzColumn);
            }

            /// <summary>
            /// Clears TanuloAz to DBNull.
            /// </summary>
            public void SetTanuloAzNull() {
                this[this.tableEvvegiJegyek.TanuloAzColumn] = System.Convert.DBNull;
            }
        }

		/// <summary>
		/// Row event argument class
		/// </summary>
        [DebuggerStepThroughAttribute()]
        public class EvvegiJegyekRowChangeEvent : System.EventArgs {

            /// <summary>
            /// The row that changed, taken from the base event arguments.
            /// </summary>
            private EvvegiJegyekRow eventRow;

            /// <summary>
            /// The action reported with the change.
            /// </summary>
            private System.Data.DataRowAction eventAction;
            #region Konstruktorok
            /// <summary>
            /// Created by EvvegiJegyekDataTable for each typed row event.
            /// </summary>
            public EvvegiJegyekRowChangeEvent(EvvegiJegyekRow row, System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            #endregion Konstruktorok

            public EvvegiJegyekRow Row {
                get {
                    return this.eventRow;
                }
            }

            public System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        #region Delegálás
        /// <summary>
        /// Signature for handlers of the four typed EvvegiJegyek row events; the sender is the
        /// table.
        /// </summary>
        public delegate void EvvegiJegyekRowChangeEventHandler(object sender, EvvegiJegyekRowChangeEvent e);

        /// <summary>
        /// Signature for handlers of the four typed Tantargyak row events; the sender is the table.
        /// </summary>
        public delegate void TantargyakRowChangeEventHandler(object sender, TantargyakRowChangeEvent e);
        #endregion Delegálás
    }
}
