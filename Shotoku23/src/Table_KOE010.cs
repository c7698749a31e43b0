/*
 * Input screen whose constructor stores the given DataManager in D, then calls LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 給与所得の源泉徴収票の入力画面
    /// </summary>
    public class Table_KOE010 : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KOE010(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
