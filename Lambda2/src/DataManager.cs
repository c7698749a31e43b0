namespace Hand.Fendevio.Lambda
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// 申告データ（DataSet T）と項目へのアクセス、変更時の再計算を受け持ちます。
    /// </summary>
    public partial class DataManager
    {
        public delegate void ConvertProc(DataManager D);
        public delegate void AfterLoadProc(DataManager D);
        public delegate void CalculateAllExecute(DataManager D, EventArgs eventArgs_);
        public delegate void CalculatePartExecute(DataManager D, EventArgs eventArgs_);
        public delegate string GetListNameProc(string fieldName_);
        public delegate List<string> GetDenshiListProc(DataManager D);
        public delegate List<string> GetDenshiListViewProc(DataManager D);
        public delegate void ListDeleteClickAfter(DataManager D, string listName_);
        public delegate List<string> NotDeleteListItems(string fieldName_);

        public GetListNameProc getListNameProc;
        public GetDenshiListProc getDenshiListProc;
        public GetDenshiListViewProc getDenshiListViewProc;
        public ListDeleteClickAfter listDeleteClickAfter;
        public CalculateAllExecute calculateAllExecute;
        public CalculatePartExecute calculatePartExecute;
        public AfterLoadProc afterLoadProc;
        public NotDeleteListItems notDeleteListItems;

        /// <summary>項目の変更（と再計算）が終わった時</summary>
        public event EventHandler DataChanged;

        private bool _writing;

        public DataManager()
        {
            T = new DataSet();
            OldT = new DataSet();
            InvokeEvent = true;
            AllCalculate = true;
            Ban = string.Empty;
            FileEdition = string.Empty;
            FilePath = string.Empty;
            FileVersion = string.Empty;
            Version = string.Empty;
        }

        /// <summary>申告データ</summary>
        public DataSet T { get; private set; }

        /// <summary>旧スキーマのデータ（読み込んだファイルが旧版の時）</summary>
        public DataSet OldT { get; private set; }

        public ProductType Product { get; set; }
        public int Edition { get; set; }
        public string Ban { get; set; }
        public string Version { get; set; }
        public string FileEdition { get; set; }
        public string FileVersion { get; set; }
        public string FilePath { get; set; }
        public bool Modified { get; set; }
        public bool InvokeEvent { get; set; }
        public bool AllCalculate { get; set; }
        public bool IsReadOnly { get; set; }
        public bool ExcludeReCalcChange { get; set; }
        public bool RecalculateFlag { get; set; }
        public bool IsCompress { get; set; }
        public bool IsHenkanMode { get; set; }
        public bool IsInUse { get; set; }
        public bool IsOldEdition { get; set; }
        public int IsSaveSameDirectory { get; set; }
        public int ReadOnlyErrorMode { get; set; }
        public string InitialShinkokuKubun { get; set; }
        public object CheckSaveFileDBList { get; set; }
        public object CheckSaveFileTreeList { get; set; }
        public object DataFile { get; set; }
        public object ProgressDialog2 { get; set; }
        public DBType LoadDBType { get; set; }
        public DBType SaveDBType { get; set; }
        public OldTSetVersionUpType OldTSetVersionUpType { get; set; }
        public MessageManager MessageMan { get; set; }
        public MessageManager MessageManKobetu { get; set; }

        /// <summary>項目を取得します</summary>
        public DataItem this[string field_] => GetItem(field_, null);

        /// <summary>明細項目（FFFFFF_D_n_Ck）を指定した行で取得します</summary>
        public DataItem this[string field_, DataRow row_] => GetItem(field_, row_);

        private DataItem GetItem(string field_, DataRow row_)
        {
            string tableName;
            string column;
            if (!SplitFieldName(field_, out tableName, out column))
            {
                throw new LambdaException("項目名が正しくありません：" + field_);
            }
            DataTable table = T.Tables[tableName];
            if (table == null || !table.Columns.Contains(column))
            {
                return new DataItem(this, field_, null, column, null);
            }
            if (row_ == null && column != field_ && table.Rows.Count > 0)
            {
                row_ = table.Rows[0];
            }
            return new DataItem(this, field_, table, column, row_);
        }

        /// <summary>項目名をテーブル名と列名に分けます</summary>
        public static bool SplitFieldName(string field_, out string table_, out string column_)
        {
            table_ = null;
            column_ = field_;
            if (string.IsNullOrEmpty(field_))
            {
                return false;
            }
            if (field_.StartsWith("X_"))
            {
                table_ = "X";
                return true;
            }
            string[] parts = field_.Split('_');
            if (parts.Length == 5 && parts[1] == "T")
            {
                table_ = parts[0];
                return true;
            }
            if (parts.Length == 4 && parts[1] == "D")
            {
                table_ = parts[0] + parts[2];
                column_ = parts[3];
                return true;
            }
            return false;
        }

        /// <summary>テーブルの行数が指定数に満たない時、空の行を追加します（VIEWIDX は1から。データの変更にはしません）</summary>
        public void CreateInitDBRows(string table_, int rowCount_)
        {
            DataTable table = T.Tables[table_];
            bool invoke = InvokeEvent;
            bool modified = Modified;
            InvokeEvent = false;
            try
            {
                while (table.Rows.Count < rowCount_)
                {
                    DataRow row = table.NewRow();
                    if (table.Columns.Contains("VIEWIDX"))
                    {
                        row["VIEWIDX"] = table.Rows.Count + 1;
                    }
                    table.Rows.Add(row);
                }
            }
            finally
            {
                InvokeEvent = invoke;
                Modified = modified;
            }
        }

        /// <summary>T のテーブルの変更で再計算するようにします</summary>
        public void DBChangeEventEntry()
        {
            foreach (DataTable table in T.Tables)
            {
                table.ColumnChanged -= Table_ColumnChanged;
                table.ColumnChanged += Table_ColumnChanged;
                table.RowDeleted -= Table_RowDeleted;
                table.RowDeleted += Table_RowDeleted;
            }
        }

        private void Table_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (!_writing)
            {
                Changed();
            }
        }

        private void Table_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            Changed();
        }

        internal void WriteValue(DataRow row_, string column_, object value_)
        {
            _writing = true;
            try
            {
                row_[column_] = value_;
            }
            finally
            {
                _writing = false;
            }
            Changed();
        }

        /// <summary>データが変わった時：変更ありにして、InvokeEvent の時は再計算します</summary>
        private void Changed()
        {
            Modified = true;
            if (InvokeEvent)
            {
                Recalculate(AllCalculate);
            }
        }

        /// <summary>再計算（all_ なら全体、でなければ部分）を行い、DataChanged を起こします</summary>
        internal void Recalculate(bool all_)
        {
            if (!InvokeEvent)
            {
                return;
            }
            InvokeEvent = false;
            try
            {
                if (all_ && calculateAllExecute != null)
                {
                    calculateAllExecute(this, EventArgs.Empty);
                }
                else if (calculatePartExecute != null)
                {
                    calculatePartExecute(this, EventArgs.Empty);
                }
            }
            finally
            {
                InvokeEvent = true;
            }
            DataChanged?.Invoke(this, EventArgs.Empty);
        }

        internal FieldAttribute GetAttribute(string field_, DataRow row_, string column_)
        {
            if (row_ != null && column_ != field_)
            {
                return GetRowAttribute(row_, column_);
            }
            DataRow attr = T.Tables.Contains("ATTR") ? AttrTable().Rows.Find(field_) : null;
            return attr == null ? FieldAttribute.NumberEdit : (FieldAttribute)(int)attr["A"];
        }

        internal void SetAttribute(string field_, DataRow row_, string column_, FieldAttribute value_)
        {
            if (row_ != null && column_ != field_)
            {
                SetRowAttribute(row_, column_, value_);
                return;
            }
            DataTable table = AttrTable();
            DataRow attr = table.Rows.Find(field_);
            if (attr == null)
            {
                table.Rows.Add(field_, (int)value_);
            }
            else if ((int)attr["A"] != (int)value_)
            {
                attr["A"] = (int)value_;
            }
        }

        /// <summary>明細行の列の属性（列 A に "C8:1 C11:1" の形で持つ）</summary>
        public static FieldAttribute GetRowAttribute(DataRow row_, string column_)
        {
            if (!row_.Table.Columns.Contains("A"))
            {
                return FieldAttribute.NumberEdit;
            }
            foreach (string pair in Convert.ToString(row_["A"]).Split(' '))
            {
                string[] kv = pair.Split(':');
                if (kv.Length == 2 && kv[0] == column_)
                {
                    return (FieldAttribute)int.Parse(kv[1]);
                }
            }
            return FieldAttribute.NumberEdit;
        }

        /// <summary>明細行の列の属性を設定します</summary>
        public static void SetRowAttribute(DataRow row_, string column_, FieldAttribute value_)
        {
            List<string> pairs = new List<string>();
            foreach (string pair in Convert.ToString(row_["A"]).Split(' '))
            {
                if (pair.Length > 0 && !pair.StartsWith(column_ + ":"))
                {
                    pairs.Add(pair);
                }
            }
            if (value_ != FieldAttribute.NumberEdit)
            {
                pairs.Add(column_ + ":" + (int)value_);
            }
            row_["A"] = string.Join(" ", pairs);
        }

        private DataTable AttrTable()
        {
            DataTable table = T.Tables["ATTR"];
            if (table.PrimaryKey.Length == 0)
            {
                table.PrimaryKey = new[] { table.Columns["FIELD"] };
            }
            return table;
        }
    }
}
