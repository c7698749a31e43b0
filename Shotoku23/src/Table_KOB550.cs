/*
 * Input screen whose constructor stores the given DataManager in D and only then calls
 * LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 先物取引に係る雑所得等の金額の計算明細書の入力画面
    /// </summary>
    public class Table_KOB550 : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KOB550(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
