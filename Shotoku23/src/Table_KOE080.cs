/*
 * Input screen whose constructor stores the given DataManager in D and only then calls
 * LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 住宅借入金等の年末残高等証明書の入力画面
    /// </summary>
    public class Table_KOE080 : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KOE080(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
