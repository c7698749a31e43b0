using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 申告書の印字設定（KOF001_T_1_1_1～15）
    /// </summary>
    public class Dialog_SINKOKU : Dialog_INJI
    {
        /// <summary>
        /// The 15 fields and 15 captions are paired by position. Adding an item means adding to
        /// both arrays at the same index.
        /// </summary>
        public Dialog_SINKOKU(DataManager dm_)
            : base(dm_, "申告書", new string[] {
                "KOF001_T_1_1_1", "KOF001_T_1_1_2", "KOF001_T_1_1_3", "KOF001_T_1_1_4", "KOF001_T_1_1_5",
                "KOF001_T_1_1_6", "KOF001_T_1_1_7", "KOF001_T_1_1_8", "KOF001_T_1_1_9", "KOF001_T_1_1_10",
                "KOF001_T_1_1_11", "KOF001_T_1_1_12", "KOF001_T_1_1_13", "KOF001_T_1_1_14", "KOF001_T_1_1_15" },
                new string[] {
                "国民年金保険料", "国民年金基金等", "確定給付企業年金等掛金", "旧国民年金保険料等", "遺族年金等",
                "一時払養老保険※", "解約返戻金等", "満期返戻金等", "旧長期", "経過措置",
                "一時払※", "確定拠出", "その他短期※", "損害保険満期返戻金等", "雑所得（満期返戻金等）" })
        {
        }

        /// <summary>呼び出したメイン画面（この画面の持ち主）</summary>
        public Form MainForm
        {
            // Setting Owner keeps this dialog above the main form and closes it with that form.
            set { Owner = value; }
        }
    }
}
