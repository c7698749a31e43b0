/*
 * Input screen whose constructor stores the given DataManager in D and only then calls
 * LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 申告書等送信票（兼送付書）の入力画面
    /// </summary>
    public class Table_TEA060 : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_TEA060(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
