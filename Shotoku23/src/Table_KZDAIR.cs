/*
 * Input screen whose constructor stores the given DataManager in D, then calls LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 税務代理権限証書の入力画面
    /// </summary>
    public class Table_KZDAIR : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KZDAIR(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
