/*
 * Looks up depreciation rates by useful life from fixed tables. Each public method picks one
 * table, passes it to Rate, and scales the stored integer: by thousandths for the rate tables and
 * by hundred-thousandths for the guarantee rates. Rate maps a life of 2 years to index 0, so a
 * table of n entries covers lives from 2 to n+1 years, and any life outside that range gives 0.
 */
namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 減価償却資産の耐用年数等に関する省令（平成23年分）の償却率表です。
    /// 別表第七（平成19年3月31日以前取得：旧定額法・旧定率法）、別表第八（平成19年4月1日以後取得：定額法）、
    /// 別表第九（平成19年4月1日から平成24年3月31日までの取得：250%定率法の償却率・改定償却率・保証率）。
    /// 表は耐用年数2年からの千分率（保証率は10万分率）で、表にない耐用年数は0を返します。
    /// </summary>
    public static partial class Utility
    {
        /// <summary>別表第七 旧定額法の償却率（2～100年、千分率）</summary>
        private static readonly short[] _kyuTeigaku =
        {
            500, 333, 250, 200, 166, 142, 125, 111, 100, 90, 83, 76, 71, 66, 62, 58, 55, 52, 50, 48,
            46, 44, 42, 40, 39, 37, 36, 35, 34, 33, 32, 31, 30, 29, 28, 27, 27, 26, 25, 25,
            24, 24, 23, 23, 22, 22, 21, 21, 20, 20, 20, 19, 19, 19, 18, 18, 18, 17, 17, 17,
            17, 16, 16, 16, 16, 15, 15, 15, 15, 15, 14, 14, 14, 14, 14, 13, 13, 13, 13, 13,
            13, 12, 12, 12, 12, 12, 12, 12, 12, 11, 11, 11, 11, 11, 11, 11, 11, 11, 10,
        };

        /// <summary>別表第七 旧定率法の償却率（2～50年、千分率）</summary>
        private static readonly short[] _kyuTeiritsu =
        {
            684, 536, 438, 369, 319, 280, 250, 226, 206, 189, 175, 162, 152, 142, 134, 127, 120, 114, 109, 104,
            99, 95, 92, 88, 85, 82, 79, 76, 74, 72, 69, 67, 66, 64, 62, 60, 59, 57, 56, 55,
            53, 52, 51, 50, 49, 48, 47, 46, 45,
        };

        /// <summary>別表第八 定額法の償却率（2～100年、千分率）</summary>
        private static readonly short[] _teigaku =
        {
            500, 334, 250, 200, 167, 143, 125, 112, 100, 91, 84, 77, 72, 67, 63, 59, 56, 53, 50, 48,
            46, 44, 42, 40, 39, 38, 36, 35, 34, 33, 32, 31, 30, 29, 28, 28, 27, 26, 25, 25,
            24, 24, 23, 23, 22, 22, 21, 21, 20, 20, 20, 19, 19, 19, 18, 18, 18, 17, 17, 17,
            17, 16, 16, 16, 16, 15, 15, 15, 15, 15, 14, 14, 14, 14, 14, 13, 13, 13, 13, 13,
            13, 13, 12, 12, 12, 12, 12, 12, 12, 11, 11, 11, 11, 11, 11, 11, 11, 11, 10,
        };

        /// <summary>別表第九 定率法の償却率（2～50年、千分率）</summary>
        private static readonly short[] _teiritsu =
        {
            1000, 833, 625, 500, 417, 357, 313, 278, 250, 227, 208, 192, 179, 167, 156, 147, 139, 132, 125, 119,
            114, 109, 104, 100, 96, 93, 89, 86, 83, 81, 78, 76, 74, 71, 69, 68, 66, 64, 63, 61,
            60, 58, 57, 56, 54, 53, 52, 51, 50,
        };

        /// <summary>別表第九 改定償却率（2～50年、千分率。2年は表になし）</summary>
        private static readonly short[] _kaitei =
        {
            0, 1000, 1000, 1000, 500, 500, 334, 334, 334, 250, 250, 200, 200, 200, 167, 167, 143, 143, 143, 125,
            125, 112, 112, 112, 100, 100, 91, 91, 84, 84, 84, 77, 77, 72, 72, 72, 67, 67, 67, 63,
            63, 59, 59, 59, 56, 56, 53, 53, 53,
        };

        /// <summary>別表第九 保証率（2～50年、10万分率。2年は表になし）</summary>
        private static readonly short[] _hosyo =
        {
            0, 2789, 5274, 6249, 5776, 5496, 5111, 4731, 4448, 4123, 3870, 3633, 3389, 3217, 3063, 2905, 2757, 2616, 2517, 2408,
            2296, 2226, 2157, 2058, 1989, 1902, 1866, 1803, 1766, 1688, 1655, 1585, 1532, 1533, 1494, 1425, 1393, 1370, 1317, 1306,
            1261, 1248, 1210, 1175, 1183, 1154, 1126, 1102, 1072,
        };

        /// <summary>
        /// 保証率（定率法）を返します
        /// </summary>
        /// <param name="years_">耐用年数</param>
        public static decimal GetHosyoRate(int years_)
        {
            // Example: a life of 5 years reads index 3, which holds 6249, and returns 0.06249.
            return Rate(_hosyo, years_) / 100000m;
        }

        /// <summary>
        /// 定率法の償却率を返します
        /// </summary>
        /// <param name="years_">耐用年数</param>
        /// <param name="isNew_">true：定率法（別表第九）、false：旧定率法（別表第七）</param>
        /// <param name="option_">呼出し側はいつも0を渡し、率には使いません</param>
        public static decimal GetTeirituSyokyakuRate(int years_, bool isNew_, decimal option_)
        {
            // option_ plays no part in the result.
            return Rate(isNew_ ? _teiritsu : _kyuTeiritsu, years_) / 1000m;
        }

        /// <summary>
        /// 定額法の償却率を返します
        /// </summary>
        /// <param name="years_">耐用年数</param>
        /// <param name="isNew_">true：定額法（別表第八）、false：旧定額法（別表第七）</param>
        public static decimal GetTeigakuSyokyakuRate(int years_, bool isNew_)
        {
            // Example: 10 years with isNew_ true reads index 8 of _teigaku, which holds 100, and
            // returns 0.1; with isNew_ false it reads the same index of _kyuTeigaku.
            return Rate(isNew_ ? _teigaku : _kyuTeigaku, years_) / 1000m;
        }

        /// <summary>
        /// 改定償却率（定率法）を返します
        /// </summary>
        /// <param name="years_">耐用年数</param>
        public static decimal GetKaiteiSyokyakuRate(int years_)
        {
            // For 2 years the table holds 0, so the result matches the 0 returned for a life
            // outside the table.
            return Rate(_kaitei, years_) / 1000m;
        }

        /// <summary>耐用年数2年から始まる表の値（表の外は0）</summary>
        private static decimal Rate(short[] table_, int years_)
        {
            // Example: a life of 1 year gives 0; with a 99-entry table, 100 years reads index 98
            // and 101 years gives 0.
            return (years_ < 2 || years_ - 2 >= table_.Length) ? 0 : table_[years_ - 2];
        }
    }
}
