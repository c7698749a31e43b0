/*
 * Shows the data behind the active cell of an MDI form in a read-only grid that fills the dialog,
 * with a close button below. RowData copies the schema of the cell's table. It then imports either
 * every detail row of a RowList or the first row of the table for a fixed field. When there is no
 * active cell, item or DataManager, the grid gets an empty table.
 */
namespace Hand.Fendevio.Lambda.Controls
{
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 画面の入力中のセルの行のデータ（明細のセルなら明細のすべての行、固定項目のセルならその行）を一覧にするダイアログです。
    /// </summary>
    public class RowDebugForm : Form
    {
        public RowDebugForm(FormMDIBase mdi_)
        {
            Text = "RowDataMonitor - " + mdi_.Text;
            ClientSize = new Size(640, 360);
            StartPosition = FormStartPosition.CenterParent;
            DataGridView grid = new DataGridView();
            grid.Name = "grid";
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.DataSource = RowData(mdi_);
            Button close = new Button();
            close.Name = "close";
            close.Text = "閉じる";
            close.Dock = DockStyle.Bottom;
            close.Click += (sender_, e_) => Close();
            Controls.Add(grid);
            Controls.Add(close);
            // Setting CancelButton lets Esc close the dialog as well.
            CancelButton = close;
        }

        /// <summary>入力中のセルの行を、元のテーブルと同じ列の表にします</summary>
        private static DataTable RowData(FormMDIBase mdi_)
        {
            laTextBox cell = mdi_.ActiveCell;
            if (cell == null || cell.DataItem == null || cell.Owner.DataManager == null)
            {
                return new DataTable();
            }
            RowList list = cell.Owner as RowList;
            string tableName;
            string column;
            DataManager.SplitFieldName(cell.Cell.FieldNo, out tableName, out column);
            DataTable source = cell.Owner.DataManager.T.Tables[tableName];
            // Clone copies only the columns, so the imported rows are copies and T is left
            // untouched.
            DataTable result = source.Clone();
            // Detail rows are listed only when the owner is a RowList with rows and the split
            // column name differs from the whole field name; otherwise the table's first row alone
            // is shown.
            if (list != null && list.DataRows != null && column != cell.Cell.FieldNo)
            {
                foreach (DataRow row in list.DataRows)
                {
                    result.ImportRow(row);
                }
            }
            else if (source.Rows.Count > 0)
            {
                result.ImportRow(source.Rows[0]);
            }
            return result;
        }
    }
}
