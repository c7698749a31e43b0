/*
 * Input screen whose constructor stores the given DataManager in D and only then calls
 * LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 確定申告書付表（上場株式等に係る譲渡損失の繰越控除用）の入力画面
    /// </summary>
    public class Table_KOA090 : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KOA090(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
