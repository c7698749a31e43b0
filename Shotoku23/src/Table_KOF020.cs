/*
 * Input screen whose constructor stores the given DataManager in D, then calls LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 納付額管理表の入力画面
    /// </summary>
    public class Table_KOF020 : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KOF020(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
