using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 青色決算書・収支内訳書の印字設定（KOF002_T_1_1_1～4：一頁の税理士の欄）
    /// </summary>
    public class Dialog_KESSAN : Dialog_INJI
    {
        /// <summary>
        /// Captions pair by position, so 事務所名 is the fourth field. The 収支内訳書 caller replaces the
        /// title.
        /// </summary>
        public Dialog_KESSAN(DataManager dm_)
            : base(dm_, "青色決算書",
                new string[] { "KOF002_T_1_1_1", "KOF002_T_1_1_2", "KOF002_T_1_1_3", "KOF002_T_1_1_4" },
                new string[] { "税理士の住所", "税理士の肩書・氏名", "税理士の電話番号", "税理士の事務所名" })
        {
        }
    }
}
