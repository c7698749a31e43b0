/*
 * Input screen whose constructor stores the given DataManager in D, then calls LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 医療費の領収書等の入力画面
    /// </summary>
    public class Table_KOE050 : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KOE050(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
