namespace Hand.Fendevio.Lambda
{
    using System.Drawing;
    using System.Windows.Forms;
    using Hand.Fendevio.Lambda.Controls;

    /// <summary>
    /// 設定画面です。ConfigManager の設定（起動時の「開く」画面、計算項目の色、デバッグモード）を編集します。
    /// </summary>
    public class FormOptionSetting : Form
    {
        private readonly CheckBox _checkStartPage;
        private readonly CheckBox _checkDebug;
        private readonly ComboBox _comboColor;

        public FormOptionSetting()
        {
            Text = "設定";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(380, 170);

            ConfigSetting setting = ConfigManager.GetInstance().Setting;
            _checkStartPage = new CheckBox { Name = "checkBoxStartPage", Text = "起動時に最近使用したファイルを開く画面を使用する", Location = new Point(12, 12), Size = new Size(356, 24), Checked = setting.IsStartPageShow };
            Label label = new Label { Text = "計算項目の色", Location = new Point(12, 48), Size = new Size(100, 20) };
            _comboColor = new ComboBox { Name = "comboBoxColor", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(120, 45), Size = new Size(160, 24) };
            _comboColor.Items.AddRange(ColorNames);
            _comboColor.SelectedIndex = (int)setting.ColorIndex;
            _checkDebug = new CheckBox { Name = "checkBoxDebug", Text = "デバッグモード", Location = new Point(12, 80), Size = new Size(356, 24), Checked = setting.IsDebugMode };
            Button ok = new Button { Name = "buttonOK", Text = "OK", DialogResult = DialogResult.OK, Size = new Size(88, 26), Location = new Point(186, 132) };
            Button cancel = new Button { Name = "buttonCancel", Text = "キャンセル", DialogResult = DialogResult.Cancel, Size = new Size(88, 26), Location = new Point(280, 132) };
            Controls.AddRange(new Control[] { _checkStartPage, label, _comboColor, _checkDebug, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>計算項目の色（LaColorIndex の順）の名前</summary>
        private static readonly string[] ColorNames = { "メニューの色", "ヒントの色", "薄い黄色", "薄い緑", "薄い青", "薄いピンク" };

        /// <summary>
        /// 画面の値を設定に入れて保存します。
        /// </summary>
        public void Execute()
        {
            ConfigManager config = ConfigManager.GetInstance();
            config.Setting.IsStartPageShow = _checkStartPage.Checked;
            config.Setting.ColorIndex = (LaColorIndex)_comboColor.SelectedIndex;
            config.Setting.IsDebugMode = _checkDebug.Checked;
            config.Save();
        }
    }
}
