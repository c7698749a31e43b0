namespace Hand.Fendevio.Lambda
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Hand.Fendevio.Lambda.Controls;
    using Hand.Fendevio.Lambda.Print;

    /// <summary>
    /// デザイナの配置を持たない画面の配置：帳票の T のテーブルから、固定テーブル（帳票 ID の名前）の列ごとに
    /// 項目名と入力セルを Row に、明細テーブル（帳票 ID ＋番号）ごとに列を RowList に並べます。
    /// </summary>
    public partial class FormMDIBase
    {
        private const int CaptionWidth = 200;
        private const int CellWidth = 160;
        private const int LineHeight = 24;
        private const int ColumnWidth = 110;
        private const int LayoutRowCount = 5;

        private readonly List<KeyValuePair<RowList, string>> _layoutLists = new List<KeyValuePair<RowList, string>>();
        private readonly List<OptionButton> _optionButtons = new List<OptionButton>();
        private int _layoutTop = 4;
        private bool _showingOptions;

        /// <summary>画面の帳票 ID（クラス名 Table_XXXXXX… の XXXXXX）</summary>
        protected string FormId
        {
            get
            {
                string name = GetType().Name;
                // "Table_" is six characters, and the length check of 12 makes sure six more
                // follow. For example, "Table_ABC123Form" gives "ABC123". Any other class name is
                // returned whole.
                return name.StartsWith("Table_") && name.Length >= 12 ? name.Substring(6, 6) : name;
            }
        }

        /// <summary>
        /// 帳票の項目を画面に並べます（固定項目を1つの Row に、明細テーブルごとに RowList に）。
        /// workFields_ は画面で入力する作業用項目（計算が帳票の項目へ写す X_…）で、最初の Row に並べます。
        /// </summary>
        protected void LayoutFields(params string[] workFields_)
        {
            SuspendLayout();
            if (workFields_.Length > 0)
            {
                // Work fields go first, so they sit at the top. Each Add… returns the next top, so
                // the blocks stack with 8 px gaps.
                _layoutTop = AddFieldRow(this, _layoutTop, WorkColumns(workFields_));
            }
            // The DataTableCollection indexer returns null for an unknown name, so a form without
            // a fixed table still gets its detail lists.
            DataTable table = D.T.Tables[FormId];
            if (table != null)
            {
                List<DataColumn> columns = new List<DataColumn>();
                foreach (DataColumn column in table.Columns)
                {
                    columns.Add(column);
                }
                _layoutTop = AddFieldRow(this, _layoutTop, columns);
            }
            foreach (DataTable detail in DetailTables())
            {
                _layoutTop = AddRowList(this, _layoutTop, detail);
            }
            ResumeLayout();
        }

        /// <summary>
        /// 帳票の項目を表（項目名の a）ごとのタブと明細テーブルごとのタブに並べ、そのタブを画面の Controls[0] にします。
        /// workFields_ は画面で入力する作業用項目（計算が帳票の項目へ写す X_…）で、最初のタブ「入力」に並べます。
        /// </summary>
        protected TabControl LayoutTabs(params string[] workFields_)
        {
            SuspendLayout();
            TabControl tabs = new TabControl();
            tabs.Name = "tabControl1";
            tabs.Dock = DockStyle.Fill;
            if (workFields_.Length > 0)
            {
                // Each tab page scrolls on its own, so every page starts at top 4 and the returned
                // position is not needed.
                AddFieldRow(AddPage(tabs, "入力"), 4, WorkColumns(workFields_));
            }
            DataTable table = D.T.Tables[FormId];
            if (table != null)
            {
                // A sorted key keeps the tabs in number order. "ABC123_A_3" goes to 表3; a name
                // with fewer than three parts or a non-numeric third part goes to 表0.
                SortedDictionary<int, List<DataColumn>> groups = new SortedDictionary<int, List<DataColumn>>();
                foreach (DataColumn column in table.Columns)
                {
                    string[] parts = column.ColumnName.Split('_');
                    int number;
                    if (parts.Length < 3 || !int.TryParse(parts[2], out number))
                    {
                        number = 0;
                    }
                    if (!groups.ContainsKey(number))
                    {
                        groups.Add(number, new List<DataColumn>());
                    }
                    groups[number].Add(column);
                }
                foreach (KeyValuePair<int, List<DataColumn>> group in groups)
                {
                    AddFieldRow(AddPage(tabs, "表" + group.Key), 4, group.Value);
                }
            }
            foreach (DataTable detail in DetailTables())
            {
                AddRowList(AddPage(tabs, detail.TableName), 4, detail);
            }
            // The index counts the 入力 tab when work fields were given.
            tabs.SelectedIndexChanged += (sender_, e_) => ChangePageState?.Invoke(tabs.SelectedIndex);
            Controls.Add(tabs);
            // WinForms docks controls from the end of the collection, so at index 0 the Fill tab
            // is laid out last and takes only the space other docked controls leave.
            Controls.SetChildIndex(tabs, 0);
            ResumeLayout();
            return tabs;
        }

        /// <summary>作業用項目（テーブル X）の列</summary>
        private List<DataColumn> WorkColumns(string[] fields_)
        {
            List<DataColumn> columns = new List<DataColumn>();
            foreach (string field in fields_)
            {
                // Every name must be a column of table X, because AddFieldRow reads the column of
                // each entry.
                columns.Add(D.T.Tables["X"].Columns[field]);
            }
            return columns;
        }

        /// <summary>項目 field_ の値を選ぶラジオボタンを並べます（i 番目のボタンを選ぶと値は values_[i]）</summary>
        protected RadioButton[] AddOptionButtons(string field_, string[] values_, string[] captions_)
        {
            Panel panel = new Panel();
            // Each button takes 124 px (120 wide plus a 4 px gap), so three values give a 372 px
            // panel.
            panel.Bounds = new Rectangle(4, _layoutTop, values_.Length * 124, LineHeight);
            // TabIndex follows the order of adding, so Tab moves in layout order.
            panel.TabIndex = Controls.Count;
            RadioButton[] buttons = new RadioButton[values_.Length];
            for (int i = 0; i < values_.Length; i++)
            {
                RadioButton button = new RadioButton();
                button.Text = captions_[i];
                button.Bounds = new Rectangle(i * 124, 0, 120, LineHeight);
                button.TabIndex = i;
                // The lambda captures this per-iteration copy. Capturing the shared loop variable
                // i would make every button see its final value.
                string value = values_[i];
                button.CheckedChanged += (sender_, e_) =>
                {
                    // RedrawLayout sets Checked while this flag is on, so showing values does not
                    // write them back into D. Unchecking also fires here but is ignored.
                    if (button.Checked && !_showingOptions && D != null)
                    {
                        D[field_].S = value;
                    }
                };
                panel.Controls.Add(button);
                buttons[i] = button;
                _optionButtons.Add(new OptionButton(field_, value, button));
            }
            Controls.Add(panel);
            _layoutTop += LineHeight + 8;
            return buttons;
        }

        /// <summary>並べた明細の空の行（入力した行の次に少なくとも1行）を作って表示し直し、ラジオボタンを値に合わせます</summary>
        private void RedrawLayout()
        {
            foreach (KeyValuePair<RowList, string> pair in _layoutLists)
            {
                DataTable table = D.T.Tables[pair.Value];
                // Keeps at least DesignRowCount rows and one more than the records counted, so a
                // blank row always follows the input. With 5 design rows and 7 records, 8 rows are
                // made.
                D.CreateInitDBRows(pair.Value, Math.Max(pair.Key.DesignRowCount, PrintUtility.RecordCount(table, string.Empty) + 1));
                // Rows are shown in VIEWIDX order when that column exists, and in table order
                // otherwise.
                pair.Key.meisai.DataRows = table.Columns.Contains("VIEWIDX") ? table.Select("", "VIEWIDX") : table.Select();
            }
            _showingOptions = true;
            // The finally resets the flag even if a field lookup throws, so the buttons never stay
            // mute.
            try
            {
                foreach (OptionButton option in _optionButtons)
                {
                    option.Button.Checked = D[option.Field].S == option.Value;
                }
            }
            finally
            {
                _showingOptions = false;
            }
        }

        /// <summary>明細テーブル（帳票 ID ＋番号）を返します</summary>
        private IEnumerable<DataTable> DetailTables()
        {
            List<DataTable> tables = new List<DataTable>();
            foreach (DataTable table in D.T.Tables)
            {
                int number;
                // The suffix must be non-empty and parse as an int, so "ABC1232" qualifies and
                // "ABC123X" does not.
                if (table.TableName.Length > FormId.Length && table.TableName.StartsWith(FormId)
                    && int.TryParse(table.TableName.Substring(FormId.Length), out number))
                {
                    tables.Add(table);
                }
            }
            // The ordinal sort puts "ABC12310" before "ABC1232".
            tables.Sort((a_, b_) => string.CompareOrdinal(a_.TableName, b_.TableName));
            return tables;
        }

        private static TabPage AddPage(TabControl tabs_, string text_)
        {
            TabPage page = new TabPage(text_);
            // AutoScroll lets a page taller than the tab scroll.
            page.AutoScroll = true;
            tabs_.TabPages.Add(page);
            return page;
        }

        /// <summary>固定項目の列ごとに項目名と入力セルを1行ずつ並べた Row を置き、次の位置を返します</summary>
        private static int AddFieldRow(Control parent_, int top_, List<DataColumn> columns_)
        {
            Row row = new Row();
            int y = 0;
            foreach (DataColumn column in columns_)
            {
                FixedCell caption = new FixedCell();
                // The caption and the column name are separated by a full-width space, and the
                // name shows only once when they match.
                caption.Text = column.Caption == column.ColumnName ? column.ColumnName : column.Caption + "　" + column.ColumnName;
                // Each field takes a 24 px line, so 10 columns make a 240 px row and the next top
                // is top_ + 248.
                caption.Bounds = new Rectangle(0, y + 2, CaptionWidth, LineHeight - 4);
                row.FixedCells.Add(caption);
                Cell cell = new Cell();
                cell.FieldNo = column.ColumnName;
                cell.Bounds = new Rectangle(CaptionWidth + 4, y + 1, CellWidth, LineHeight - 3);
                row.Cells.Add(cell);
                y += LineHeight;
            }
            // Width is 200 + 160 + 8 = 368.
            row.Bounds = new Rectangle(4, top_, CaptionWidth + CellWidth + 8, y);
            row.TabIndex = parent_.Controls.Count;
            parent_.Controls.Add(row);
            return top_ + y + 8;
        }

        /// <summary>明細テーブルの名前の行と、列ごとに見出しと入力セルを並べた RowList を置き、次の位置を返します</summary>
        private int AddRowList(Control parent_, int top_, DataTable table_)
        {
            // This relies on DetailTables having accepted only names of FormId plus a number.
            string number = table_.TableName.Substring(FormId.Length);
            Row title = new Row();
            title.BackColor = Color.LightGray;
            title.FixedCells.Add(new FixedCell { Text = table_.TableName, Bounds = new Rectangle(0, 0, CaptionWidth, 20) });
            title.Bounds = new Rectangle(4, top_, CaptionWidth, 20);
            title.TabIndex = parent_.Controls.Count;
            parent_.Controls.Add(title);

            RowList list = new RowList();
            list.DesignRowCount = LayoutRowCount;
            list.AlternatingRowColor = Color.Cornsilk;
            list.BackColor = SystemColors.ControlDark;
            int x = 0;
            foreach (DataColumn column in table_.Columns)
            {
                // VIEWIDX and A get no column. VIEWIDX only orders the rows in RedrawLayout.
                if (column.ColumnName == "VIEWIDX" || column.ColumnName == "A")
                {
                    continue;
                }
                // For table "ABC1231" and column "X", the field is "ABC123_D_1_X", and the header
                // shows this name.
                string field = FormId + "_D_" + number + "_" + column.ColumnName;
                list.HeaderFixedCells.Add(new FixedCell { Text = field, Bounds = new Rectangle(x, 0, ColumnWidth, list.HeaderHeight) });
                list.MeisaiCells.Add(new Cell { FieldNo = field, Bounds = new Rectangle(x + 1, 1, ColumnWidth - 2, LineHeight - 3) });
                x += ColumnWidth;
            }
            list.HeaderWidth = x;
            list.FooterWidth = x;
            // Height is the header plus five 24 px lines, so HeaderHeight + 120.
            list.Bounds = new Rectangle(4, top_ + 20, list.RowCursorWidth + x, list.HeaderHeight + LayoutRowCount * LineHeight);
            list.TabIndex = parent_.Controls.Count;
            parent_.Controls.Add(list);
            // The pair is recorded so that RedrawLayout can refill this list from its table.
            _layoutLists.Add(new KeyValuePair<RowList, string>(list, table_.TableName));
            // The title row is 20 px high and the list starts below it.
            return list.Bottom + 8;
        }

        /// <summary>ラジオボタン1つと、選んだ時に項目に入れる値です</summary>
        private class OptionButton
        {
            public OptionButton(string field_, string value_, RadioButton button_)
            {
                Field = field_;
                Value = value_;
                Button = button_;
            }

            public string Field { get; private set; }

            public string Value { get; private set; }

            public RadioButton Button { get; private set; }
        }
    }
}
