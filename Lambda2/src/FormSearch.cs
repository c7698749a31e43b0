namespace Hand.Fendevio.Lambda
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// データファイルの検索の画面です。ファイル名か氏名に含む文字を入力し、一覧を絞ります。
    /// </summary>
    public class FormSearch : Form
    {
        private readonly TextBox _textSearch;

        public FormSearch()
        {
            Text = "検索";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(380, 86);

            Label label = new Label { Text = "ファイル名・氏名に含む文字", Location = new Point(12, 15), Size = new Size(170, 20) };
            _textSearch = new TextBox { Name = "textBoxSearch", Location = new Point(186, 12), Size = new Size(182, 24) };
            Button ok = new Button { Name = "buttonOK", Text = "検索", DialogResult = DialogResult.OK, Size = new Size(88, 26), Location = new Point(186, 50) };
            Button cancel = new Button { Name = "buttonCancel", Text = "キャンセル", DialogResult = DialogResult.Cancel, Size = new Size(88, 26), Location = new Point(280, 50) };
            Controls.AddRange(new Control[] { label, _textSearch, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>検索する文字</summary>
        public string SearchText => _textSearch.Text.Trim();

        /// <summary>
        /// 検索の画面を出し、OK なら一覧 list_ を入力した文字で絞ります。
        /// </summary>
        public void Search(IWin32Window owner_, UserControlDataList list_)
        {
            if (ShowDialog(owner_) == DialogResult.OK)
            {
                list_.Filter(SearchText);
            }
        }
    }
}
