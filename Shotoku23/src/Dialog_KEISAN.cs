using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 計算書・明細書の印字設定（KOF003_T_1_1_1～3：税理士の欄）
    /// </summary>
    public class Dialog_KEISAN : Dialog_INJI
    {
        /// <summary>
        /// Fields and captions are paired by position, so both arrays must keep the same length and
        /// order.
        /// </summary>
        public Dialog_KEISAN(DataManager dm_)
            : base(dm_, "計算書・明細書",
                new string[] { "KOF003_T_1_1_1", "KOF003_T_1_1_2", "KOF003_T_1_1_3" },
                new string[] { "税理士の事務所名", "税理士の肩書・氏名", "税理士の電話番号" })
        {
        }
    }
}
