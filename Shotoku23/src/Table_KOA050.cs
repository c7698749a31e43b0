/*
 * Input screen whose constructor stores the given DataManager in D and only then calls
 * LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 確定申告書付表（先物取引に係る譲渡損失の繰越控除用）の入力画面
    /// </summary>
    public class Table_KOA050 : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KOA050(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
