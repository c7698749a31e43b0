/*
 * Tabbed input screen: the constructor stores the DataManager in D, then keeps the TabControl that
 * LayoutTabs returns in the public tabControl1 field.
 */
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 譲渡所得の内訳書【土地・建物用】非連動 その３の入力画面（表ごとのタブに項目を並べる）
    /// </summary>
    public class Table_KOC052 : FormMDIBase
    {
        /// <summary>表ごとのタブ（画面の Controls[0]）</summary>
        public TabControl tabControl1;

        /// <summary>データを設定し、項目をタブに並べます</summary>
        public Table_KOC052(DataManager D_)
        {
            D = D_;
            tabControl1 = LayoutTabs();
        }
    }
}
