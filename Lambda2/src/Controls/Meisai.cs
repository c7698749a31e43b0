/*
 * Holds the detail rows of a RowList in an auto-scrolling panel; assigning DataRows stores the
 * array and then calls back into the owning RowList, which rebuilds or refreshes its lines.
 */
namespace Hand.Fendevio.Lambda.Controls
{
    using System.Data;
    using System.Windows.Forms;

    /// <summary>RowList の明細部分です。DataRows の1件ごとに1行を並べます（多い時はスクロール）</summary>
    public class Meisai : Panel
    {
        private readonly RowList _owner;
        private DataRow[] _dataRows;

        internal Meisai(RowList owner_)
        {
            _owner = owner_;
            AutoScroll = true;
        }

        /// <summary>表示する明細の行（表示順）。設定すると表示し直す</summary>
        public DataRow[] DataRows
        {
            get { return _dataRows; }
            set
            {
                // The field is stored before the owner is told, because DataRowsChanged reads the
                // new rows back through this property.
                _dataRows = value;
                _owner.DataRowsChanged();
            }
        }
    }
}
