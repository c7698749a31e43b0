namespace Hand.Fendevio.Athena.DenshiMaster2 {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MasterDB : global::System.Data.DataSet {

		public delegate void VERSION_TABLERowChangeEventHandler(object sender, VERSION_TABLERowChangeEvent e);

		public delegate void TM_CODERowChangeEventHandler(object sender, TM_CODERowChangeEvent e);

		public delegate void TM_ORG1RowChangeEventHandler(object sender, TM_ORG1RowChangeEvent e);

		public delegate void TM_ORG2RowChangeEventHandler(object sender, TM_ORG2RowChangeEvent e);

		public delegate void TM_ORG_TAXRowChangeEventHandler(object sender, TM_ORG_TAXRowChangeEvent e);

		public delegate void TM_TAX_RTRowChangeEventHandler(object sender, TM_TAX_RTRowChangeEvent e);

		public delegate void TM_ADDR_NRowChangeEventHandler(object sender, TM_ADDR_NRowChangeEvent e);

		public delegate void TM_ORG_TAXCTLRowChangeEventHandler(object sender, TM_ORG_TAXCTLRowChangeEvent e);

		public partial class VERSION_TABLERow : global::System.Data.DataRow {
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public System.DateTime TM_ORG1 {
				get {
					try {
						return ((global::System.DateTime)(this[this.tableVERSION_TABLE.TM_ORG1Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("テーブル \'VERSION_TABLE\' にある列 \'TM_ORG1\' の値は DBNull です。", e);
					}
				}
				set {
					this[this.tableVERSION_TABLE.TM_ORG1Column] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public System.DateTime TM_ORG2 {
				get {
					try {
						return ((global::System.DateTime)(this[this.tableVERSION_TABLE.TM_ORG2Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("テーブル \'VERSION_TABLE\' にある列 \'TM_ORG2\' の値は DBNull です。", e);
					}
				}
				set {
					this[this.tableVERSION_TABLE.TM_ORG2Column] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public System.DateTime TM_ORG_TAX {
				get {
					try {
						return ((global::System.DateTime)(this[this.tableVERSION_TABLE.TM_ORG_TAXColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("テーブル \'VERSION_TABLE\' にある列 \'TM_ORG_TAX\' の値は DBNull です。", e);
					}
				}
				set {
					this[this.tableVERSION_TABLE.TM_ORG_TAXColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public System.DateTime TM_ORG_TAXCTL {
				get {
					try {
						return ((global::System.DateTime)(this[this.tableVERSION_TABLE.TM_ORG_TAXCTLColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("テーブル \'VERSION_TABLE\' にある列 \'TM_ORG_TAXCTL\' の値は DBNull です。", e);
					}
				}
				set {
					this[this.tableVERSION_TABLE.TM_ORG_TAXCTLColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public System.DateTime TM_TAX_RT {
				get {
					try {
						return ((global::System.DateTime)(this[this.tableVERSION_TABLE.TM_TAX_RTColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("テーブル \'VERSION_TABLE\' にある列 \'TM_TAX_RT\' の値は DBNull です。", e);
					}
				}
				set {
					this[this.tableVERSION_TABLE.TM_TAX_RTColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public System.DateTime TM_ADDR_N {
				get {
					try {
						return ((global::System.DateTime)(this[this.tableVERSION_TABLE.TM_ADDR_NColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("テーブル \'VERSION_TABLE\' にある列 \'TM_ADDR_N\' の値は DBNull です。", e);
					}
				}
				set {
					this[this.tableVERSION_TABLE.TM_ADDR_NColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTM_ORG1Null() {
				return this.IsNull(this.tableVERSION_TABLE.TM_ORG1Column);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTM_ORG1Null() {
				this[this.tableVERSION_TABLE.TM_ORG1Column] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTM_ORG2Null() {
				return this.IsNull(this.tableVERSION_TABLE.TM_ORG2Column);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTM_ORG2Null() {
				this[this.tableVERSION_TABLE.TM_ORG2Column] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTM_ORG_TAXNull() {
				return this.IsNull(this.tableVERSION_TABLE.TM_ORG_TAXColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTM_ORG_TAXNull() {
				this[this.tableVERSION_TABLE.TM_ORG_TAXColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTM_ORG_TAXCTLNull() {
				return this.IsNull(this.tableVERSION_TABLE.TM_ORG_TAXCTLColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTM_ORG_TAXCTLNull() {
				this[this.tableVERSION_TABLE.TM_ORG_TAXCTLColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTM_TAX_RTNull() {
				return this.IsNull(this.tableVERSION_TABLE.TM_TAX_RTColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTM_TAX_RTNull() {
				this[this.tableVERSION_TABLE.TM_TAX_RTColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTM_ADDR_NNull() {
				return this.IsNull(this.tableVERSION_TABLE.TM_ADDR_NColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTM_ADDR_NNull() {
				this[this.tableVERSION_TABLE.TM_ADDR_NColumn] = global::System.Convert.DBNull;
			}
		}
		
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class TM_CODERow : global::System.Data.DataRow {
			
			private TM_CODEDataTable tableTM_CODE;
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			internal TM_CODERow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
				this.tableTM_CODE = ((TM_CODEDataTable)(this.Table));
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string NO {
				get {
					try {
						return ((string)(this[this.tableTM_CODE.NOColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("テーブル \'TM_CODE\' にある列 \'NO\' の値は DBNull です。", e);
					}
				}
				set {
					this[this.tableTM_CODE.NOColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string CODE_NAME {
				get {
					try {
						return ((string)(this[this.tableTM_CODE.CODE_NAMEColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("テーブル \'TM_CODE\' にある列 \'CODE_NAME\' の値は DBNull です。", e);
					}
				}
				set {
					this[this.tableTM_CODE.CODE_NAMEColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string DIS_NUM {
				get {
					try {
						return ((string)(this[this.tableTM_CODE.DIS_NUMColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("テーブル \'TM_CODE\' にある列 \'DIS_NUM\' の値は DBNull です。", e);
					}
				}
				set {
					this[this.tableTM_CODE.DIS_NUMColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string CODE {
				get {
					try {
						return ((string)(this[this.tableTM_CODE.CODEColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("テーブル \'TM_CODE\' にある列 \'CODE\' の値は DBNull です。", e);
					}
				}
				set {
					this[this.tableTM_CODE.CODEColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string PRO_NAME {
				get {
					try {
						return ((string)(this[this.tableTM_CODE.PRO_NAMEColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("テーブル \'TM_CODE\' にある列 \'PRO_NAME\' の値は DBNull です。", e);
					}
				}
				set {
					this[this.tableTM_CODE.PRO_NAMEColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string OMI_NAME1 {
				get {
					try {
						return ((string)(this[this.tableTM_CODE.OMI_NAME1Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("テーブル \'TM_CODE\' にある列 \'OMI_NAME1\' の値は DBNull です。", e);
					}
				}
				set {
					this[this.tableTM_CODE.OMI_NAME1Column] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string OMI_NAME2 {
				get {
					try {
						return ((string)(this[this.tableTM_CODE.OMI_NAME2Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("テーブル \'TM_CODE\' にある列 \'OMI_NAME2\' の値は DBNull です。", e);
					}
				}
				set {
					this[this.tableTM_CODE.OMI_NAME2Column] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsNONull() {
				return this.IsNull(this.tableTM_CODE.NOColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetNONull() {
				this[this.tableTM_CODE.NOColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsCODE_NAMENull() {
				return this.IsNull(this.tableTM_CODE.CODE_NAMEColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetCODE_NAMENull() {
				this[this.tableTM_CODE.CODE_NAMEColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDIS_NUMNull() {
				return this.IsNull(this.tableTM_CODE.DIS_NUMColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDIS_NUMNull() {
				this[this.tableTM_CODE.DIS_NUMColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsCODENull() {
				return this.IsNull(this.tableTM_CODE.CODEColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetCODENull() {
				this[this.tableTM_CODE.CODEColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsPRO_NAMENull() {
				return this.IsNull(this.tableTM_CODE.PRO_NAMEColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetPRO_NAMENull() {
				this[this.tableTM_CODE.PRO_NAMEColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsOMI_NAME1Null() {
				return this.IsNull(this.tableTM_CODE.OMI_NAME1Column);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetOMI_NAME1Null() {
				this[this.tableTM_CODE.OMI_NAME1Column] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsOMI_NAME2Null() {
				return this.IsNull(this.tableTM_CODE.OMI_NAME2Column);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetOMI_NAME2Null() {
				this[this.tableTM_CODE.OMI_NAME2Column] = global::System.Convert.DBNull;
			}
		}
		
		/// <summary>
		///Row event argument class
		///</summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class TM_ORG1RowChangeEvent : global::System.EventArgs {
			
			private TM_ORG1Row eventRow;

			private global::System.Data.DataRowAction eventAction;
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public TM_ORG1RowChangeEvent(TM_ORG1Row row, global::System.Data.DataRowAction action) {
				this.eventRow = row;
				this.eventAction = action;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public TM_ORG1Row Row {
				get {
					return this.eventRow;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public global::System.Data.DataRowAction Action {
				get {
					return this.eventAction;
				}
			}
		}
		
		/// <summary>
		///Row event argument class
		///</summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class TM_ORG2RowChangeEvent : global::System.EventArgs {
			
			private TM_ORG2Row eventRow;
			
			private global::System.Data.DataRowAction eventAction;
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public TM_ORG2RowChangeEvent(TM_ORG2Row row, global::System.Data.DataRowAction action) {
				this.eventRow = row;
				this.eventAction = action;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public TM_ORG2Row Row {
				get {
					return this.eventRow;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public global::System.Data.DataRowAction Action {
				get {
					return this.eventAction;
				}
			}
		}
		
		/// <summary>
		///Row event argument class
		///</summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class TM_ORG_TAXRowChangeEvent : global::System.EventArgs {
			
			private TM_ORG_TAXRow eventRow;
			
			private global::System.Data.DataRowAction eventAction;
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public TM_ORG_TAXRowChangeEvent(TM_ORG_TAXRow row, global::System.Data.DataRowAction action) {
				this.eventRow = row;
				this.eventAction = action;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public TM_ORG_TAXRow Row {
				get {
					return this.eventRow;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public global::System.Data.DataRowAction Action {
				get {
					return this.eventAction;
				}
			}
		}
		
		/// <summary>
		///Row event argument class
		///</summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class TM_TAX_RTRowChangeEvent : global::System.EventArgs {
			
			private TM_TAX_RTRow eventRow;
			
			private global::System.Data.DataRowAction eventAction;
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public TM_TAX_RTRowChangeEvent(TM_TAX_RTRow row, global::System.Data.DataRowAction action) {
				this.eventRow = row;
				this.eventAction = action;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public TM_TAX_RTRow Row {
				get {
					return this.eventRow;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public global::System.Data.DataRowAction Action {
				get {
					return this.eventAction;
				}
			}
		}
		
		/// <summary>
		///Row event argument class
		///</summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class TM_ADDR_NRowChangeEvent : global::System.EventArgs {
			
			private TM_ADDR_NRow eventRow;
			
			private global::System.Data.DataRowAction eventAction;
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public TM_ADDR_NRowChangeEvent(TM_ADDR_NRow row, global::System.Data.DataRowAction action) {
				this.eventRow = row;
				this.eventAction = action;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public TM_ADDR_NRow Row {
				get {
					return this.eventRow;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public global::System.Data.DataRowAction Action {
				get {
					return this.eventAction;
				}
			}
		}
		
		/// <summary>
		///Row event argument class
		///</summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class TM_ORG_TAXCTLRowChangeEvent : global::System.EventArgs {
			
			private TM_ORG_TAXCTLRow eventRow;
			
			private global::System.Data.DataRowAction eventAction;
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public TM_ORG_TAXCTLRowChangeEvent(TM_ORG_TAXCTLRow row, global::System.Data.DataRowAction action) {
				this.eventRow = row;
				this.eventAction = action;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public TM_ORG_TAXCTLRow Row {
				get {
					return this.eventRow;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public global::System.Data.DataRowAction Action {
				get {
					return this.eventAction;
				}
			}
		}
		
		/// <summary>
		///Row event argument class
		///</summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class VERSION_TABLERowChangeEvent : global::System.EventArgs {
			
			private VERSION_TABLERow eventRow;
			
			private global::System.Data.DataRowAction eventAction;
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public VERSION_TABLERowChangeEvent(VERSION_TABLERow row, global::System.Data.DataRowAction action) {
				this.eventRow = row;
				this.eventAction = action;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public VERSION_TABLERow Row {
				get {
					return this.eventRow;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public global::System.Data.DataRowAction Action {
				get {
					return this.eventAction;
				}
			}
		}
		
		/// <summary>
		///Row event argument class
		///</summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class TM_CODERowChangeEvent : global::System.EventArgs {
			
			private TM_CODERow eventRow;
			
			private global::System.Data.DataRowAction eventAction;
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public TM_CODERowChangeEvent(TM_CODERow row, global::System.Data.DataRowAction action) {
				this.eventRow = row;
				this.eventAction = action;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public TM_CODERow Row {
				get {
					return this.eventRow;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public global::System.Data.DataRowAction Action {
				get {
					return this.eventAction;
				}
			}
		}
	}
}
