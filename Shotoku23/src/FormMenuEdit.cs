namespace Hand.Fendevio.Shotoku23
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Hand.Fendevio.Lambda;

    /// <summary>
    /// 帳票メニューの設定画面です。青色決算書（青色の時）か収支内訳書、計算書・明細書、電子申告の帳票の
    /// 表示と並び順を、T の MainMenu の写し（dataSet）で編集します。
    /// </summary>
    public class FormMenuEdit : Form
    {
        private readonly TabControl _tab;
        private readonly MenuEditPanel _panelKessan;
        private readonly MenuEditPanel _panelKeisan;
        private readonly MenuEditPanel _panelDenshi;

        /// <summary>
        /// T の MainMenu を写して編集します。
        /// </summary>
        public FormMenuEdit(DataSet T)
        {
            dataSet = new DataSet();
            // Edits go to a copy, so T is untouched until the caller takes dataSet back after OK.
            // Cancel just drops the copy.
            dataSet.Tables.Add(T.Tables["MainMenu"].Copy());

            Text = "帳票メニューの設定";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(420, 440);

            _tab = new TabControl { Location = new Point(12, 12), Size = new Size(396, 380) };
            // The tab text stays empty here because IsAoiro is only known after construction.
            // OnLoad fills it in.
            _panelKessan = AddPanel("menuEditPanelKessan", string.Empty);
            _panelKeisan = AddPanel("menuEditPanelKEISAN", "計算書・明細書");
            _panelDenshi = AddPanel("menuEditPanelDENSHI", "電子申告");
            Controls.Add(_tab);

            // OK closes through its DialogResult alone. Nothing is validated or written here.
            Button ok = new Button { Name = "buttonOK", Text = "OK", DialogResult = DialogResult.OK, Size = new Size(88, 26), Location = new Point(226, 402) };
            Button cancel = new Button { Name = "buttonCancel", Text = "キャンセル", DialogResult = DialogResult.Cancel, Size = new Size(88, 26), Location = new Point(320, 402) };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>編集している帳票メニュー（テーブル MainMenu）</summary>
        public DataSet dataSet { get; private set; }

        /// <summary>読み取り専用のデータ（編集できません）</summary>
        public bool IsReadOnly { get; set; }

        /// <summary>製品のメッセージ</summary>
        public MessageManager MessageMan { get; set; }

        /// <summary>青色申告か（青色決算書を、でなければ収支内訳書を編集します）</summary>
        public bool IsAoiro { get; set; }

        /// <summary>青色決算書を変えたか</summary>
        public bool IsKESSANChange => IsAoiro && _panelKessan.IsChanged;

        /// <summary>収支内訳書を変えたか</summary>
        public bool IsSYUSHIChange => !IsAoiro && _panelKessan.IsChanged;

        /// <summary>計算書・明細書を変えたか</summary>
        public bool IsKEISANChange => _panelKeisan.IsChanged;

        /// <summary>電子申告を変えたか</summary>
        public bool IsDENSHIChange => _panelDenshi.IsChanged;

        protected override void OnLoad(EventArgs e)
        {
            // The properties are set by the caller between construction and showing, so panels are
            // set up here rather than in the constructor.
            _tab.TabPages[0].Text = IsAoiro ? "青色決算書" : "収支内訳書";
            // The one 決算 panel edits KESSAN or SYUSHI, so IsKESSANChange and IsSYUSHIChange are
            // never both true.
            _panelKessan.SetMenu(dataSet, IsAoiro ? "KESSAN" : "SYUSHI", 0);
            _panelKeisan.SetMenu(dataSet, "KEISAN", 0);
            // e-Tax送信ファイルと特殊番号入力は常に表示し、先頭に置きます（RebuildingMenuSort(…, "DENSHI", 2) と同じ）
            _panelDenshi.SetMenu(dataSet, "DENSHI", 2);
            // IsReadOnly only reaches the panels at load. Changing it after the form is shown has
            // no effect on them.
            _panelKessan.IsReadOnly = IsReadOnly;
            _panelKeisan.IsReadOnly = IsReadOnly;
            _panelDenshi.IsReadOnly = IsReadOnly;
            base.OnLoad(e);
        }

        private MenuEditPanel AddPanel(string name_, string text_)
        {
            MenuEditPanel panel = new MenuEditPanel { Name = name_, Dock = DockStyle.Fill };
            TabPage page = new TabPage(text_);
            page.Controls.Add(panel);
            _tab.TabPages.Add(page);
            return panel;
        }
    }
}
