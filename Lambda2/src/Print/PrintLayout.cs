/*
 * Builds, for each print page ID, the list of fields a page carries and how many detail rows one
 * page holds. Get first makes a default from the first six characters of the ID. It returns that
 * default unchanged for any print DLL name other than the one it checks; otherwise it replaces it
 * with a layout for the ID, and a few of these also fill Elements, Uppers or ShiftTag. Callers
 * then ask Takes about each field, which drops rows of the ShiftTag form that lie past Rows.
 */
namespace Hand.Fendevio.Lambda.Print
{
    using System.Collections.Generic;

    /// <summary>
    /// 頁のレイアウトです。様式のレイアウトを収めた印刷用DLL（ShotokuPrn23.dll）は無いので、その代わりに
    /// 頁に載せる項目と、明細の1頁の行数（印刷クラスのコードの行数と同じ）だけをここに持ちます。
    /// 欄の置き場所は DrawClass が格子に並べて決めます。
    /// </summary>
    internal class PrintLayout
    {
        /// <summary>行数の決まっていない明細の1頁の行数</summary>
        private const int DefaultRows = 20;

        /// <summary>
        /// Elements and Uppers always start empty, so callers can read them without null checks;
        /// only Get adds entries to them.
        /// </summary>
        private PrintLayout(int rows_, params string[] fields_)
        {
            Rows = rows_;
            Fields = fields_;
            Elements = new Dictionary<string, string>();
            Uppers = new List<string>();
        }

        /// <summary>明細（DataRows[0]）の1頁の行数</summary>
        internal int Rows { get; }

        /// <summary>載せる固定項目・作業用項目。"_" で終わるものはその名前で始まる項目すべて、ほかは項目名そのもの</summary>
        internal string[] Fields { get; }

        /// <summary>頁送りで要素３をずらして読む様式。その項目は要素３が Rows 以下か 11 の欄だけを載せます</summary>
        internal string ShiftTag { get; private set; }

        /// <summary>欄の個別判定要素（項目名 → 値）</summary>
        internal Dictionary<string, string> Elements { get; }

        /// <summary>個別判定要素 "上" の欄をもう1つ持つ項目</summary>
        internal List<string> Uppers { get; }

        /// <summary>項目を頁に載せるか（ShiftTag の項目を絞ります）</summary>
        internal bool Takes(FieldNameClass field_)
        {
            // This short-circuits: a field of any other tag passes at once, and int.Parse runs
            // only for a ShiftTag field whose 要素３ is not "11". Example with KOC112 (Rows 2,
            // ShiftTag "KOC113"): 要素３ "2" and "11" pass, and "3" is dropped.
            return field_.タグ名 != ShiftTag || field_.要素３ == "11" || int.Parse(field_.要素３) <= Rows;
        }

        /// <summary>印刷用DLLの頁IDのレイアウト。載せる項目の既定は頁の様式（IDの先頭6文字）の固定項目すべてです</summary>
        internal static PrintLayout Get(string printdll_, string id_)
        {
            // The form prefix is the ID without any "_1"-style suffix, so "KOA213_1" gives
            // "KOA213".
            string form = id_.Substring(0, 6);
            // "_1" などの付いた続きの頁の既定は名前の行（表1の1行目）だけ
            PrintLayout layout = new PrintLayout(DefaultRows, id_.Length > 6 ? form + "_T_1_1_" : form + "_T_");
            // For any other DLL name the default is returned even for the IDs listed below.
            if (printdll_ != "ShotokuPrn23.dll")
            {
                return layout;
            }
            switch (id_)
            {
                case "KOA070":
                    return new PrintLayout(4, "KOA090_T_1_", "X_NOZEISHAADR");
                case "KOA090":
                    return new PrintLayout(5, "KOA090_T_1_", "X_NOZEISHAADR");
                case "KOA070_1":
                    return new PrintLayout(40, "KOA090_T_1_3_1", "KOA090_T_1_3_2", "PRINT_PageCount");
                case "KOA071":
                case "KOA091":
                    return new PrintLayout(DefaultRows, "KOA090_T_2_", "KOA090_T_1_4_");
                case "KOA211":
                case "KOA241":
                case "KOA221":
                case "KOC050":
                case "KOC051":
                case "KOC052":
                    return new PrintLayout(DefaultRows, form + "_T_", "KZKIHO_T_1_1_");
                case "KOA212":
                    // Elements is get-only, so its entries are added to the new instance after it
                    // is made rather than in an initializer.
                    layout = new PrintLayout(DefaultRows, form + "_T_", "KODE91_T_5_1_");
                    layout.Elements.Add("KOA212_T_5_2_3", "65万円");
                    layout.Elements.Add("KOA212_T_5_2_4", "10万円");
                    return layout;
                case "KOA242":
                    return new PrintLayout(DefaultRows, form + "_T_", "KODE91_T_5_1_");
                case "KOA222":
                    return new PrintLayout(15, form + "_T_", "KODE91_T_5_1_");
                case "KOA213":
                case "KOA243":
                    return new PrintLayout(11, form + "_T_");
                case "KOA223":
                    return new PrintLayout(12, form + "_T_");
                case "KOA213_1":
                case "KOA243_1":
                case "KOA223_1":
                    return new PrintLayout(21, form + "_T_1_1_");
                case "KOA222_1":
                    return new PrintLayout(20, form + "_T_1_1_");
                case "KOA214":
                case "KOA244":
                case "KOA224":
                    return new PrintLayout(DefaultRows, form + "_T_", "KODE91_T_5_2_");
                case "KOB550":
                    return new PrintLayout(3, form + "_T_");
                case "KOA050":
                    return new PrintLayout(DefaultRows, form + "_T_", "X_NOZEISHAADR");
                case "KOC111":
                case "KOC081":
                    // 08x の頁も 11x の項目名で印刷する
                    layout = new PrintLayout(DefaultRows, "KOC111_T_", "KZKIHO_T_1_1_");
                    layout.Uppers.Add("KOC111_T_2_2_11");
                    layout.Uppers.Add("KOC111_T_2_5_11");
                    return layout;
                case "KOC112":
                    // ShiftTag has a private setter; Get can set it in this initializer only
                    // because Get is inside the class.
                    return new PrintLayout(2, "KOC112_T_", "KOC113_T_") { ShiftTag = "KOC113" };
                case "KOC082":
                    return new PrintLayout(5, "KOC112_T_", "KOC113_T_") { ShiftTag = "KOC113" };
            }
            // An ID not listed in the switch falls back to the default built at the start.
            return layout;
        }
    }
}
