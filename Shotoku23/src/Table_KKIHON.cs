using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 基本情報の画面です。申告の種類・青白区分・申告区分・納税者の生年月日をデータから読む処理も持ちます。
    /// 画面（コンストラクタと tabControl1）は Table_KKIHON.Screen.cs にあります。
    /// </summary>
    public partial class Table_KKIHON : FormMDIBase
    {
        /// <summary>
        /// 扶養親族欄の行数（表2の3行目から12行目、13行目は合計）
        /// </summary>
        public const int KKIHON_FUYOSINZOKU_COUNT = 10;

        /// <summary>
        /// 申告の種類（X_KKIHON_T_1_22_1 の 0～4 の順）
        /// </summary>
        public enum SinkokuKind
        {
            /// <summary>
            /// Keep this order: each member's value must equal the stored 0–4 code.
            /// </summary>
            一般A,
            一般B,
            分離,
            損失,
            損失震災,
        }

        /// <summary>
        /// 青色・白色の区分（X_KKIHON_T_1_23_1 の 0/1）
        /// </summary>
        public enum AoSiro
        {
            /// <summary>
            /// Keep this order: 青色 is 0 and 白色 is 1, matching the stored code.
            /// </summary>
            青色,
            白色,
        }

        /// <summary>
        /// 申告の種類を返します。KKIHON_T_1_22_1 は損失震災（4）を損失（3）として持つので、作業用の
        /// X_KKIHON_T_1_22_1 から読みます。0～4 以外は一般A です。
        /// </summary>
        public static SinkokuKind GetSinkokuKind(DataManager D)
        {
            int kind = D["X_KKIHON_T_1_22_1"].I;
            // Any value outside 0–4, for example 7, falls back to 一般A rather than becoming an
            // undefined enum value.
            return Enum.IsDefined(typeof(SinkokuKind), kind) ? (SinkokuKind)kind : SinkokuKind.一般A;
        }

        /// <summary>
        /// 青色・白色の区分を返します（1 が白色、それ以外は青色）
        /// </summary>
        public static AoSiro GetAoSiroKubun(DataManager D)
        {
            // Only exactly 1 is 白色; 0, negative values and 2 all give 青色.
            return D["X_KKIHON_T_1_23_1"].I == (int)AoSiro.白色 ? AoSiro.白色 : AoSiro.青色;
        }

        /// <summary>
        /// 申告区分を返します（X_SHINKOKUKBNkubunCD、未設定は通常）
        /// </summary>
        public static ShinkokuKubunCD GetShinkokuKubun(DataManager D)
        {
            int kubun = D["X_SHINKOKUKBNkubunCD"].I;
            // A code that is not a defined ShinkokuKubunCD falls back to 通常.
            return Enum.IsDefined(typeof(ShinkokuKubunCD), kubun) ? (ShinkokuKubunCD)kubun : ShinkokuKubunCD.通常;
        }

        /// <summary>
        /// 納税者の生年月日（KKIHON_T_2_3_1～2_6_1 の元号・年・月・日）を返します。日付にならない時は例外
        /// </summary>
        public static DateTime GetNozeisyaBirthDay(DataManager D)
        {
            return Utility.WarekiToDateTime(D["KKIHON_T_2_3_1"].S, D["KKIHON_T_2_4_1"].S, D["KKIHON_T_2_5_1"].S, D["KKIHON_T_2_6_1"].S);
        }
    }
}
