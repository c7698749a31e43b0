/*
 * Input screen whose constructor stores the given DataManager in D and only then calls
 * LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 上場株式配当等の支払通知書の入力画面
    /// </summary>
    public class Table_KOE100 : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KOE100(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
