namespace Hand.Fendevio.Athena.DenshiMaster2 {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("MasterDB")]
    public partial class MasterDB : global::System.Data.DataSet {
        
        private TM_ORG1DataTable tableTM_ORG1;
        
        private TM_ORG2DataTable tableTM_ORG2;
        
        private TM_ORG_TAXDataTable tableTM_ORG_TAX;
        
        private TM_TAX_RTDataTable tableTM_TAX_RT;
        
        private TM_ADDR_NDataTable tableTM_ADDR_N;
        
        private TM_ORG_TAXCTLDataTable tableTM_ORG_TAXCTL;
        
        private VERSION_TABLEDataTable tableVERSION_TABLE;
        
        private TM_CODEDataTable tableTM_CODE;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MasterDB() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TM_ORG1DataTable TM_ORG1 {
            get {
                return this.tableTM_ORG1;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TM_ORG2DataTable TM_ORG2 {
            get {
                return this.tableTM_ORG2;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TM_ORG_TAXDataTable TM_ORG_TAX {
            get {
                return this.tableTM_ORG_TAX;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TM_TAX_RTDataTable TM_TAX_RT {
            get {
                return this.tableTM_TAX_RT;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TM_ADDR_NDataTable TM_ADDR_N {
            get {
                return this.tableTM_ADDR_N;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TM_ORG_TAXCTLDataTable TM_ORG_TAXCTL {
            get {
                return this.tableTM_ORG_TAXCTL;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public VERSION_TABLEDataTable VERSION_TABLE {
            get {
                return this.tableVERSION_TABLE;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TM_CODEDataTable TM_CODE {
            get {
                return this.tableTM_CODE;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            MasterDB cln = ((MasterDB)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.tableTM_ORG1 = ((TM_ORG1DataTable)(base.Tables["TM_ORG1"]));
            if ((this.tableTM_ORG1 != null)) {
                this.tableTM_ORG1.InitVars();
            }
            this.tableTM_ORG2 = ((TM_ORG2DataTable)(base.Tables["TM_ORG2"]));
            if ((this.tableTM_ORG2 != null)) {
                this.tableTM_ORG2.InitVars();
            }
            this.tableTM_ORG_TAX = ((TM_ORG_TAXDataTable)(base.Tables["TM_ORG_TAX"]));
            if ((this.tableTM_ORG_TAX != null)) {
                this.tableTM_ORG_TAX.InitVars();
            }
            this.tableTM_TAX_RT = ((TM_TAX_RTDataTable)(base.Tables["TM_TAX_RT"]));
            if ((this.tableTM_TAX_RT != null)) {
                this.tableTM_TAX_RT.InitVars();
            }
            this.tableTM_ADDR_N = ((TM_ADDR_NDataTable)(base.Tables["TM_ADDR_N"]));
            if ((this.tableTM_ADDR_N != null)) {
                this.tableTM_ADDR_N.InitVars();
            }
            this.tableTM_ORG_TAXCTL = ((TM_ORG_TAXCTLDataTable)(base.Tables["TM_ORG_TAXCTL"]));
            if ((this.tableTM_ORG_TAXCTL != null)) {
                this.tableTM_ORG_TAXCTL.InitVars();
            }
            this.tableVERSION_TABLE = ((VERSION_TABLEDataTable)(base.Tables["VERSION_TABLE"]));
            if ((this.tableVERSION_TABLE != null)) {
                this.tableVERSION_TABLE.InitVars();
            }
            this.tableTM_CODE = ((TM_CODEDataTable)(base.Tables["TM_CODE"]));
            if ((this.tableTM_CODE != null)) {
                this.tableTM_CODE.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "MasterDB";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/MasterDB.xsd";
            this.EnforceConstraints = true;
            this.tableTM_ORG1 = new TM_ORG1DataTable();
            base.Tables.Add(this.tableTM_ORG1);
            this.tableTM_ORG2 = new TM_ORG2DataTable();
            base.Tables.Add(this.tableTM_ORG2);
            this.tableTM_ORG_TAX = new TM_ORG_TAXDataTable();
            base.Tables.Add(this.tableTM_ORG_TAX);
            this.tableTM_TAX_RT = new TM_TAX_RTDataTable();
            base.Tables.Add(this.tableTM_TAX_RT);
            this.tableTM_ADDR_N = new TM_ADDR_NDataTable();
            base.Tables.Add(this.tableTM_ADDR_N);
            this.tableTM_ORG_TAXCTL = new TM_ORG_TAXCTLDataTable();
            base.Tables.Add(this.tableTM_ORG_TAXCTL);
            this.tableVERSION_TABLE = new VERSION_TABLEDataTable();
            base.Tables.Add(this.tableVERSION_TABLE);
            this.tableTM_CODE = new TM_CODEDataTable();
            base.Tables.Add(this.tableTM_CODE);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TM_ORG1DataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnORG1_CD;
            
            private global::System.Data.DataColumn columnSDATE;
            
            private global::System.Data.DataColumn columnEDATE;
            
            private global::System.Data.DataColumn columnKS_KBN;
            
            private global::System.Data.DataColumn columnORG1_NAME;
            
            private global::System.Data.DataColumn columnORG1_KANA;
            
            private global::System.Data.DataColumn columnRCPT_CTR_ID;
            
            private global::System.Data.DataColumn columnRPT_FLG;
            
            private global::System.Data.DataColumn columnUDATE;
            
            private global::System.Data.DataColumn columnDEL_FLG;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TM_ORG1DataTable() {
                this.TableName = "TM_ORG1";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ORG1_CDColumn {
                get {
                    return this.columnORG1_CD;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SDATEColumn {
                get {
                    return this.columnSDATE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EDATEColumn {
                get {
                    return this.columnEDATE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn KS_KBNColumn {
                get {
                    return this.columnKS_KBN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ORG1_NAMEColumn {
                get {
                    return this.columnORG1_NAME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ORG1_KANAColumn {
                get {
                    return this.columnORG1_KANA;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RCPT_CTR_IDColumn {
                get {
                    return this.columnRCPT_CTR_ID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RPT_FLGColumn {
                get {
                    return this.columnRPT_FLG;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDATEColumn {
                get {
                    return this.columnUDATE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DEL_FLGColumn {
                get {
                    return this.columnDEL_FLG;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TM_ORG1Row this[int index] {
                get {
                    return ((TM_ORG1Row)(this.Rows[index]));
                }
            }
            
            public event TM_ORG1RowChangeEventHandler TM_ORG1RowChanging;
            
            public event TM_ORG1RowChangeEventHandler TM_ORG1RowChanged;
            
            public event TM_ORG1RowChangeEventHandler TM_ORG1RowDeleting;
            
            public event TM_ORG1RowChangeEventHandler TM_ORG1RowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddTM_ORG1Row(TM_ORG1Row row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TM_ORG1Row AddTM_ORG1Row(string ORG1_CD, string SDATE, string EDATE, string KS_KBN, string ORG1_NAME, string ORG1_KANA, string RCPT_CTR_ID, string RPT_FLG, string UDATE, string DEL_FLG) {
                TM_ORG1Row rowTM_ORG1Row = ((TM_ORG1Row)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ORG1_CD,
                        SDATE,
                        EDATE,
                        KS_KBN,
                        ORG1_NAME,
                        ORG1_KANA,
                        RCPT_CTR_ID,
                        RPT_FLG,
                        UDATE,
                        DEL_FLG};
                rowTM_ORG1Row.ItemArray = columnValuesArray;
                this.Rows.Add(rowTM_ORG1Row);
                return rowTM_ORG1Row;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                TM_ORG1DataTable cln = ((TM_ORG1DataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new TM_ORG1DataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnORG1_CD = base.Columns["ORG1_CD"];
                this.columnSDATE = base.Columns["SDATE"];
                this.columnEDATE = base.Columns["EDATE"];
                this.columnKS_KBN = base.Columns["KS_KBN"];
                this.columnORG1_NAME = base.Columns["ORG1_NAME"];
                this.columnORG1_KANA = base.Columns["ORG1_KANA"];
                this.columnRCPT_CTR_ID = base.Columns["RCPT_CTR_ID"];
                this.columnRPT_FLG = base.Columns["RPT_FLG"];
                this.columnUDATE = base.Columns["UDATE"];
                this.columnDEL_FLG = base.Columns["DEL_FLG"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnORG1_CD = new global::System.Data.DataColumn("ORG1_CD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG1_CD);
                this.columnSDATE = new global::System.Data.DataColumn("SDATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDATE);
                this.columnEDATE = new global::System.Data.DataColumn("EDATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEDATE);
                this.columnKS_KBN = new global::System.Data.DataColumn("KS_KBN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKS_KBN);
                this.columnORG1_NAME = new global::System.Data.DataColumn("ORG1_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG1_NAME);
                this.columnORG1_KANA = new global::System.Data.DataColumn("ORG1_KANA", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG1_KANA);
                this.columnRCPT_CTR_ID = new global::System.Data.DataColumn("RCPT_CTR_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRCPT_CTR_ID);
                this.columnRPT_FLG = new global::System.Data.DataColumn("RPT_FLG", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRPT_FLG);
                this.columnUDATE = new global::System.Data.DataColumn("UDATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUDATE);
                this.columnDEL_FLG = new global::System.Data.DataColumn("DEL_FLG", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEL_FLG);
                this.columnORG1_CD.AllowDBNull = false;
                this.columnSDATE.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TM_ORG1Row NewTM_ORG1Row() {
                return ((TM_ORG1Row)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TM_ORG1Row(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(TM_ORG1Row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TM_ORG1RowChanged != null)) {
                    this.TM_ORG1RowChanged(this, new TM_ORG1RowChangeEvent(((TM_ORG1Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TM_ORG1RowChanging != null)) {
                    this.TM_ORG1RowChanging(this, new TM_ORG1RowChangeEvent(((TM_ORG1Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TM_ORG1RowDeleted != null)) {
                    this.TM_ORG1RowDeleted(this, new TM_ORG1RowChangeEvent(((TM_ORG1Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TM_ORG1RowDeleting != null)) {
                    this.TM_ORG1RowDeleting(this, new TM_ORG1RowChangeEvent(((TM_ORG1Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveTM_ORG1Row(TM_ORG1Row row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TM_ORG2DataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnORG1_CD;
            
            private global::System.Data.DataColumn columnORG2_CD;
            
            private global::System.Data.DataColumn columnORG3_CD;
            
            private global::System.Data.DataColumn columnSDATE;
            
            private global::System.Data.DataColumn columnEDATE;
            
            private global::System.Data.DataColumn columnORG_KBN;
            
            private global::System.Data.DataColumn columnORG2_NAME;
            
            private global::System.Data.DataColumn columnORG2_KANA;
            
            private global::System.Data.DataColumn columnORG_NAME1;
            
            private global::System.Data.DataColumn columnORG_NAME2;
            
            private global::System.Data.DataColumn columnORG_NAME;
            
            private global::System.Data.DataColumn columnPST_NUM;
            
            private global::System.Data.DataColumn columnADDR;
            
            private global::System.Data.DataColumn columnTEL_NUM;
            
            private global::System.Data.DataColumn columnORG3_NAME;
            
            private global::System.Data.DataColumn columnRPT_FLG;
            
            private global::System.Data.DataColumn columnUDATE;
            
            private global::System.Data.DataColumn columnDEL_FLG;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TM_ORG2DataTable() {
                this.TableName = "TM_ORG2";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ORG1_CDColumn {
                get {
                    return this.columnORG1_CD;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ORG2_CDColumn {
                get {
                    return this.columnORG2_CD;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ORG3_CDColumn {
                get {
                    return this.columnORG3_CD;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SDATEColumn {
                get {
                    return this.columnSDATE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EDATEColumn {
                get {
                    return this.columnEDATE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ORG_KBNColumn {
                get {
                    return this.columnORG_KBN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ORG2_NAMEColumn {
                get {
                    return this.columnORG2_NAME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ORG2_KANAColumn {
                get {
                    return this.columnORG2_KANA;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ORG_NAME1Column {
                get {
                    return this.columnORG_NAME1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ORG_NAME2Column {
                get {
                    return this.columnORG_NAME2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ORG_NAMEColumn {
                get {
                    return this.columnORG_NAME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PST_NUMColumn {
                get {
                    return this.columnPST_NUM;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ADDRColumn {
                get {
                    return this.columnADDR;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TEL_NUMColumn {
                get {
                    return this.columnTEL_NUM;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ORG3_NAMEColumn {
                get {
                    return this.columnORG3_NAME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RPT_FLGColumn {
                get {
                    return this.columnRPT_FLG;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDATEColumn {
                get {
                    return this.columnUDATE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DEL_FLGColumn {
                get {
                    return this.columnDEL_FLG;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TM_ORG2Row this[int index] {
                get {
                    return ((TM_ORG2Row)(this.Rows[index]));
                }
            }
            
            public event TM_ORG2RowChangeEventHandler TM_ORG2RowChanging;
            
            public event TM_ORG2RowChangeEventHandler TM_ORG2RowChanged;
            
            public event TM_ORG2RowChangeEventHandler TM_ORG2RowDeleting;
            
            public event TM_ORG2RowChangeEventHandler TM_ORG2RowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddTM_ORG2Row(TM_ORG2Row row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TM_ORG2Row AddTM_ORG2Row(string ORG1_CD, string ORG2_CD, string ORG3_CD, string SDATE, string EDATE, string ORG_KBN, string ORG2_NAME, string ORG2_KANA, string ORG_NAME1, string ORG_NAME2, string ORG_NAME, string PST_NUM, string ADDR, string TEL_NUM, string ORG3_NAME, string RPT_FLG, string UDATE, string DEL_FLG) {
                TM_ORG2Row rowTM_ORG2Row = ((TM_ORG2Row)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ORG1_CD,
                        ORG2_CD,
                        ORG3_CD,
                        SDATE,
                        EDATE,
                        ORG_KBN,
                        ORG2_NAME,
                        ORG2_KANA,
                        ORG_NAME1,
                        ORG_NAME2,
                        ORG_NAME,
                        PST_NUM,
                        ADDR,
                        TEL_NUM,
                        ORG3_NAME,
                        RPT_FLG,
                        UDATE,
                        DEL_FLG};
                rowTM_ORG2Row.ItemArray = columnValuesArray;
                this.Rows.Add(rowTM_ORG2Row);
                return rowTM_ORG2Row;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                TM_ORG2DataTable cln = ((TM_ORG2DataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new TM_ORG2DataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnORG1_CD = base.Columns["ORG1_CD"];
                this.columnORG2_CD = base.Columns["ORG2_CD"];
                this.columnORG3_CD = base.Columns["ORG3_CD"];
                this.columnSDATE = base.Columns["SDATE"];
                this.columnEDATE = base.Columns["EDATE"];
                this.columnORG_KBN = base.Columns["ORG_KBN"];
                this.columnORG2_NAME = base.Columns["ORG2_NAME"];
                this.columnORG2_KANA = base.Columns["ORG2_KANA"];
                this.columnORG_NAME1 = base.Columns["ORG_NAME1"];
                this.columnORG_NAME2 = base.Columns["ORG_NAME2"];
                this.columnORG_NAME = base.Columns["ORG_NAME"];
                this.columnPST_NUM = base.Columns["PST_NUM"];
                this.columnADDR = base.Columns["ADDR"];
                this.columnTEL_NUM = base.Columns["TEL_NUM"];
                this.columnORG3_NAME = base.Columns["ORG3_NAME"];
                this.columnRPT_FLG = base.Columns["RPT_FLG"];
                this.columnUDATE = base.Columns["UDATE"];
                this.columnDEL_FLG = base.Columns["DEL_FLG"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnORG1_CD = new global::System.Data.DataColumn("ORG1_CD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG1_CD);
                this.columnORG2_CD = new global::System.Data.DataColumn("ORG2_CD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG2_CD);
                this.columnORG3_CD = new global::System.Data.DataColumn("ORG3_CD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG3_CD);
                this.columnSDATE = new global::System.Data.DataColumn("SDATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDATE);
                this.columnEDATE = new global::System.Data.DataColumn("EDATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEDATE);
                this.columnORG_KBN = new global::System.Data.DataColumn("ORG_KBN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG_KBN);
                this.columnORG2_NAME = new global::System.Data.DataColumn("ORG2_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG2_NAME);
                this.columnORG2_KANA = new global::System.Data.DataColumn("ORG2_KANA", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG2_KANA);
                this.columnORG_NAME1 = new global::System.Data.DataColumn("ORG_NAME1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG_NAME1);
                this.columnORG_NAME2 = new global::System.Data.DataColumn("ORG_NAME2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG_NAME2);
                this.columnORG_NAME = new global::System.Data.DataColumn("ORG_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG_NAME);
                this.columnPST_NUM = new global::System.Data.DataColumn("PST_NUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPST_NUM);
                this.columnADDR = new global::System.Data.DataColumn("ADDR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnADDR);
                this.columnTEL_NUM = new global::System.Data.DataColumn("TEL_NUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTEL_NUM);
                this.columnORG3_NAME = new global::System.Data.DataColumn("ORG3_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG3_NAME);
                this.columnRPT_FLG = new global::System.Data.DataColumn("RPT_FLG", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRPT_FLG);
                this.columnUDATE = new global::System.Data.DataColumn("UDATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUDATE);
                this.columnDEL_FLG = new global::System.Data.DataColumn("DEL_FLG", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEL_FLG);
                this.columnORG1_CD.AllowDBNull = false;
                this.columnORG2_CD.AllowDBNull = false;
                this.columnORG3_CD.AllowDBNull = false;
                this.columnSDATE.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TM_ORG2Row NewTM_ORG2Row() {
                return ((TM_ORG2Row)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TM_ORG2Row(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(TM_ORG2Row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TM_ORG2RowChanged != null)) {
                    this.TM_ORG2RowChanged(this, new TM_ORG2RowChangeEvent(((TM_ORG2Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TM_ORG2RowChanging != null)) {
                    this.TM_ORG2RowChanging(this, new TM_ORG2RowChangeEvent(((TM_ORG2Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TM_ORG2RowDeleted != null)) {
                    this.TM_ORG2RowDeleted(this, new TM_ORG2RowChangeEvent(((TM_ORG2Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TM_ORG2RowDeleting != null)) {
                    this.TM_ORG2RowDeleting(this, new TM_ORG2RowChangeEvent(((TM_ORG2Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveTM_ORG2Row(TM_ORG2Row row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TM_ORG_TAXDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnORG1_CD;
            
            private global::System.Data.DataColumn columnORG2_CD;
            
            private global::System.Data.DataColumn columnORG3_CD;
            
            private global::System.Data.DataColumn columnTAX_KBN;
            
            private global::System.Data.DataColumn columnSDATE;
            
            private global::System.Data.DataColumn columnEDATE;
            
            private global::System.Data.DataColumn columnORG4_NAME;
            
            private global::System.Data.DataColumn columnRPT_FLG;
            
            private global::System.Data.DataColumn columnPRE_DAT_FLG;
            
            private global::System.Data.DataColumn columnKANA_FLG;
            
            private global::System.Data.DataColumn columnIDO_KBN;
            
            private global::System.Data.DataColumn columnSYUSEI_KBN;
            
            private global::System.Data.DataColumn columnORG_NAME;
            
            private global::System.Data.DataColumn columnTEL_NUM;
            
            private global::System.Data.DataColumn columnUDATE;
            
            private global::System.Data.DataColumn columnDEL_FLG;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TM_ORG_TAXDataTable() {
                this.TableName = "TM_ORG_TAX";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ORG1_CDColumn {
                get {
                    return this.columnORG1_CD;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ORG2_CDColumn {
                get {
                    return this.columnORG2_CD;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ORG3_CDColumn {
                get {
                    return this.columnORG3_CD;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TAX_KBNColumn {
                get {
                    return this.columnTAX_KBN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SDATEColumn {
                get {
                    return this.columnSDATE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EDATEColumn {
                get {
                    return this.columnEDATE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ORG4_NAMEColumn {
                get {
                    return this.columnORG4_NAME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RPT_FLGColumn {
                get {
                    return this.columnRPT_FLG;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PRE_DAT_FLGColumn {
                get {
                    return this.columnPRE_DAT_FLG;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn KANA_FLGColumn {
                get {
                    return this.columnKANA_FLG;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDO_KBNColumn {
                get {
                    return this.columnIDO_KBN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SYUSEI_KBNColumn {
                get {
                    return this.columnSYUSEI_KBN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ORG_NAMEColumn {
                get {
                    return this.columnORG_NAME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TEL_NUMColumn {
                get {
                    return this.columnTEL_NUM;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDATEColumn {
                get {
                    return this.columnUDATE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DEL_FLGColumn {
                get {
                    return this.columnDEL_FLG;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TM_ORG_TAXRow this[int index] {
                get {
                    return ((TM_ORG_TAXRow)(this.Rows[index]));
                }
            }
            
            public event TM_ORG_TAXRowChangeEventHandler TM_ORG_TAXRowChanging;
            
            public event TM_ORG_TAXRowChangeEventHandler TM_ORG_TAXRowChanged;
            
            public event TM_ORG_TAXRowChangeEventHandler TM_ORG_TAXRowDeleting;
            
            public event TM_ORG_TAXRowChangeEventHandler TM_ORG_TAXRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddTM_ORG_TAXRow(TM_ORG_TAXRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TM_ORG_TAXRow AddTM_ORG_TAXRow(string ORG1_CD, string ORG2_CD, string ORG3_CD, string TAX_KBN, string SDATE, string EDATE, string ORG4_NAME, string RPT_FLG, string PRE_DAT_FLG, string KANA_FLG, string IDO_KBN, string SYUSEI_KBN, string ORG_NAME, string TEL_NUM, string UDATE, string DEL_FLG) {
                TM_ORG_TAXRow rowTM_ORG_TAXRow = ((TM_ORG_TAXRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ORG1_CD,
                        ORG2_CD,
                        ORG3_CD,
                        TAX_KBN,
                        SDATE,
                        EDATE,
                        ORG4_NAME,
                        RPT_FLG,
                        PRE_DAT_FLG,
                        KANA_FLG,
                        IDO_KBN,
                        SYUSEI_KBN,
                        ORG_NAME,
                        TEL_NUM,
                        UDATE,
                        DEL_FLG};
                rowTM_ORG_TAXRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowTM_ORG_TAXRow);
                return rowTM_ORG_TAXRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                TM_ORG_TAXDataTable cln = ((TM_ORG_TAXDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new TM_ORG_TAXDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnORG1_CD = base.Columns["ORG1_CD"];
                this.columnORG2_CD = base.Columns["ORG2_CD"];
                this.columnORG3_CD = base.Columns["ORG3_CD"];
                this.columnTAX_KBN = base.Columns["TAX_KBN"];
                this.columnSDATE = base.Columns["SDATE"];
                this.columnEDATE = base.Columns["EDATE"];
                this.columnORG4_NAME = base.Columns["ORG4_NAME"];
                this.columnRPT_FLG = base.Columns["RPT_FLG"];
                this.columnPRE_DAT_FLG = base.Columns["PRE_DAT_FLG"];
                this.columnKANA_FLG = base.Columns["KANA_FLG"];
                this.columnIDO_KBN = base.Columns["IDO_KBN"];
                this.columnSYUSEI_KBN = base.Columns["SYUSEI_KBN"];
                this.columnORG_NAME = base.Columns["ORG_NAME"];
                this.columnTEL_NUM = base.Columns["TEL_NUM"];
                this.columnUDATE = base.Columns["UDATE"];
                this.columnDEL_FLG = base.Columns["DEL_FLG"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnORG1_CD = new global::System.Data.DataColumn("ORG1_CD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG1_CD);
                this.columnORG2_CD = new global::System.Data.DataColumn("ORG2_CD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG2_CD);
                this.columnORG3_CD = new global::System.Data.DataColumn("ORG3_CD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG3_CD);
                this.columnTAX_KBN = new global::System.Data.DataColumn("TAX_KBN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAX_KBN);
                this.columnSDATE = new global::System.Data.DataColumn("SDATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDATE);
                this.columnEDATE = new global::System.Data.DataColumn("EDATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEDATE);
                this.columnORG4_NAME = new global::System.Data.DataColumn("ORG4_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG4_NAME);
                this.columnRPT_FLG = new global::System.Data.DataColumn("RPT_FLG", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRPT_FLG);
                this.columnPRE_DAT_FLG = new global::System.Data.DataColumn("PRE_DAT_FLG", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRE_DAT_FLG);
                this.columnKANA_FLG = new global::System.Data.DataColumn("KANA_FLG", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKANA_FLG);
                this.columnIDO_KBN = new global::System.Data.DataColumn("IDO_KBN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDO_KBN);
                this.columnSYUSEI_KBN = new global::System.Data.DataColumn("SYUSEI_KBN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSYUSEI_KBN);
                this.columnORG_NAME = new global::System.Data.DataColumn("ORG_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG_NAME);
                this.columnTEL_NUM = new global::System.Data.DataColumn("TEL_NUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTEL_NUM);
                this.columnUDATE = new global::System.Data.DataColumn("UDATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUDATE);
                this.columnDEL_FLG = new global::System.Data.DataColumn("DEL_FLG", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEL_FLG);
                this.columnORG1_CD.AllowDBNull = false;
                this.columnORG2_CD.AllowDBNull = false;
                this.columnORG3_CD.AllowDBNull = false;
                this.columnTAX_KBN.AllowDBNull = false;
                this.columnSDATE.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TM_ORG_TAXRow NewTM_ORG_TAXRow() {
                return ((TM_ORG_TAXRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TM_ORG_TAXRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(TM_ORG_TAXRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TM_ORG_TAXRowChanged != null)) {
                    this.TM_ORG_TAXRowChanged(this, new TM_ORG_TAXRowChangeEvent(((TM_ORG_TAXRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TM_ORG_TAXRowChanging != null)) {
                    this.TM_ORG_TAXRowChanging(this, new TM_ORG_TAXRowChangeEvent(((TM_ORG_TAXRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TM_ORG_TAXRowDeleted != null)) {
                    this.TM_ORG_TAXRowDeleted(this, new TM_ORG_TAXRowChangeEvent(((TM_ORG_TAXRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TM_ORG_TAXRowDeleting != null)) {
                    this.TM_ORG_TAXRowDeleting(this, new TM_ORG_TAXRowChangeEvent(((TM_ORG_TAXRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveTM_ORG_TAXRow(TM_ORG_TAXRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TM_TAX_RTDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnORG1_CD;
            
            private global::System.Data.DataColumn columnTAX_RT_KBN;
            
            private global::System.Data.DataColumn columnRENBAN;
            
            private global::System.Data.DataColumn columnSDATE;
            
            private global::System.Data.DataColumn columnEDATE;
            
            private global::System.Data.DataColumn columnTAX_RT1;
            
            private global::System.Data.DataColumn columnTAX_RT2;
            
            private global::System.Data.DataColumn columnCALC_KBN;
            
            private global::System.Data.DataColumn columnMEMO;
            
            private global::System.Data.DataColumn columnUDATE;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TM_TAX_RTDataTable() {
                this.TableName = "TM_TAX_RT";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ORG1_CDColumn {
                get {
                    return this.columnORG1_CD;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TAX_RT_KBNColumn {
                get {
                    return this.columnTAX_RT_KBN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RENBANColumn {
                get {
                    return this.columnRENBAN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SDATEColumn {
                get {
                    return this.columnSDATE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EDATEColumn {
                get {
                    return this.columnEDATE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TAX_RT1Column {
                get {
                    return this.columnTAX_RT1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TAX_RT2Column {
                get {
                    return this.columnTAX_RT2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CALC_KBNColumn {
                get {
                    return this.columnCALC_KBN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MEMOColumn {
                get {
                    return this.columnMEMO;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDATEColumn {
                get {
                    return this.columnUDATE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TM_TAX_RTRow this[int index] {
                get {
                    return ((TM_TAX_RTRow)(this.Rows[index]));
                }
            }
            
            public event TM_TAX_RTRowChangeEventHandler TM_TAX_RTRowChanging;
            
            public event TM_TAX_RTRowChangeEventHandler TM_TAX_RTRowChanged;
            
            public event TM_TAX_RTRowChangeEventHandler TM_TAX_RTRowDeleting;
            
            public event TM_TAX_RTRowChangeEventHandler TM_TAX_RTRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddTM_TAX_RTRow(TM_TAX_RTRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TM_TAX_RTRow AddTM_TAX_RTRow(string ORG1_CD, string TAX_RT_KBN, string RENBAN, string SDATE, string EDATE, string TAX_RT1, string TAX_RT2, string CALC_KBN, string MEMO, string UDATE) {
                TM_TAX_RTRow rowTM_TAX_RTRow = ((TM_TAX_RTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ORG1_CD,
                        TAX_RT_KBN,
                        RENBAN,
                        SDATE,
                        EDATE,
                        TAX_RT1,
                        TAX_RT2,
                        CALC_KBN,
                        MEMO,
                        UDATE};
                rowTM_TAX_RTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowTM_TAX_RTRow);
                return rowTM_TAX_RTRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                TM_TAX_RTDataTable cln = ((TM_TAX_RTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new TM_TAX_RTDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnORG1_CD = base.Columns["ORG1_CD"];
                this.columnTAX_RT_KBN = base.Columns["TAX_RT_KBN"];
                this.columnRENBAN = base.Columns["RENBAN"];
                this.columnSDATE = base.Columns["SDATE"];
                this.columnEDATE = base.Columns["EDATE"];
                this.columnTAX_RT1 = base.Columns["TAX_RT1"];
                this.columnTAX_RT2 = base.Columns["TAX_RT2"];
                this.columnCALC_KBN = base.Columns["CALC_KBN"];
                this.columnMEMO = base.Columns["MEMO"];
                this.columnUDATE = base.Columns["UDATE"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnORG1_CD = new global::System.Data.DataColumn("ORG1_CD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG1_CD);
                this.columnTAX_RT_KBN = new global::System.Data.DataColumn("TAX_RT_KBN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAX_RT_KBN);
                this.columnRENBAN = new global::System.Data.DataColumn("RENBAN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRENBAN);
                this.columnSDATE = new global::System.Data.DataColumn("SDATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDATE);
                this.columnEDATE = new global::System.Data.DataColumn("EDATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEDATE);
                this.columnTAX_RT1 = new global::System.Data.DataColumn("TAX_RT1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAX_RT1);
                this.columnTAX_RT2 = new global::System.Data.DataColumn("TAX_RT2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAX_RT2);
                this.columnCALC_KBN = new global::System.Data.DataColumn("CALC_KBN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCALC_KBN);
                this.columnMEMO = new global::System.Data.DataColumn("MEMO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMEMO);
                this.columnUDATE = new global::System.Data.DataColumn("UDATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUDATE);
                this.columnORG1_CD.AllowDBNull = false;
                this.columnTAX_RT_KBN.AllowDBNull = false;
                this.columnRENBAN.AllowDBNull = false;
                this.columnSDATE.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TM_TAX_RTRow NewTM_TAX_RTRow() {
                return ((TM_TAX_RTRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TM_TAX_RTRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(TM_TAX_RTRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TM_TAX_RTRowChanged != null)) {
                    this.TM_TAX_RTRowChanged(this, new TM_TAX_RTRowChangeEvent(((TM_TAX_RTRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TM_TAX_RTRowChanging != null)) {
                    this.TM_TAX_RTRowChanging(this, new TM_TAX_RTRowChangeEvent(((TM_TAX_RTRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TM_TAX_RTRowDeleted != null)) {
                    this.TM_TAX_RTRowDeleted(this, new TM_TAX_RTRowChangeEvent(((TM_TAX_RTRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TM_TAX_RTRowDeleting != null)) {
                    this.TM_TAX_RTRowDeleting(this, new TM_TAX_RTRowChangeEvent(((TM_TAX_RTRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveTM_TAX_RTRow(TM_TAX_RTRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TM_ADDR_NDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnADDR_CD;
            
            private global::System.Data.DataColumn columnNEW_ADDR_CD;
            
            private global::System.Data.DataColumn columnSUM_ADDR_CD1;
            
            private global::System.Data.DataColumn columnSUM_ADDR_CD2;
            
            private global::System.Data.DataColumn columnADDR_KBN;
            
            private global::System.Data.DataColumn columnADDR_NAME1;
            
            private global::System.Data.DataColumn columnADDR_NAME2;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TM_ADDR_NDataTable() {
                this.TableName = "TM_ADDR_N";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ADDR_CDColumn {
                get {
                    return this.columnADDR_CD;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NEW_ADDR_CDColumn {
                get {
                    return this.columnNEW_ADDR_CD;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SUM_ADDR_CD1Column {
                get {
                    return this.columnSUM_ADDR_CD1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SUM_ADDR_CD2Column {
                get {
                    return this.columnSUM_ADDR_CD2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ADDR_KBNColumn {
                get {
                    return this.columnADDR_KBN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ADDR_NAME1Column {
                get {
                    return this.columnADDR_NAME1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ADDR_NAME2Column {
                get {
                    return this.columnADDR_NAME2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TM_ADDR_NRow this[int index] {
                get {
                    return ((TM_ADDR_NRow)(this.Rows[index]));
                }
            }
            
            public event TM_ADDR_NRowChangeEventHandler TM_ADDR_NRowChanging;
            
            public event TM_ADDR_NRowChangeEventHandler TM_ADDR_NRowChanged;
            
            public event TM_ADDR_NRowChangeEventHandler TM_ADDR_NRowDeleting;
            
            public event TM_ADDR_NRowChangeEventHandler TM_ADDR_NRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddTM_ADDR_NRow(TM_ADDR_NRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TM_ADDR_NRow AddTM_ADDR_NRow(string ADDR_CD, string NEW_ADDR_CD, string SUM_ADDR_CD1, string SUM_ADDR_CD2, string ADDR_KBN, string ADDR_NAME1, string ADDR_NAME2) {
                TM_ADDR_NRow rowTM_ADDR_NRow = ((TM_ADDR_NRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ADDR_CD,
                        NEW_ADDR_CD,
                        SUM_ADDR_CD1,
                        SUM_ADDR_CD2,
                        ADDR_KBN,
                        ADDR_NAME1,
                        ADDR_NAME2};
                rowTM_ADDR_NRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowTM_ADDR_NRow);
                return rowTM_ADDR_NRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                TM_ADDR_NDataTable cln = ((TM_ADDR_NDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new TM_ADDR_NDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnADDR_CD = base.Columns["ADDR_CD"];
                this.columnNEW_ADDR_CD = base.Columns["NEW_ADDR_CD"];
                this.columnSUM_ADDR_CD1 = base.Columns["SUM_ADDR_CD1"];
                this.columnSUM_ADDR_CD2 = base.Columns["SUM_ADDR_CD2"];
                this.columnADDR_KBN = base.Columns["ADDR_KBN"];
                this.columnADDR_NAME1 = base.Columns["ADDR_NAME1"];
                this.columnADDR_NAME2 = base.Columns["ADDR_NAME2"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnADDR_CD = new global::System.Data.DataColumn("ADDR_CD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnADDR_CD);
                this.columnNEW_ADDR_CD = new global::System.Data.DataColumn("NEW_ADDR_CD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNEW_ADDR_CD);
                this.columnSUM_ADDR_CD1 = new global::System.Data.DataColumn("SUM_ADDR_CD1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUM_ADDR_CD1);
                this.columnSUM_ADDR_CD2 = new global::System.Data.DataColumn("SUM_ADDR_CD2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUM_ADDR_CD2);
                this.columnADDR_KBN = new global::System.Data.DataColumn("ADDR_KBN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnADDR_KBN);
                this.columnADDR_NAME1 = new global::System.Data.DataColumn("ADDR_NAME1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnADDR_NAME1);
                this.columnADDR_NAME2 = new global::System.Data.DataColumn("ADDR_NAME2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnADDR_NAME2);
                this.columnADDR_CD.AllowDBNull = false;
                this.columnNEW_ADDR_CD.AllowDBNull = false;
                this.columnSUM_ADDR_CD1.AllowDBNull = false;
                this.columnSUM_ADDR_CD2.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TM_ADDR_NRow NewTM_ADDR_NRow() {
                return ((TM_ADDR_NRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TM_ADDR_NRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(TM_ADDR_NRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TM_ADDR_NRowChanged != null)) {
                    this.TM_ADDR_NRowChanged(this, new TM_ADDR_NRowChangeEvent(((TM_ADDR_NRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TM_ADDR_NRowChanging != null)) {
                    this.TM_ADDR_NRowChanging(this, new TM_ADDR_NRowChangeEvent(((TM_ADDR_NRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TM_ADDR_NRowDeleted != null)) {
                    this.TM_ADDR_NRowDeleted(this, new TM_ADDR_NRowChangeEvent(((TM_ADDR_NRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TM_ADDR_NRowDeleting != null)) {
                    this.TM_ADDR_NRowDeleting(this, new TM_ADDR_NRowChangeEvent(((TM_ADDR_NRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveTM_ADDR_NRow(TM_ADDR_NRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TM_ORG_TAXCTLDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnORG1_CD;
            
            private global::System.Data.DataColumn columnORG2_CD;
            
            private global::System.Data.DataColumn columnORG3_CD;
            
            private global::System.Data.DataColumn columnTAX_KBN;
            
            private global::System.Data.DataColumn columnSDATE;
            
            private global::System.Data.DataColumn columnSDATE_1;
            
            private global::System.Data.DataColumn columnSDATE_2;
            
            private global::System.Data.DataColumn columnSDATE_3;
            
            private global::System.Data.DataColumn columnSDATE_4;
            
            private global::System.Data.DataColumn columnSDATE_5;
            
            private global::System.Data.DataColumn columnUDATE;
            
            private global::System.Data.DataColumn columnDEL_FLG;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TM_ORG_TAXCTLDataTable() {
                this.TableName = "TM_ORG_TAXCTL";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ORG1_CDColumn {
                get {
                    return this.columnORG1_CD;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ORG2_CDColumn {
                get {
                    return this.columnORG2_CD;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ORG3_CDColumn {
                get {
                    return this.columnORG3_CD;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TAX_KBNColumn {
                get {
                    return this.columnTAX_KBN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SDATEColumn {
                get {
                    return this.columnSDATE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SDATE_1Column {
                get {
                    return this.columnSDATE_1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SDATE_2Column {
                get {
                    return this.columnSDATE_2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SDATE_3Column {
                get {
                    return this.columnSDATE_3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SDATE_4Column {
                get {
                    return this.columnSDATE_4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SDATE_5Column {
                get {
                    return this.columnSDATE_5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDATEColumn {
                get {
                    return this.columnUDATE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DEL_FLGColumn {
                get {
                    return this.columnDEL_FLG;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TM_ORG_TAXCTLRow this[int index] {
                get {
                    return ((TM_ORG_TAXCTLRow)(this.Rows[index]));
                }
            }
            
            public event TM_ORG_TAXCTLRowChangeEventHandler TM_ORG_TAXCTLRowChanging;
            
            public event TM_ORG_TAXCTLRowChangeEventHandler TM_ORG_TAXCTLRowChanged;
            
            public event TM_ORG_TAXCTLRowChangeEventHandler TM_ORG_TAXCTLRowDeleting;
            
            public event TM_ORG_TAXCTLRowChangeEventHandler TM_ORG_TAXCTLRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddTM_ORG_TAXCTLRow(TM_ORG_TAXCTLRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TM_ORG_TAXCTLRow AddTM_ORG_TAXCTLRow(string ORG1_CD, string ORG2_CD, string ORG3_CD, string TAX_KBN, string SDATE, string SDATE_1, string SDATE_2, string SDATE_3, string SDATE_4, string SDATE_5, string UDATE, string DEL_FLG) {
                TM_ORG_TAXCTLRow rowTM_ORG_TAXCTLRow = ((TM_ORG_TAXCTLRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ORG1_CD,
                        ORG2_CD,
                        ORG3_CD,
                        TAX_KBN,
                        SDATE,
                        SDATE_1,
                        SDATE_2,
                        SDATE_3,
                        SDATE_4,
                        SDATE_5,
                        UDATE,
                        DEL_FLG};
                rowTM_ORG_TAXCTLRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowTM_ORG_TAXCTLRow);
                return rowTM_ORG_TAXCTLRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                TM_ORG_TAXCTLDataTable cln = ((TM_ORG_TAXCTLDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new TM_ORG_TAXCTLDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnORG1_CD = base.Columns["ORG1_CD"];
                this.columnORG2_CD = base.Columns["ORG2_CD"];
                this.columnORG3_CD = base.Columns["ORG3_CD"];
                this.columnTAX_KBN = base.Columns["TAX_KBN"];
                this.columnSDATE = base.Columns["SDATE"];
                this.columnSDATE_1 = base.Columns["SDATE_1"];
                this.columnSDATE_2 = base.Columns["SDATE_2"];
                this.columnSDATE_3 = base.Columns["SDATE_3"];
                this.columnSDATE_4 = base.Columns["SDATE_4"];
                this.columnSDATE_5 = base.Columns["SDATE_5"];
                this.columnUDATE = base.Columns["UDATE"];
                this.columnDEL_FLG = base.Columns["DEL_FLG"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnORG1_CD = new global::System.Data.DataColumn("ORG1_CD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG1_CD);
                this.columnORG2_CD = new global::System.Data.DataColumn("ORG2_CD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG2_CD);
                this.columnORG3_CD = new global::System.Data.DataColumn("ORG3_CD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG3_CD);
                this.columnTAX_KBN = new global::System.Data.DataColumn("TAX_KBN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAX_KBN);
                this.columnSDATE = new global::System.Data.DataColumn("SDATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDATE);
                this.columnSDATE_1 = new global::System.Data.DataColumn("SDATE_1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDATE_1);
                this.columnSDATE_2 = new global::System.Data.DataColumn("SDATE_2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDATE_2);
                this.columnSDATE_3 = new global::System.Data.DataColumn("SDATE_3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDATE_3);
                this.columnSDATE_4 = new global::System.Data.DataColumn("SDATE_4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDATE_4);
                this.columnSDATE_5 = new global::System.Data.DataColumn("SDATE_5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDATE_5);
                this.columnUDATE = new global::System.Data.DataColumn("UDATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUDATE);
                this.columnDEL_FLG = new global::System.Data.DataColumn("DEL_FLG", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEL_FLG);
                this.columnORG1_CD.AllowDBNull = false;
                this.columnORG2_CD.AllowDBNull = false;
                this.columnORG3_CD.AllowDBNull = false;
                this.columnTAX_KBN.AllowDBNull = false;
                this.columnSDATE.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TM_ORG_TAXCTLRow NewTM_ORG_TAXCTLRow() {
                return ((TM_ORG_TAXCTLRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TM_ORG_TAXCTLRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(TM_ORG_TAXCTLRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TM_ORG_TAXCTLRowChanged != null)) {
                    this.TM_ORG_TAXCTLRowChanged(this, new TM_ORG_TAXCTLRowChangeEvent(((TM_ORG_TAXCTLRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TM_ORG_TAXCTLRowChanging != null)) {
                    this.TM_ORG_TAXCTLRowChanging(this, new TM_ORG_TAXCTLRowChangeEvent(((TM_ORG_TAXCTLRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TM_ORG_TAXCTLRowDeleted != null)) {
                    this.TM_ORG_TAXCTLRowDeleted(this, new TM_ORG_TAXCTLRowChangeEvent(((TM_ORG_TAXCTLRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TM_ORG_TAXCTLRowDeleting != null)) {
                    this.TM_ORG_TAXCTLRowDeleting(this, new TM_ORG_TAXCTLRowChangeEvent(((TM_ORG_TAXCTLRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveTM_ORG_TAXCTLRow(TM_ORG_TAXCTLRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class VERSION_TABLEDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnMASTER;
            
            private global::System.Data.DataColumn columnTM_ORG1;
            
            private global::System.Data.DataColumn columnTM_ORG2;
            
            private global::System.Data.DataColumn columnTM_ORG_TAX;
            
            private global::System.Data.DataColumn columnTM_ORG_TAXCTL;
            
            private global::System.Data.DataColumn columnTM_TAX_RT;
            
            private global::System.Data.DataColumn columnTM_ADDR_N;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VERSION_TABLEDataTable() {
                this.TableName = "VERSION_TABLE";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MASTERColumn {
                get {
                    return this.columnMASTER;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TM_ORG1Column {
                get {
                    return this.columnTM_ORG1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TM_ORG2Column {
                get {
                    return this.columnTM_ORG2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TM_ORG_TAXColumn {
                get {
                    return this.columnTM_ORG_TAX;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TM_ORG_TAXCTLColumn {
                get {
                    return this.columnTM_ORG_TAXCTL;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TM_TAX_RTColumn {
                get {
                    return this.columnTM_TAX_RT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TM_ADDR_NColumn {
                get {
                    return this.columnTM_ADDR_N;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VERSION_TABLERow this[int index] {
                get {
                    return ((VERSION_TABLERow)(this.Rows[index]));
                }
            }
            
            public event VERSION_TABLERowChangeEventHandler VERSION_TABLERowChanging;
            
            public event VERSION_TABLERowChangeEventHandler VERSION_TABLERowChanged;
            
            public event VERSION_TABLERowChangeEventHandler VERSION_TABLERowDeleting;
            
            public event VERSION_TABLERowChangeEventHandler VERSION_TABLERowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddVERSION_TABLERow(VERSION_TABLERow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VERSION_TABLERow AddVERSION_TABLERow(string MASTER, global::System.DateTime TM_ORG1, global::System.DateTime TM_ORG2, global::System.DateTime TM_ORG_TAX, global::System.DateTime TM_ORG_TAXCTL, global::System.DateTime TM_TAX_RT, global::System.DateTime TM_ADDR_N) {
                VERSION_TABLERow rowVERSION_TABLERow = ((VERSION_TABLERow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        MASTER,
                        TM_ORG1,
                        TM_ORG2,
                        TM_ORG_TAX,
                        TM_ORG_TAXCTL,
                        TM_TAX_RT,
                        TM_ADDR_N};
                rowVERSION_TABLERow.ItemArray = columnValuesArray;
                this.Rows.Add(rowVERSION_TABLERow);
                return rowVERSION_TABLERow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                VERSION_TABLEDataTable cln = ((VERSION_TABLEDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new VERSION_TABLEDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMASTER = base.Columns["MASTER"];
                this.columnTM_ORG1 = base.Columns["TM_ORG1"];
                this.columnTM_ORG2 = base.Columns["TM_ORG2"];
                this.columnTM_ORG_TAX = base.Columns["TM_ORG_TAX"];
                this.columnTM_ORG_TAXCTL = base.Columns["TM_ORG_TAXCTL"];
                this.columnTM_TAX_RT = base.Columns["TM_TAX_RT"];
                this.columnTM_ADDR_N = base.Columns["TM_ADDR_N"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnMASTER = new global::System.Data.DataColumn("MASTER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMASTER);
                this.columnTM_ORG1 = new global::System.Data.DataColumn("TM_ORG1", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTM_ORG1);
                this.columnTM_ORG2 = new global::System.Data.DataColumn("TM_ORG2", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTM_ORG2);
                this.columnTM_ORG_TAX = new global::System.Data.DataColumn("TM_ORG_TAX", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTM_ORG_TAX);
                this.columnTM_ORG_TAXCTL = new global::System.Data.DataColumn("TM_ORG_TAXCTL", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTM_ORG_TAXCTL);
                this.columnTM_TAX_RT = new global::System.Data.DataColumn("TM_TAX_RT", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTM_TAX_RT);
                this.columnTM_ADDR_N = new global::System.Data.DataColumn("TM_ADDR_N", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTM_ADDR_N);
                this.columnMASTER.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VERSION_TABLERow NewVERSION_TABLERow() {
                return ((VERSION_TABLERow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new VERSION_TABLERow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(VERSION_TABLERow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.VERSION_TABLERowChanged != null)) {
                    this.VERSION_TABLERowChanged(this, new VERSION_TABLERowChangeEvent(((VERSION_TABLERow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.VERSION_TABLERowChanging != null)) {
                    this.VERSION_TABLERowChanging(this, new VERSION_TABLERowChangeEvent(((VERSION_TABLERow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.VERSION_TABLERowDeleted != null)) {
                    this.VERSION_TABLERowDeleted(this, new VERSION_TABLERowChangeEvent(((VERSION_TABLERow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.VERSION_TABLERowDeleting != null)) {
                    this.VERSION_TABLERowDeleting(this, new VERSION_TABLERowChangeEvent(((VERSION_TABLERow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveVERSION_TABLERow(VERSION_TABLERow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class TM_CODEDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnNO;
            
            private global::System.Data.DataColumn columnCODE_NAME;
            
            private global::System.Data.DataColumn columnDIS_NUM;
            
            private global::System.Data.DataColumn columnCODE;
            
            private global::System.Data.DataColumn columnPRO_NAME;
            
            private global::System.Data.DataColumn columnOMI_NAME1;
            
            private global::System.Data.DataColumn columnOMI_NAME2;
            
            private TM_CODERowChangeEventHandler ad;
            
            private TM_CODERowChangeEventHandler ae;
            
            private TM_CODERowChangeEventHandler af;
            
            private TM_CODERowChangeEventHandler ag;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TM_CODEDataTable() {
                this.TableName = "TM_CODE";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NOColumn {
                get {
                    return this.columnNO;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CODE_NAMEColumn {
                get {
                    return this.columnCODE_NAME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DIS_NUMColumn {
                get {
                    return this.columnDIS_NUM;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PRO_NAMEColumn {
                get {
                    return this.columnPRO_NAME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OMI_NAME1Column {
                get {
                    return this.columnOMI_NAME1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OMI_NAME2Column {
                get {
                    return this.columnOMI_NAME2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TM_CODERow this[int index] {
                get {
                    return ((TM_CODERow)(this.Rows[index]));
                }
            }
            
            public event TM_CODERowChangeEventHandler TM_CODERowChanging {
                add {
                    this.ad += value;
                }
                remove {
                    this.ad -= value;
                }
            }
            
            public event TM_CODERowChangeEventHandler TM_CODERowChanged {
                add {
                    this.ae += value;
                }
                remove {
                    this.ae -= value;
                }
            }
            
            public event TM_CODERowChangeEventHandler TM_CODERowDeleting {
                add {
                    this.af += value;
                }
                remove {
                    this.af -= value;
                }
            }
            
            public event TM_CODERowChangeEventHandler TM_CODERowDeleted {
                add {
                    this.ag += value;
                }
                remove {
                    this.ag -= value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddTM_CODERow(TM_CODERow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TM_CODERow AddTM_CODERow(string NO, string CODE_NAME, string DIS_NUM, string CODE, string PRO_NAME, string OMI_NAME1, string OMI_NAME2) {
                TM_CODERow rowTM_CODERow = ((TM_CODERow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        NO,
                        CODE_NAME,
                        DIS_NUM,
                        CODE,
                        PRO_NAME,
                        OMI_NAME1,
                        OMI_NAME2};
                rowTM_CODERow.ItemArray = columnValuesArray;
                this.Rows.Add(rowTM_CODERow);
                return rowTM_CODERow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
        }
    }
}
