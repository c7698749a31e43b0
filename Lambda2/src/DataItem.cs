/*
 * Reads and writes one named field of a DataManager as text, as a number or as an attribute. Each
 * item points at a table, a column and an optional row. With no row it uses the table's first row,
 * and creates that row on the first write. Every setter goes through Write, which converts the
 * text to the column type and passes changed values to DataManager.WriteValue. S skips Source
 * fields, SS does not, and SC writes with events off and then recalculates. ListAccessor keeps a
 * per-field history list through ListManager.
 */
namespace Hand.Fendevio.Lambda
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;

    /// <summary>
    /// DataManager の1項目です。
    /// 固定項目（FFFFFF_T_a_b_c）はテーブル FFFFFF の1行目、明細項目（FFFFFF_D_n_Ck）はテーブル FFFFFF+n の
    /// 指定行、作業用項目（X_…）はテーブル X の1行目の、項目名の列に入ります。
    /// T にない項目は空として読め、書き込むと LambdaException になります。
    /// </summary>
    public class DataItem
    {
        private readonly DataManager _d;
        private readonly string _field;
        private readonly DataTable _table;
        private readonly string _column;
        private readonly DataRow _row;

        internal DataItem(DataManager d_, string field_, DataTable table_, string column_, DataRow row_)
        {
            _d = d_;
            _field = field_;
            _table = table_;
            _column = column_;
            _row = row_;
        }

        /// <summary>項目名</summary>
        public string FieldName => _field;

        /// <summary>文字列の値（nullは返さない）。属性がSourceの項目は書き換えない</summary>
        public string S
        {
            get
            {
                // With no row to read, because the table is empty or missing, the value is null
                // and S gives an empty string.
                object value = Value;
                if (value == null || value == DBNull.Value)
                {
                    return string.Empty;
                }
                // The invariant culture keeps a point as the decimal separator, for example "1.5".
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            set
            {
                if (A == FieldAttribute.Source)
                {
                    return;
                }
                Write(value);
            }
        }

        /// <summary>属性にかかわらず書き込む（システム用）</summary>
        public string SS
        {
            set { Write(value); }
        }

        /// <summary>書き込んだ後、必ず全体の再計算を1度行う</summary>
        public string SC
        {
            set
            {
                // Events are off during the write, so Recalculate(true) afterwards is the one
                // recalculation; if Write throws, the old setting is restored and no recalculation
                // runs.
                bool invoke = _d.InvokeEvent;
                _d.InvokeEvent = false;
                try
                {
                    Write(value);
                }
                finally
                {
                    _d.InvokeEvent = invoke;
                }
                _d.Recalculate(true);
            }
        }

        /// <summary>数値の値（空は0、"4,000"は4000）</summary>
        public decimal C
        {
            // The value is parsed from S, so an empty or non-numeric field reads as 0.
            get { return ToDecimal(S); }
            set { S = value.ToString(CultureInfo.InvariantCulture); }
        }

        /// <summary>整数の値（空は0）</summary>
        public int I
        {
            // Truncate drops the fraction toward zero; for example, -2.7 gives -2.
            get { return (int)decimal.Truncate(C); }
            set { S = value.ToString(CultureInfo.InvariantCulture); }
        }

        /// <summary>属性</summary>
        public FieldAttribute A
        {
            get { return _d.GetAttribute(_field, _row, _column); }
            set { _d.SetAttribute(_field, _row, _column, value); }
        }

        /// <summary>入力履歴リスト</summary>
        public ListAccessor L => new ListAccessor(_d, _field);

        private object Value
        {
            get
            {
                DataRow row = _row ?? (_table != null && _table.Rows.Count > 0 ? _table.Rows[0] : null);
                return row == null ? null : row[_column];
            }
        }

        private void Write(string text_)
        {
            // An item with no table reads as empty but throws LambdaException on write.
            if (_table == null)
            {
                throw new LambdaException("項目がありません：" + _field);
            }
            DataRow row = _row;
            if (row == null)
            {
                if (_table.Rows.Count == 0)
                {
                    // An empty table gets its first row here, so fixed fields can be written into
                    // a table that was just cleared.
                    _table.Rows.Add(_table.NewRow());
                }
                row = _table.Rows[0];
            }
            Type type = _table.Columns[_column].DataType;
            object value;
            if (type == typeof(string))
            {
                value = text_ ?? string.Empty;
            }
            else if (string.IsNullOrEmpty(text_))
            {
                // Blank text for a non-string column writes that column's DefaultValue.
                value = _table.Columns[_column].DefaultValue;
            }
            else
            {
                // Other text is parsed with ToDecimal and converted to the column type; for
                // example, "4,000" into an int column becomes 4000, and text that is not a number
                // becomes 0.
                value = Convert.ChangeType(ToDecimal(text_), type, CultureInfo.InvariantCulture);
            }
            // An unchanged value does not reach WriteValue.
            if (Equals(row[_column], value))
            {
                return;
            }
            _d.WriteValue(row, _column, value);
        }

        /// <summary>"4,000" や空文字を数値にします（数値でなければ0）</summary>
        public static decimal ToDecimal(string text_)
        {
            decimal result;
            if (string.IsNullOrEmpty(text_))
            {
                return 0;
            }
            // Commas are removed and the ends trimmed, and NumberStyles.Number allows a sign and a
            // decimal point; for example, " -1,234.5 " gives -1234.5 and "abc" gives 0.
            return decimal.TryParse(text_.Replace(",", "").Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out result) ? result : 0;
        }

        /// <summary>入力履歴リストへのアクセス</summary>
        public class ListAccessor
        {
            private readonly DataManager _d;
            private readonly string _field;

            internal ListAccessor(DataManager d_, string field_)
            {
                _d = d_;
                _field = field_;
            }

            /// <summary>
            /// 項目のリスト（行は使わない）。設定すると、設定したリストの先頭の行を最も新しい履歴としてリストの先頭に入れ、
            /// 元のリストの同じ値の行と空の行は除きます。
            /// </summary>
            public string[,] this[DataRow row_]
            {
                get
                {
                    return ListManager.GetList(_d, _field, string.Empty);
                }
                set
                {
                    string[,] stored = ListManager.GetList(_d, _field, string.Empty);
                    // Only the first row of value is used; it goes on top as the newest entry.
                    int columns = value.GetLength(1);
                    List<int> keep = new List<int>();
                    for (int i = 0; i < stored.GetLength(0); i++)
                    {
                        // Stored rows whose first column equals the new entry or is empty are
                        // dropped; for example, stored {B, A, ""} and new {A} give {A, B}.
                        if (stored[i, 0] != value[0, 0] && !string.IsNullOrEmpty(stored[i, 0]))
                        {
                            keep.Add(i);
                        }
                    }
                    string[,] list = new string[keep.Count + 1, columns];
                    for (int c = 0; c < columns; c++)
                    {
                        list[0, c] = value[0, c];
                        for (int i = 0; i < keep.Count; i++)
                        {
                            // Columns that the stored list lacks are filled with empty strings.
                            list[i + 1, c] = c < stored.GetLength(1) ? stored[keep[i], c] : string.Empty;
                        }
                    }
                    ListManager.SetList(_d, _field, string.Empty, list);
                }
            }
        }
    }
}
