/*
 * Input screen whose constructor stores the given DataManager in D and only then calls
 * LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 社会保険料控除証明書等の入力画面
    /// </summary>
    public class Table_KOE040 : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KOE040(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
