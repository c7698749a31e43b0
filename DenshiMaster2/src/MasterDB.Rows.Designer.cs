namespace Hand.Fendevio.Athena.DenshiMaster2 {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MasterDB : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TM_ORG_TAXRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SDATE {
                get {
                    return ((string)(this [this.tableTM_ORG_TAX.SDATEColumn]));
                }
                set {
                    this [this.tableTM_ORG_TAX.SDATEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EDATE {
                get {
                    try {
                        return ((string)(this [this.tableTM_ORG_TAX.EDATEColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG_TAX\' にある列 \'EDATE\' の値は DBNull です。", e);
                    }
                }
                set {
                    this [this.tableTM_ORG_TAX.EDATEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ORG4_NAME {
                get {
                    try {
                        return ((string)(this [this.tableTM_ORG_TAX.ORG4_NAMEColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG_TAX\' にある列 \'ORG4_NAME\' の値は DBNull です。", e);
                    }
                }
                set {
                    this [this.tableTM_ORG_TAX.ORG4_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RPT_FLG {
                get {
                    try {
                        return ((string)(this [this.tableTM_ORG_TAX.RPT_FLGColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG_TAX\' にある列 \'RPT_FLG\' の値は DBNull です。", e);
                    }
                }
                set {
                    this [this.tableTM_ORG_TAX.RPT_FLGColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PRE_DAT_FLG {
                get {
                    try {
                        return ((string)(this [this.tableTM_ORG_TAX.PRE_DAT_FLGColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG_TAX\' にある列 \'PRE_DAT_FLG\' の値は DBNull です。", e);
                    }
                }
                set {
                    this [this.tableTM_ORG_TAX.PRE_DAT_FLGColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string KANA_FLG {
                get {
                    try {
                        return ((string)(this [this.tableTM_ORG_TAX.KANA_FLGColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG_TAX\' にある列 \'KANA_FLG\' の値は DBNull です。", e);
                    }
                }
                set {
                    this [this.tableTM_ORG_TAX.KANA_FLGColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IDO_KBN {
                get {
                    try {
                        return ((string)(this [this.tableTM_ORG_TAX.IDO_KBNColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG_TAX\' にある列 \'IDO_KBN\' の値は DBNull です。", e);
                    }
                }
                set {
                    this [this.tableTM_ORG_TAX.IDO_KBNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SYUSEI_KBN {
                get {
                    try {
                        return ((string)(this [this.tableTM_ORG_TAX.SYUSEI_KBNColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG_TAX\' にある列 \'SYUSEI_KBN\' の値は DBNull です。", e);
                    }
                }
                set {
                    this [this.tableTM_ORG_TAX.SYUSEI_KBNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ORG_NAME {
                get {
                    try {
                        return ((string)(this [this.tableTM_ORG_TAX.ORG_NAMEColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG_TAX\' にある列 \'ORG_NAME\' の値は DBNull です。", e);
                    }
                }
                set {
                    this [this.tableTM_ORG_TAX.ORG_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TEL_NUM {
                get {
                    try {
                        return ((string)(this [this.tableTM_ORG_TAX.TEL_NUMColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG_TAX\' にある列 \'TEL_NUM\' の値は DBNull です。", e);
                    }
                }
                set {
                    this [this.tableTM_ORG_TAX.TEL_NUMColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UDATE {
                get {
                    try {
                        return ((string)(this [this.tableTM_ORG_TAX.UDATEColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG_TAX\' にある列 \'UDATE\' の値は DBNull です。", e);
                    }
                }
                set {
                    this [this.tableTM_ORG_TAX.UDATEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DEL_FLG {
                get {
                    try {
                        return ((string)(this [this.tableTM_ORG_TAX.DEL_FLGColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG_TAX\' にある列 \'DEL_FLG\' の値は DBNull です。", e);
                    }
                }
                set {
                    this [this.tableTM_ORG_TAX.DEL_FLGColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEDATENull() {
                return this.IsNull(this.tableTM_ORG_TAX.EDATEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEDATENull() {
                this [this.tableTM_ORG_TAX.EDATEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsORG4_NAMENull() {
                return this.IsNull(this.tableTM_ORG_TAX.ORG4_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetORG4_NAMENull() {
                this [this.tableTM_ORG_TAX.ORG4_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRPT_FLGNull() {
                return this.IsNull(this.tableTM_ORG_TAX.RPT_FLGColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRPT_FLGNull() {
                this [this.tableTM_ORG_TAX.RPT_FLGColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRE_DAT_FLGNull() {
                return this.IsNull(this.tableTM_ORG_TAX.PRE_DAT_FLGColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRE_DAT_FLGNull() {
                this [this.tableTM_ORG_TAX.PRE_DAT_FLGColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsKANA_FLGNull() {
                return this.IsNull(this.tableTM_ORG_TAX.KANA_FLGColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetKANA_FLGNull() {
                this [this.tableTM_ORG_TAX.KANA_FLGColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDO_KBNNull() {
                return this.IsNull(this.tableTM_ORG_TAX.IDO_KBNColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDO_KBNNull() {
                this [this.tableTM_ORG_TAX.IDO_KBNColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSYUSEI_KBNNull() {
                return this.IsNull(this.tableTM_ORG_TAX.SYUSEI_KBNColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSYUSEI_KBNNull() {
                this [this.tableTM_ORG_TAX.SYUSEI_KBNColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsORG_NAMENull() {
                return this.IsNull(this.tableTM_ORG_TAX.ORG_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetORG_NAMENull() {
                this [this.tableTM_ORG_TAX.ORG_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTEL_NUMNull() {
                return this.IsNull(this.tableTM_ORG_TAX.TEL_NUMColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTEL_NUMNull() {
                this [this.tableTM_ORG_TAX.TEL_NUMColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDATENull() {
                return this.IsNull(this.tableTM_ORG_TAX.UDATEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDATENull() {
                this [this.tableTM_ORG_TAX.UDATEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDEL_FLGNull() {
                return this.IsNull(this.tableTM_ORG_TAX.DEL_FLGColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDEL_FLGNull() {
                this [this.tableTM_ORG_TAX.DEL_FLGColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TM_TAX_RTRow : global::System.Data.DataRow {
            private TM_TAX_RTDataTable tableTM_TAX_RT;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TM_TAX_RTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTM_TAX_RT = ((TM_TAX_RTDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ORG1_CD {
                get {
                    return ((string)(this [this.tableTM_TAX_RT.ORG1_CDColumn]));
                }
                set {
                    this [this.tableTM_TAX_RT.ORG1_CDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TAX_RT_KBN {
                get {
                    return ((string)(this [this.tableTM_TAX_RT.TAX_RT_KBNColumn]));
                }
                set {
                    this [this.tableTM_TAX_RT.TAX_RT_KBNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RENBAN {
                get {
                    return ((string)(this [this.tableTM_TAX_RT.RENBANColumn]));
                }
                set {
                    this [this.tableTM_TAX_RT.RENBANColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SDATE {
                get {
                    return ((string)(this [this.tableTM_TAX_RT.SDATEColumn]));
                }
                set {
                    this [this.tableTM_TAX_RT.SDATEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EDATE {
                get {
                    try {
                        return ((string)(this [this.tableTM_TAX_RT.EDATEColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_TAX_RT\' にある列 \'EDATE\' の値は DBNull です。", e);
                    }
                }
                set {
                    this [this.tableTM_TAX_RT.EDATEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TAX_RT1 {
                get {
                    try {
                        return ((string)(this [this.tableTM_TAX_RT.TAX_RT1Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_TAX_RT\' にある列 \'TAX_RT1\' の値は DBNull です。", e);
                    }
                }
                set {
                    this [this.tableTM_TAX_RT.TAX_RT1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TAX_RT2 {
                get {
                    try {
                        return ((string)(this [this.tableTM_TAX_RT.TAX_RT2Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_TAX_RT\' にある列 \'TAX_RT2\' の値は DBNull です。", e);
                    }
                }
                set {
                    this [this.tableTM_TAX_RT.TAX_RT2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CALC_KBN {
                get {
                    try {
                        return ((string)(this [this.tableTM_TAX_RT.CALC_KBNColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_TAX_RT\' にある列 \'CALC_KBN\' の値は DBNull です。", e);
                    }
                }
                set {
                    this [this.tableTM_TAX_RT.CALC_KBNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MEMO {
                get {
                    try {
                        return ((string)(this [this.tableTM_TAX_RT.MEMOColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_TAX_RT\' にある列 \'MEMO\' の値は DBNull です。", e);
                    }
                }
                set {
                    this [this.tableTM_TAX_RT.MEMOColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UDATE {
                get {
                    try {
                        return ((string)(this [this.tableTM_TAX_RT.UDATEColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_TAX_RT\' にある列 \'UDATE\' の値は DBNull です。", e);
                    }
                }
                set {
                    this [this.tableTM_TAX_RT.UDATEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEDATENull() {
                return this.IsNull(this.tableTM_TAX_RT.EDATEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEDATENull() {
                this [this.tableTM_TAX_RT.EDATEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTAX_RT1Null() {
                return this.IsNull(this.tableTM_TAX_RT.TAX_RT1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTAX_RT1Null() {
                this [this.tableTM_TAX_RT.TAX_RT1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTAX_RT2Null() {
                return this.IsNull(this.tableTM_TAX_RT.TAX_RT2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTAX_RT2Null() {
                this [this.tableTM_TAX_RT.TAX_RT2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCALC_KBNNull() {
                return this.IsNull(this.tableTM_TAX_RT.CALC_KBNColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCALC_KBNNull() {
                this [this.tableTM_TAX_RT.CALC_KBNColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMEMONull() {
                return this.IsNull(this.tableTM_TAX_RT.MEMOColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMEMONull() {
                this [this.tableTM_TAX_RT.MEMOColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDATENull() {
                return this.IsNull(this.tableTM_TAX_RT.UDATEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDATENull() {
                this [this.tableTM_TAX_RT.UDATEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TM_ADDR_NRow : global::System.Data.DataRow {
            private TM_ADDR_NDataTable tableTM_ADDR_N;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TM_ADDR_NRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTM_ADDR_N = ((TM_ADDR_NDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ADDR_CD {
                get {
                    return ((string)(this [this.tableTM_ADDR_N.ADDR_CDColumn]));
                }
                set {
                    this [this.tableTM_ADDR_N.ADDR_CDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NEW_ADDR_CD {
                get {
                    return ((string)(this [this.tableTM_ADDR_N.NEW_ADDR_CDColumn]));
                }
                set {
                    this [this.tableTM_ADDR_N.NEW_ADDR_CDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SUM_ADDR_CD1 {
                get {
                    return ((string)(this [this.tableTM_ADDR_N.SUM_ADDR_CD1Column]));
                }
                set {
                    this [this.tableTM_ADDR_N.SUM_ADDR_CD1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SUM_ADDR_CD2 {
                get {
                    return ((string)(this [this.tableTM_ADDR_N.SUM_ADDR_CD2Column]));
                }
                set {
                    this [this.tableTM_ADDR_N.SUM_ADDR_CD2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ADDR_KBN {
                get {
                    try {
                        return ((string)(this [this.tableTM_ADDR_N.ADDR_KBNColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ADDR_N\' にある列 \'ADDR_KBN\' の値は DBNull です。", e);
                    }
                }
                set {
                    this [this.tableTM_ADDR_N.ADDR_KBNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ADDR_NAME1 {
                get {
                    try {
                        return ((string)(this [this.tableTM_ADDR_N.ADDR_NAME1Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ADDR_N\' にある列 \'ADDR_NAME1\' の値は DBNull です。", e);
                    }
                }
                set {
                    this [this.tableTM_ADDR_N.ADDR_NAME1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ADDR_NAME2 {
                get {
                    try {
                        return ((string)(this [this.tableTM_ADDR_N.ADDR_NAME2Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ADDR_N\' にある列 \'ADDR_NAME2\' の値は DBNull です。", e);
                    }
                }
                set {
                    this [this.tableTM_ADDR_N.ADDR_NAME2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsADDR_KBNNull() {
                return this.IsNull(this.tableTM_ADDR_N.ADDR_KBNColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetADDR_KBNNull() {
                this [this.tableTM_ADDR_N.ADDR_KBNColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsADDR_NAME1Null() {
                return this.IsNull(this.tableTM_ADDR_N.ADDR_NAME1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetADDR_NAME1Null() {
                this [this.tableTM_ADDR_N.ADDR_NAME1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsADDR_NAME2Null() {
                return this.IsNull(this.tableTM_ADDR_N.ADDR_NAME2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetADDR_NAME2Null() {
                this[this.tableTM_ADDR_N.ADDR_NAME2Column] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TM_ORG_TAXCTLRow : global::System.Data.DataRow {
            private TM_ORG_TAXCTLDataTable tableTM_ORG_TAXCTL;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TM_ORG_TAXCTLRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTM_ORG_TAXCTL = ((TM_ORG_TAXCTLDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ORG1_CD {
                get {
                    return ((string)(this [this.tableTM_ORG_TAXCTL.ORG1_CDColumn]));
                }
                set {
                    this [this.tableTM_ORG_TAXCTL.ORG1_CDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ORG2_CD {
                get {
                    return ((string)(this [this.tableTM_ORG_TAXCTL.ORG2_CDColumn]));
                }
                set {
                    this [this.tableTM_ORG_TAXCTL.ORG2_CDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ORG3_CD {
                get {
                    return ((string)(this [this.tableTM_ORG_TAXCTL.ORG3_CDColumn]));
                }
                set {
                    this [this.tableTM_ORG_TAXCTL.ORG3_CDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TAX_KBN {
                get {
                    return ((string)(this [this.tableTM_ORG_TAXCTL.TAX_KBNColumn]));
                }
                set {
                    this [this.tableTM_ORG_TAXCTL.TAX_KBNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SDATE {
                get {
                    return ((string)(this [this.tableTM_ORG_TAXCTL.SDATEColumn]));
                }
                set {
                    this [this.tableTM_ORG_TAXCTL.SDATEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SDATE_1 {
                get {
                    try {
                        return ((string)(this [this.tableTM_ORG_TAXCTL.SDATE_1Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG_TAXCTL\' にある列 \'SDATE_1\' の値は DBNull です。", e);
                    }
                }
                set {
                    this [this.tableTM_ORG_TAXCTL.SDATE_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SDATE_2 {
                get {
                    try {
                        return ((string)(this [this.tableTM_ORG_TAXCTL.SDATE_2Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG_TAXCTL\' にある列 \'SDATE_2\' の値は DBNull です。", e);
                    }
                }
                set {
                    this [this.tableTM_ORG_TAXCTL.SDATE_2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SDATE_3 {
                get {
                    try {
                        return ((string)(this [this.tableTM_ORG_TAXCTL.SDATE_3Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG_TAXCTL\' にある列 \'SDATE_3\' の値は DBNull です。", e);
                    }
                }
                set {
                    this [this.tableTM_ORG_TAXCTL.SDATE_3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SDATE_4 {
                get {
                    try {
                        return ((string)(this [this.tableTM_ORG_TAXCTL.SDATE_4Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG_TAXCTL\' にある列 \'SDATE_4\' の値は DBNull です。", e);
                    }
                }
                set {
                    this [this.tableTM_ORG_TAXCTL.SDATE_4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SDATE_5 {
                get {
                    try {
                        return ((string)(this [this.tableTM_ORG_TAXCTL.SDATE_5Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG_TAXCTL\' にある列 \'SDATE_5\' の値は DBNull です。", e);
                    }
                }
                set {
                    this [this.tableTM_ORG_TAXCTL.SDATE_5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UDATE {
                get {
                    try {
                        return ((string)(this [this.tableTM_ORG_TAXCTL.UDATEColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG_TAXCTL\' にある列 \'UDATE\' の値は DBNull です。", e);
                    }
                }
                set {
                    this [this.tableTM_ORG_TAXCTL.UDATEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DEL_FLG {
                get {
                    try {
                        return ((string)(this [this.tableTM_ORG_TAXCTL.DEL_FLGColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'TM_ORG_TAXCTL\' にある列 \'DEL_FLG\' の値は DBNull です。", e);
                    }
                }
                set {
                    this [this.tableTM_ORG_TAXCTL.DEL_FLGColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSDATE_1Null() {
                return this.IsNull(this.tableTM_ORG_TAXCTL.SDATE_1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSDATE_1Null() {
                this [this.tableTM_ORG_TAXCTL.SDATE_1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSDATE_2Null() {
                return this.IsNull(this.tableTM_ORG_TAXCTL.SDATE_2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSDATE_2Null() {
                this[this.tableTM_ORG_TAXCTL.SDATE_2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSDATE_3Null() {
                return this.IsNull(this.tableTM_ORG_TAXCTL.SDATE_3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSDATE_3Null() {
                this[this.tableTM_ORG_TAXCTL.SDATE_3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSDATE_4Null() {
                return this.IsNull(this.tableTM_ORG_TAXCTL.SDATE_4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSDATE_4Null() {
                this [this.tableTM_ORG_TAXCTL.SDATE_4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSDATE_5Null() {
                return this.IsNull(this.tableTM_ORG_TAXCTL.SDATE_5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSDATE_5Null() {
                this [this.tableTM_ORG_TAXCTL.SDATE_5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUDATENull() {
                return this.IsNull(this.tableTM_ORG_TAXCTL.UDATEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUDATENull() {
                this [this.tableTM_ORG_TAXCTL.UDATEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDEL_FLGNull() {
                return this.IsNull(this.tableTM_ORG_TAXCTL.DEL_FLGColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDEL_FLGNull() {
                this [this.tableTM_ORG_TAXCTL.DEL_FLGColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class VERSION_TABLERow : global::System.Data.DataRow {
            private VERSION_TABLEDataTable tableVERSION_TABLE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal VERSION_TABLERow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableVERSION_TABLE = ((VERSION_TABLEDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MASTER {
                get {
                    return ((string)(this [this.tableVERSION_TABLE.MASTERColumn]));
                }
                set {
                    this [this.tableVERSION_TABLE.MASTERColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
