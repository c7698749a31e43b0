/*
 * Input screen whose constructor stores the given DataManager in D, then calls LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 雑損控除の領収書等の入力画面
    /// </summary>
    public class Table_KOE060 : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KOE060(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
