/*
 * Input screen whose constructor stores the given DataManager in D and only then calls
 * LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 住宅借入金等特別控除額の計算明細書の入力画面
    /// </summary>
    public class Table_KOB131 : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KOB131(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
