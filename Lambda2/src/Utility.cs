/*
 * Holds helpers used in calculation. They check input attributes so that hand-entered values are
 * not overwritten, clamp signs, and round decimals to a power of ten. They also convert
 * Japanese-era dates and copy old-schema data into the current tables. RoundDown and RoundUp share
 * Unit, which turns a digit count into the step size.
 */
namespace Hand.Fendevio.Lambda
{
    using System;
    using System.Data;

    /// <summary>計算で使う共通処理です</summary>
    public static partial class Utility
    {
        /// <summary>計算で項目を書き換えてよいか（手入力された項目は false）</summary>
        public static bool DataFieldInputCheck(DataManager D, string field_)
        {
            // Only HandInput blocks the write; every other attribute lets the calculation
            // overwrite the field.
            return D[field_].A != FieldAttribute.HandInput;
        }

        /// <summary>明細行の列を計算で書き換えてよいか（手入力された列は false）</summary>
        public static bool DataFieldInputCheck(DataRow row_, string column_)
        {
            return DataManager.GetRowAttribute(row_, column_) != FieldAttribute.HandInput;
        }

        /// <summary>負の値を0にします</summary>
        public static decimal NegativeToZero(decimal value_)
        {
            return value_ < 0 ? 0 : value_;
        }

        /// <summary>正の値を0にします</summary>
        public static decimal PositiveToZero(decimal value_)
        {
            return value_ > 0 ? 0 : value_;
        }

        /// <summary>整数に切り捨てます</summary>
        public static decimal RoundDown(decimal value_)
        {
            return RoundDown(value_, 0);
        }

        /// <summary>10^digits_ の倍数に切り捨てます（3 なら千円未満、-3 なら小数3桁未満）</summary>
        public static decimal RoundDown(decimal value_, int digits_)
        {
            decimal unit = Unit(digits_);
            // Truncate rounds toward zero. Example: 1234.5 with digits 3 gives unit 1000; 1.2345
            // truncates to 1, so the result is 1000, and -1234.5 gives -1000.
            return decimal.Truncate(value_ / unit) * unit;
        }

        /// <summary>10^digits_ の倍数に切り上げます</summary>
        public static decimal RoundUp(decimal value_, int digits_)
        {
            decimal unit = Unit(digits_);
            decimal units = value_ / unit;
            decimal truncated = decimal.Truncate(units);
            // A value that is not already a multiple moves away from zero. Example: 1234 with
            // digits 2 gives 12.34, which truncates to 12, plus 1 gives 1300; -1234 gives -1300,
            // and 1200 stays 1200.
            return (truncated == units ? truncated : truncated + Math.Sign(units)) * unit;
        }

        private static decimal Unit(int digits_)
        {
            decimal unit = 1;
            for (int i = 0; i < Math.Abs(digits_); i++)
            {
                unit *= 10;
            }
            // Example: digits -2 gives 1/100, which is 0.01, and digits 0 gives 1.
            return digits_ < 0 ? 1 / unit : unit;
        }

        /// <summary>和暦（元号・年・月・日）を日付にします。日付にならない時は例外</summary>
        public static DateTime WarekiToDateTime(string era_, string yy_, string mm_, string dd_)
        {
            int offset;
            // The era is matched by its full name, its one-kanji form or its Latin initial after
            // trimming; null is treated as empty and so throws.
            switch ((era_ ?? string.Empty).Trim())
            {
                case "明治":
                case "明":
                case "M":
                    offset = 1867;
                    break;
                case "大正":
                case "大":
                case "T":
                    offset = 1911;
                    break;
                case "昭和":
                case "昭":
                case "S":
                    offset = 1925;
                    break;
                case "平成":
                case "平":
                case "H":
                    offset = 1988;
                    break;
                default:
                    throw new LambdaException("元号が正しくありません：" + era_);
            }
            // The offset plus the era year gives the Western year, so 平成 1 becomes 1989; int.Parse
            // and DateTime throw on bad text or an impossible date.
            return new DateTime(offset + int.Parse(yy_), int.Parse(mm_), int.Parse(dd_));
        }

        /// <summary>西暦の年月日（yyyyMMdd）を平成の年月日の文字（平成24年3月15日）にします。0 は空</summary>
        public static string HeiseiSet(int date_)
        {
            if (date_ <= 0)
            {
                return string.Empty;
            }
            // yyyyMMdd is split by arithmetic: 20000101 gives 2000, 1 and 1, which prints as
            // 平成12年1月1日.
            DateTime date = new DateTime(date_ / 10000, date_ / 100 % 100, date_ % 100);
            return string.Format("平成{0}年{1}月{2}日", date.Year - 1988, date.Month, date.Day);
        }

        /// <summary>
        /// 旧スキーマのデータ（OldT）を T に移します。テーブル名と列名が同じ所の空でない値だけを移し、
        /// 行ごとに取り込めなかった時は false を返します。
        /// </summary>
        public static bool MoveToNewDB(DataManager D, object option_, bool isMove_)
        {
            // Change events are turned off for the import and restored in the finally block,
            // whether the import succeeds or fails.
            bool invoke = D.InvokeEvent;
            D.InvokeEvent = false;
            try
            {
                foreach (DataTable oldTable in D.OldT.Tables)
                {
                    // An old table with no new table of the same name is skipped.
                    DataTable table = D.T.Tables[oldTable.TableName];
                    if (table == null)
                    {
                        continue;
                    }
                    foreach (DataRow oldRow in oldTable.Rows)
                    {
                        // Rows are appended, not merged, so rows already in T stay and the old
                        // rows are added after them.
                        DataRow row = table.NewRow();
                        foreach (DataColumn column in oldTable.Columns)
                        {
                            // Only a column present in both tables, holding a value that is
                            // neither null nor empty, is copied; ChangeType converts it to the new
                            // column's type.
                            if (table.Columns.Contains(column.ColumnName) && oldRow[column] != DBNull.Value && Convert.ToString(oldRow[column]).Length > 0)
                            {
                                row[column.ColumnName] = Convert.ChangeType(oldRow[column], table.Columns[column.ColumnName].DataType);
                            }
                        }
                        table.Rows.Add(row);
                    }
                }
                // The old data is dropped only when isMove_ is true.
                if (isMove_)
                {
                    D.OldT.Clear();
                    D.OldT.Tables.Clear();
                }
                return true;
            }
            catch (Exception)
            {
                // The first exception ends the whole import, and any rows added before it stay in
                // T.
                return false;
            }
            finally
            {
                D.InvokeEvent = invoke;
            }
        }
    }
}
