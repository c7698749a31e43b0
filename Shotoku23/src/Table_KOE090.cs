/*
 * Input screen whose constructor stores the given DataManager in D and only then calls
 * LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 特定口座年間取引報告書の入力画面
    /// </summary>
    public class Table_KOE090 : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KOE090(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
