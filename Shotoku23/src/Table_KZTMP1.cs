/*
 * Tabbed input screen: the constructor stores the DataManager in D, then keeps the TabControl that
 * LayoutTabs returns in the public tabControl1 field.
 */
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 税理士法第33条の2第1項に規定する添付書面の入力画面（表ごとのタブに項目を並べる）
    /// </summary>
    public class Table_KZTMP1 : FormMDIBase
    {
        /// <summary>表ごとのタブ（画面の Controls[0]）</summary>
        public TabControl tabControl1;

        /// <summary>データを設定し、項目をタブに並べます</summary>
        public Table_KZTMP1(DataManager D_)
        {
            D = D_;
            tabControl1 = LayoutTabs();
        }
    }
}
