/*
 * Input screen whose constructor stores the given DataManager in D and only then calls
 * LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 公的年金等の源泉徴収票の入力画面
    /// </summary>
    public class Table_KOE030 : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KOE030(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
