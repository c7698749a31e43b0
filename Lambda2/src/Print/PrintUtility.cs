/*
 * Counts the detail rows that hold real data. A row picked by the filter counts once, as soon as
 * any of its columns other than VIEWIDX and A has a value by HasValue's test.
 */
namespace Hand.Fendevio.Lambda.Print
{
    using System;
    using System.Data;

    /// <summary>印刷で使う共通処理です</summary>
    public static class PrintUtility
    {
        /// <summary>
        /// 明細テーブルのうちデータのある行の数を数えます。入力画面が足した空の行（どの列も既定値か空か0）は数えません。
        /// </summary>
        public static int RecordCount(DataTable table_, string filter_)
        {
            int count = 0;
            foreach (DataRow row in table_.Select(filter_))
            {
                foreach (DataColumn column in table_.Columns)
                {
                    if (column.ColumnName != "VIEWIDX" && column.ColumnName != "A" && HasValue(row[column], column))
                    {
                        count++;
                        // One column with a value is enough, and the break keeps a row from being
                        // counted twice.
                        break;
                    }
                }
            }
            return count;
        }

        private static bool HasValue(object value_, DataColumn column_)
        {
            // A value equal to the column's default counts as empty, so a column whose default is
            // 0 never makes a row count.
            if (value_ == DBNull.Value || value_.Equals(column_.DefaultValue))
            {
                return false;
            }
            if (value_ is string)
            {
                return ((string)value_).Length > 0;
            }
            // Other types are compared as numbers, so 0 and 0.00 both count as empty.
            return Convert.ToDecimal(value_) != 0;
        }
    }
}
