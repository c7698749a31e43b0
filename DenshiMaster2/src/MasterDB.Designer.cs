namespace Hand.Fendevio.Athena.DenshiMaster2 {
    public partial class MasterDB : global::System.Data.DataSet {
        public partial class TM_CODEDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                MasterDB.TM_CODEDataTable cln = ((MasterDB.TM_CODEDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new TM_CODEDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnNO = base.Columns["NO"];
                this.columnCODE_NAME = base.Columns["CODE_NAME"];
                this.columnDIS_NUM = base.Columns["DIS_NUM"];
                this.columnCODE = base.Columns["CODE"];
                this.columnPRO_NAME = base.Columns["PRO_NAME"];
                this.columnOMI_NAME1 = base.Columns["OMI_NAME1"];
                this.columnOMI_NAME2 = base.Columns["OMI_NAME2"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnNO = new global::System.Data.DataColumn("NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNO);
                this.columnCODE_NAME = new global::System.Data.DataColumn("CODE_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE_NAME);
                this.columnDIS_NUM = new global::System.Data.DataColumn("DIS_NUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDIS_NUM);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnPRO_NAME = new global::System.Data.DataColumn("PRO_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRO_NAME);
                this.columnOMI_NAME1 = new global::System.Data.DataColumn("OMI_NAME1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOMI_NAME1);
                this.columnOMI_NAME2 = new global::System.Data.DataColumn("OMI_NAME2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOMI_NAME2);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MasterDB.TM_CODERow NewTM_CODERow() {
                return ((MasterDB.TM_CODERow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TM_CODERow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(TM_CODERow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ae != null)) {
                    this.ae(this, new TM_CODERowChangeEvent(((TM_CODERow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ad != null)) {
                    this.ad(this, new TM_CODERowChangeEvent(((TM_CODERow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ag != null)) {
                    this.ag(this, new TM_CODERowChangeEvent(((TM_CODERow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.af != null)) {
                    this.af(this, new TM_CODERowChangeEvent(((TM_CODERow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveTM_CODERow(TM_CODERow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MasterDB ds = new MasterDB();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "TM_CODEDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TM_ORG1Row : global::System.Data.DataRow {
            
            private TM_ORG1DataTable tableTM_ORG1;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TM_ORG1Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTM_ORG1 = ((TM_ORG1DataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ORG1_CD {
                get {
                    return ((string)(this[this.tableTM_ORG1.ORG1_CDColumn]));
                }
                set {
                    this[this.tableTM_ORG1.ORG1_CDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SDATE {
                get {
                    return ((string)(this[this.tableTM_ORG1.SDATEColumn]));
                }
                set {
                    this[this.tableTM_ORG1.SDATEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EDATE {
                get {
                    try {
                        return ((string)(this[this.tableTM_ORG1.EDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG1\' にある列 \'EDATE\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableTM_ORG1.EDATEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string KS_KBN {
                get {
                    try {
                        return ((string)(this[this.tableTM_ORG1.KS_KBNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG1\' にある列 \'KS_KBN\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableTM_ORG1.KS_KBNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ORG1_NAME {
                get {
                    try {
                        return ((string)(this[this.tableTM_ORG1.ORG1_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG1\' にある列 \'ORG1_NAME\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableTM_ORG1.ORG1_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ORG1_KANA {
                get {
                    try {
                        return ((string)(this[this.tableTM_ORG1.ORG1_KANAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG1\' にある列 \'ORG1_KANA\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableTM_ORG1.ORG1_KANAColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RCPT_CTR_ID {
                get {
                    try {
                        return ((string)(this[this.tableTM_ORG1.RCPT_CTR_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG1\' にある列 \'RCPT_CTR_ID\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableTM_ORG1.RCPT_CTR_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RPT_FLG {
                get {
                    try {
                        return ((string)(this[this.tableTM_ORG1.RPT_FLGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG1\' にある列 \'RPT_FLG\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableTM_ORG1.RPT_FLGColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UDATE {
                get {
                    try {
                        return ((string)(this[this.tableTM_ORG1.UDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG1\' にある列 \'UDATE\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableTM_ORG1.UDATEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DEL_FLG {
                get {
                    try {
                        return ((string)(this[this.tableTM_ORG1.DEL_FLGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG1\' にある列 \'DEL_FLG\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableTM_ORG1.DEL_FLGColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEDATENull() {
                return this.IsNull(this.tableTM_ORG1.EDATEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEDATENull() {
                this[this.tableTM_ORG1.EDATEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsKS_KBNNull() {
                return this.IsNull(this.tableTM_ORG1.KS_KBNColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetKS_KBNNull() {
                this[this.tableTM_ORG1.KS_KBNColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsORG1_NAMENull() {
                return this.IsNull(this.tableTM_ORG1.ORG1_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetORG1_NAMENull() {
                this[this.tableTM_ORG1.ORG1_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsORG1_KANANull() {
                return this.IsNull(this.tableTM_ORG1.ORG1_KANAColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetORG1_KANANull() {
                this[this.tableTM_ORG1.ORG1_KANAColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRCPT_CTR_IDNull() {
                return this.IsNull(this.tableTM_ORG1.RCPT_CTR_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRCPT_CTR_IDNull() {
                this[this.tableTM_ORG1.RCPT_CTR_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRPT_FLGNull() {
                return this.IsNull(this.tableTM_ORG1.RPT_FLGColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRPT_FLGNull() {
                this[this.tableTM_ORG1.RPT_FLGColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDATENull() {
                return this.IsNull(this.tableTM_ORG1.UDATEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDATENull() {
                this[this.tableTM_ORG1.UDATEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDEL_FLGNull() {
                return this.IsNull(this.tableTM_ORG1.DEL_FLGColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDEL_FLGNull() {
                this[this.tableTM_ORG1.DEL_FLGColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TM_ORG2Row : global::System.Data.DataRow {
            
            private TM_ORG2DataTable tableTM_ORG2;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TM_ORG2Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTM_ORG2 = ((TM_ORG2DataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ORG1_CD {
                get {
                    return ((string)(this[this.tableTM_ORG2.ORG1_CDColumn]));
                }
                set {
                    this[this.tableTM_ORG2.ORG1_CDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ORG2_CD {
                get {
                    return ((string)(this[this.tableTM_ORG2.ORG2_CDColumn]));
                }
                set {
                    this[this.tableTM_ORG2.ORG2_CDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ORG3_CD {
                get {
                    return ((string)(this[this.tableTM_ORG2.ORG3_CDColumn]));
                }
                set {
                    this[this.tableTM_ORG2.ORG3_CDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SDATE {
                get {
                    return ((string)(this[this.tableTM_ORG2.SDATEColumn]));
                }
                set {
                    this[this.tableTM_ORG2.SDATEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EDATE {
                get {
                    try {
                        return ((string)(this[this.tableTM_ORG2.EDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG2\' にある列 \'EDATE\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableTM_ORG2.EDATEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ORG_KBN {
                get {
                    try {
                        return ((string)(this[this.tableTM_ORG2.ORG_KBNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG2\' にある列 \'ORG_KBN\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableTM_ORG2.ORG_KBNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ORG2_NAME {
                get {
                    try {
                        return ((string)(this[this.tableTM_ORG2.ORG2_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG2\' にある列 \'ORG2_NAME\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableTM_ORG2.ORG2_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ORG2_KANA {
                get {
                    try {
                        return ((string)(this[this.tableTM_ORG2.ORG2_KANAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG2\' にある列 \'ORG2_KANA\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableTM_ORG2.ORG2_KANAColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ORG_NAME1 {
                get {
                    try {
                        return ((string)(this[this.tableTM_ORG2.ORG_NAME1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG2\' にある列 \'ORG_NAME1\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableTM_ORG2.ORG_NAME1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ORG_NAME2 {
                get {
                    try {
                        return ((string)(this[this.tableTM_ORG2.ORG_NAME2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG2\' にある列 \'ORG_NAME2\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableTM_ORG2.ORG_NAME2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ORG_NAME {
                get {
                    try {
                        return ((string)(this[this.tableTM_ORG2.ORG_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG2\' にある列 \'ORG_NAME\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableTM_ORG2.ORG_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PST_NUM {
                get {
                    try {
                        return ((string)(this[this.tableTM_ORG2.PST_NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG2\' にある列 \'PST_NUM\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableTM_ORG2.PST_NUMColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ADDR {
                get {
                    try {
                        return ((string)(this[this.tableTM_ORG2.ADDRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG2\' にある列 \'ADDR\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableTM_ORG2.ADDRColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TEL_NUM {
                get {
                    try {
                        return ((string)(this[this.tableTM_ORG2.TEL_NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG2\' にある列 \'TEL_NUM\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableTM_ORG2.TEL_NUMColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ORG3_NAME {
                get {
                    try {
                        return ((string)(this[this.tableTM_ORG2.ORG3_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG2\' にある列 \'ORG3_NAME\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableTM_ORG2.ORG3_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RPT_FLG {
                get {
                    try {
                        return ((string)(this[this.tableTM_ORG2.RPT_FLGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG2\' にある列 \'RPT_FLG\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableTM_ORG2.RPT_FLGColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UDATE {
                get {
                    try {
                        return ((string)(this[this.tableTM_ORG2.UDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG2\' にある列 \'UDATE\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableTM_ORG2.UDATEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DEL_FLG {
                get {
                    try {
                        return ((string)(this[this.tableTM_ORG2.DEL_FLGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG2\' にある列 \'DEL_FLG\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableTM_ORG2.DEL_FLGColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEDATENull() {
                return this.IsNull(this.tableTM_ORG2.EDATEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEDATENull() {
                this[this.tableTM_ORG2.EDATEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsORG_KBNNull() {
                return this.IsNull(this.tableTM_ORG2.ORG_KBNColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetORG_KBNNull() {
                this[this.tableTM_ORG2.ORG_KBNColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsORG2_NAMENull() {
                return this.IsNull(this.tableTM_ORG2.ORG2_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetORG2_NAMENull() {
                this[this.tableTM_ORG2.ORG2_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsORG2_KANANull() {
                return this.IsNull(this.tableTM_ORG2.ORG2_KANAColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetORG2_KANANull() {
                this[this.tableTM_ORG2.ORG2_KANAColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsORG_NAME1Null() {
                return this.IsNull(this.tableTM_ORG2.ORG_NAME1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetORG_NAME1Null() {
                this[this.tableTM_ORG2.ORG_NAME1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsORG_NAME2Null() {
                return this.IsNull(this.tableTM_ORG2.ORG_NAME2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetORG_NAME2Null() {
                this[this.tableTM_ORG2.ORG_NAME2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsORG_NAMENull() {
                return this.IsNull(this.tableTM_ORG2.ORG_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetORG_NAMENull() {
                this[this.tableTM_ORG2.ORG_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPST_NUMNull() {
                return this.IsNull(this.tableTM_ORG2.PST_NUMColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPST_NUMNull() {
                this[this.tableTM_ORG2.PST_NUMColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsADDRNull() {
                return this.IsNull(this.tableTM_ORG2.ADDRColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetADDRNull() {
                this[this.tableTM_ORG2.ADDRColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTEL_NUMNull() {
                return this.IsNull(this.tableTM_ORG2.TEL_NUMColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTEL_NUMNull() {
                this[this.tableTM_ORG2.TEL_NUMColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsORG3_NAMENull() {
                return this.IsNull(this.tableTM_ORG2.ORG3_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetORG3_NAMENull() {
                this[this.tableTM_ORG2.ORG3_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRPT_FLGNull() {
                return this.IsNull(this.tableTM_ORG2.RPT_FLGColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRPT_FLGNull() {
                this[this.tableTM_ORG2.RPT_FLGColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDATENull() {
                return this.IsNull(this.tableTM_ORG2.UDATEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDATENull() {
                this[this.tableTM_ORG2.UDATEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDEL_FLGNull() {
                return this.IsNull(this.tableTM_ORG2.DEL_FLGColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDEL_FLGNull() {
                this[this.tableTM_ORG2.DEL_FLGColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TM_ORG_TAXRow : global::System.Data.DataRow {
            
            private TM_ORG_TAXDataTable tableTM_ORG_TAX;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TM_ORG_TAXRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTM_ORG_TAX = ((TM_ORG_TAXDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ORG1_CD {
                get {
                    return ((string)(this[this.tableTM_ORG_TAX.ORG1_CDColumn]));
                }
                set {
                    this[this.tableTM_ORG_TAX.ORG1_CDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ORG2_CD {
                get {
                    return ((string)(this[this.tableTM_ORG_TAX.ORG2_CDColumn]));
                }
                set {
                    this[this.tableTM_ORG_TAX.ORG2_CDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ORG3_CD {
                get {
                    return ((string)(this[this.tableTM_ORG_TAX.ORG3_CDColumn]));
                }
                set {
                    this[this.tableTM_ORG_TAX.ORG3_CDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TAX_KBN {
                get {
                    return ((string)(this[this.tableTM_ORG_TAX.TAX_KBNColumn]));
                }
                set {
                    this[this.tableTM_ORG_TAX.TAX_KBNColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
