/*
 * Splits a print item name at its underscores into a kind and parts, and ToString rebuilds it from
 * them. Five parts with "T" second make a fixed item, and four parts with "D" second make a detail
 * item. Any other name becomes a work item split at its first underscore only, so
 * "PRINT_Page_Count" keeps "Page_Count" whole and round-trips.
 */
namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>
    /// 印刷する項目の名前を部分に分けて持ちます。ToString は部分から組み立て直すので、
    /// 部分を書き換えると別の項目を指します。
    /// </summary>
    public class FieldNameClass
    {
        /// <summary>項目名（KOC111_T_2_2_11、KOC114_D_1_C6、X_NOZEISHAADR、PRINT_PageCount）を分けます</summary>
        public FieldNameClass(string fieldName_)
        {
            string[] parts = fieldName_.Split('_');
            // A name with "T" second but not five parts, such as "KOC111_T_2_2", falls through to
            // the work kind.
            if (parts.Length == 5 && parts[1] == "T")
            {
                _データ種類 = DataKind.テーブル;
                タグ名 = parts[0];
                要素１ = parts[2];
                要素２ = parts[3];
                要素３ = parts[4];
            }
            else if (parts.Length == 4 && parts[1] == "D")
            {
                _データ種類 = DataKind.データリスト;
                タグ名 = parts[0];
                要素１ = parts[2];
                Column = parts[3];
            }
            else
            {
                _データ種類 = DataKind.作業;
                // A name with no underscore gives -1 here, and Substring throws.
                int index = fieldName_.IndexOf('_');
                タグ名 = fieldName_.Substring(0, index);
                要素１ = fieldName_.Substring(index + 1);
            }
        }

        /// <summary>項目の種類</summary>
        public DataKind _データ種類 { get; set; }

        /// <summary>様式ID（KOC111）、作業用項目は X または PRINT</summary>
        public string タグ名 { get; set; }

        /// <summary>表の番号。明細項目ではテーブルの番号（KOC114_D_1_C6 の 1）、作業用項目では名前の残り</summary>
        public string 要素１ { get; set; }

        /// <summary>固定項目の2つ目の番号</summary>
        public string 要素２ { get; set; }

        /// <summary>固定項目の3つ目の番号</summary>
        public string 要素３ { get; set; }

        /// <summary>明細項目の列名（C6）</summary>
        public string Column { get; set; }

        /// <summary>部分から組み立てた項目名</summary>
        public override string ToString()
        {
            switch (_データ種類)
            {
                case DataKind.テーブル:
                    return string.Format("{0}_T_{1}_{2}_{3}", タグ名, 要素１, 要素２, 要素３);
                case DataKind.データリスト:
                    return string.Format("{0}_D_{1}_{2}", タグ名, 要素１, Column);
                default:
                    return タグ名 + "_" + 要素１;
            }
        }
    }
}
