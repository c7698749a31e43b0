namespace Hand.Fendevio.Lambda
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// データファイルのプロパティ（ファイル名とステータス）を入力する画面です。
    /// 変換では作るファイルの名前を、ステータス変更では新しいステータスを入力します。
    /// </summary>
    public class DialogPropertyEdit : Form
    {
        private readonly TextBox _textFileName;
        private readonly ComboBox _comboStatus;

        public DialogPropertyEdit()
        {
            Text = "プロパティ";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(380, 120);

            Label labelFileName = new Label { Text = "ファイル名", Location = new Point(12, 15), Size = new Size(80, 20) };
            _textFileName = new TextBox { Name = "textBoxFileName", Location = new Point(100, 12), Size = new Size(268, 24) };
            Label labelStatus = new Label { Text = "ステータス", Location = new Point(12, 49), Size = new Size(80, 20) };
            _comboStatus = new ComboBox { Name = "comboBoxStatus", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(100, 46), Size = new Size(140, 24) };
            _comboStatus.Items.AddRange(Enum.GetNames(typeof(DataStatusType)));
            _comboStatus.SelectedIndex = 0;
            Button ok = new Button { Name = "buttonOK", Text = "OK", Size = new Size(88, 26), Location = new Point(186, 84) };
            ok.Click += (s, e) =>
            {
                if (_textFileName.Enabled && FileName.Length == 0)
                {
                    MessageManager.SimpleMessageShow(Text, "DialogPropertyEdit", "ファイル名を入力してください。", string.Empty, MessageIconType.Warning);
                    return;
                }
                DialogResult = DialogResult.OK;
            };
            Button cancel = new Button { Name = "buttonCancel", Text = "キャンセル", DialogResult = DialogResult.Cancel, Size = new Size(88, 26), Location = new Point(280, 84) };
            Controls.AddRange(new Control[] { labelFileName, _textFileName, labelStatus, _comboStatus, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>ファイル名（拡張子なし）</summary>
        public string FileName
        {
            get { return _textFileName.Text.Trim(); }
            set { _textFileName.Text = value; }
        }

        /// <summary>ステータス（DataStatusType の名前）</summary>
        public string Status => (string)_comboStatus.SelectedItem;

        /// <summary>ファイル名を入力するか（しない時はステータスを入力します）</summary>
        public bool IsFileNameEdit
        {
            set
            {
                _textFileName.Enabled = value;
                _comboStatus.Enabled = !value;
            }
        }
    }
}
