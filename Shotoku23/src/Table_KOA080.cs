/*
 * Input screen whose constructor stores the given DataManager in D, then calls LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 損益の通算の計算書の入力画面
    /// </summary>
    public class Table_KOA080 : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KOA080(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
