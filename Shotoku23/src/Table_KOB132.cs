/*
 * Input screen whose constructor stores the given DataManager in D and only then calls
 * LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// （付表）連帯債務がある場合の住宅借入金等の年末残高の計算明細書の入力画面
    /// </summary>
    public class Table_KOB132 : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KOB132(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
