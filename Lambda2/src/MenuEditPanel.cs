namespace Hand.Fendevio.Lambda
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 帳票メニュー（MainMenu）の1つの区分の帳票を、表示（VISIBLE）のチェックと並び順（SORT）の上下で編集するパネルです。
    /// 親（PARENT）のない行を並べ、子の行は親の表示に従います。
    /// </summary>
    public class MenuEditPanel : UserControl
    {
        private readonly CheckedListBox _list;
        private readonly Button _buttonUp;
        private readonly Button _buttonDown;
        private readonly List<DataRow> _rows = new List<DataRow>();
        private DataSet _dataSet;
        private string _kubun;
        private bool _filling;

        public MenuEditPanel()
        {
            _list = new CheckedListBox { Name = "checkedListBoxMenu", Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
            _list.ItemCheck += List_ItemCheck;
            _buttonUp = new Button { Name = "buttonUp", Text = "▲", Size = new Size(36, 28), Location = new Point(6, 6) };
            _buttonUp.Click += (s, e) => MoveItem(_list.SelectedIndex, -1);
            _buttonDown = new Button { Name = "buttonDown", Text = "▼", Size = new Size(36, 28), Location = new Point(6, 40) };
            _buttonDown.Click += (s, e) => MoveItem(_list.SelectedIndex, 1);
            Panel side = new Panel { Dock = DockStyle.Right, Width = 48 };
            side.Controls.Add(_buttonUp);
            side.Controls.Add(_buttonDown);
            Controls.Add(_list);
            Controls.Add(side);
        }

        /// <summary>区分の帳票の表示か並び順を変えたか</summary>
        public bool IsChanged { get; private set; }

        /// <summary>編集できないようにします</summary>
        public bool IsReadOnly
        {
            set
            {
                _list.Enabled = !value;
                _buttonUp.Enabled = !value;
                _buttonDown.Enabled = !value;
            }
        }

        /// <summary>
        /// 編集する帳票メニュー（dataSet_ の MainMenu の区分 kubun_ の行）を設定します。
        /// </summary>
        /// <param name="fixedCount_">先頭に固定する（編集しない）帳票の数</param>
        public void SetMenu(DataSet dataSet_, string kubun_, int fixedCount_)
        {
            _dataSet = dataSet_;
            _kubun = kubun_;
            _rows.Clear();
            foreach (DataRow row in dataSet_.Tables["MainMenu"].Rows)
            {
                if ((string)row["KUBUN"] == kubun_ && string.IsNullOrEmpty(Convert.ToString(row["PARENT"])))
                {
                    _rows.Add(row);
                }
            }
            _rows.Sort((a, b) => ((int)a["SORT"]).CompareTo((int)b["SORT"]));
            _rows.RemoveRange(0, Math.Min(fixedCount_, _rows.Count));
            Fill();
        }

        private void Fill()
        {
            _filling = true;
            try
            {
                int selected = _list.SelectedIndex;
                _list.Items.Clear();
                foreach (DataRow row in _rows)
                {
                    _list.Items.Add(Convert.ToString(row["NAME"]), (bool)row["VISIBLE"]);
                }
                _list.SelectedIndex = Math.Min(selected, _list.Items.Count - 1);
            }
            finally
            {
                _filling = false;
            }
        }

        private void List_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!_filling)
            {
                SetVisible(e.Index, e.NewValue == CheckState.Checked);
            }
        }

        /// <summary>
        /// index_ 番目の帳票の表示を設定します（子の帳票も同じにします）。
        /// </summary>
        public void SetVisible(int index_, bool visible_)
        {
            DataRow row = _rows[index_];
            row["VISIBLE"] = visible_;
            ChildMenuSet(_dataSet, _kubun, (string)row["ID"], visible_);
            IsChanged = true;
        }

        /// <summary>
        /// index_ 番目の帳票を step_（-1 は上、1 は下）へ移し、隣の帳票と並び順（SORT）を入れ替えます。
        /// </summary>
        public void MoveItem(int index_, int step_)
        {
            int other = index_ + step_;
            if (index_ < 0 || other < 0 || other >= _rows.Count)
            {
                return;
            }
            DataRow row = _rows[index_];
            DataRow otherRow = _rows[other];
            object sort = row["SORT"];
            row["SORT"] = otherRow["SORT"];
            otherRow["SORT"] = sort;
            _rows[index_] = otherRow;
            _rows[other] = row;
            IsChanged = true;
            Fill();
            _list.SelectedIndex = other;
        }

        /// <summary>
        /// 帳票 id_ の子の帳票（PARENT が id_ の行、その子も）の表示を visible_ にします。
        /// </summary>
        public static void ChildMenuSet(DataSet T, string kubun_, string id_, bool visible_)
        {
            foreach (DataRow row in T.Tables["MainMenu"].Rows)
            {
                if ((string)row["KUBUN"] == kubun_ && Convert.ToString(row["PARENT"]) == id_ && (string)row["ID"] != id_)
                {
                    row["VISIBLE"] = visible_;
                    ChildMenuSet(T, kubun_, (string)row["ID"], visible_);
                }
            }
        }
    }
}
