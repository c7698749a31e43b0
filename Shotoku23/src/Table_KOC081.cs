/*
 * Input screen whose constructor stores the given DataManager in D and only then calls
 * LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 株式等に係る譲渡所得金額の計算明細書（１面）の入力画面
    /// </summary>
    public class Table_KOC081 : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KOC081(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
