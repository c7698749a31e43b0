/*
 * Input screen whose constructor stores the given DataManager in D and only then calls
 * LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 申告書第四表付表（震災損失用）の入力画面
    /// </summary>
    public class Table_KOA128 : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KOA128(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
