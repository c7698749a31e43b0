/*
 * Debug dialog that fills the data tables with fixed test values and then recalculates. The
 * constructor builds its controls in code and lists, after the all-tables entry, the tables that
 * IsDataTable accepts. The create button or Enter runs CreateData, which fills each chosen table
 * through FillTable and then calls Recalculate once on the whole DataManager.
 */
namespace Hand.Fendevio.Lambda.Controls
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// ＤＢデータ作成：選んだテーブル（すべてのテーブルも選べる）の項目にテスト用の値を入れ、全体を再計算するダイアログです。
    /// 値は文字の項目が "1000"、整数の列が 1、金額の列が 1000。明細は少なくとも3行にして、すべての行に入れます。
    /// </summary>
    public class DebugDataCreateForm : Form
    {
        private const string AllTables = "（すべて）";
        private const int DetailRowCount = 3;

        private readonly DataManager _d;
        private readonly ComboBox _tables = new ComboBox();

        public DebugDataCreateForm(DataManager D_)
        {
            _d = D_;
            Text = "ＤＢデータ作成";
            ClientSize = new Size(360, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            _tables.Name = "tables";
            _tables.DropDownStyle = ComboBoxStyle.DropDownList;
            _tables.Bounds = new Rectangle(12, 12, 336, 21);
            _tables.Items.Add(AllTables);
            // IsDataTable is used both here and in CreateData, so the listed tables and the filled
            // tables agree.
            foreach (DataTable table in D_.T.Tables)
            {
                if (IsDataTable(table))
                {
                    _tables.Items.Add(table.TableName);
                }
            }
            _tables.SelectedIndex = 0;
            Button create = new Button();
            create.Name = "create";
            create.Text = "作成";
            create.Bounds = new Rectangle(180, 52, 80, 26);
            create.Click += (sender_, e_) => CreateData();
            Button close = new Button();
            close.Name = "close";
            close.Text = "閉じる";
            close.Bounds = new Rectangle(268, 52, 80, 26);
            close.Click += (sender_, e_) => Close();
            Controls.Add(_tables);
            Controls.Add(create);
            Controls.Add(close);
            AcceptButton = create;
            CancelButton = close;
        }

        /// <summary>選んだテーブルにテスト用の値を入れて再計算します</summary>
        private void CreateData()
        {
            string selected = (string)_tables.SelectedItem;
            // InvokeEvent is switched off for the fill and restored to its earlier value in the
            // finally block, even if a fill throws.
            bool invoke = _d.InvokeEvent;
            _d.InvokeEvent = false;
            try
            {
                foreach (DataTable table in _d.T.Tables)
                {
                    if (IsDataTable(table) && (selected == AllTables || selected == table.TableName))
                    {
                        FillTable(table);
                    }
                }
            }
            finally
            {
                _d.InvokeEvent = invoke;
            }
            // Runs once, after all tables are filled and InvokeEvent is restored. If a fill
            // throws, it is skipped.
            _d.Recalculate(true);
        }

        private void FillTable(DataTable table_)
        {
            bool isDetail = table_.Columns.Contains("VIEWIDX");
            _d.CreateInitDBRows(table_.TableName, isDetail ? DetailRowCount : 1);
            // Every row in the table is filled, including any rows that existed before
            // CreateInitDBRows.
            foreach (DataRow row in table_.Rows)
            {
                foreach (DataColumn column in table_.Columns)
                {
                    // The VIEWIDX and A columns keep their values. Columns of any type other than
                    // string, int or decimal are also left as they are.
                    if (column.ColumnName == "VIEWIDX" || column.ColumnName == "A")
                    {
                        continue;
                    }
                    if (column.DataType == typeof(string))
                    {
                        row[column] = "1000";
                    }
                    else if (column.DataType == typeof(int))
                    {
                        row[column] = 1;
                    }
                    else if (column.DataType == typeof(decimal))
                    {
                        // For example, a row with a string NAME, an int CNT and a decimal AMT ends
                        // with "1000", 1 and 1000.
                        row[column] = 1000m;
                    }
                }
            }
        }

        /// <summary>帳票・作業用のテーブルか（メニューと属性のテーブルを除く）</summary>
        private static bool IsDataTable(DataTable table_)
        {
            return table_.TableName != "MainMenu" && table_.TableName != "ATTR";
        }
    }
}
