namespace Hand.Fendevio.Shotoku23
{
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// バージョン情報の画面です。プログラムと使っているライブラリのバージョンを表示します。
    /// </summary>
    public class FormVersionInfo : Form
    {
        public FormVersionInfo()
        {
            Text = "バージョン情報";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(360, 200);

            Label label = new Label
            {
                Name = "labelVersion",
                Location = new Point(12, 12),
                Size = new Size(336, 140),
                Text = "魔法陣 所得税 平成23年度版\r\n"
                    + "バージョン " + ProgramVersion + "\r\n\r\n"
                    + "Lambda2.dll " + LambdaDLLVersion + "\r\n"
                    + "Print.dll " + PrintDLLVersion + "\r\n"
                    + "DenshiMaster2.dll " + DenshiMaster2DLLVersion + "\r\n"
                    + "FendevioCommon2.dll " + FendevioCommon2DLLVersion,
            };
            Button ok = new Button { Name = "buttonOK", Text = "OK", DialogResult = DialogResult.OK, Size = new Size(88, 26), Location = new Point(260, 162) };
            Controls.Add(label);
            Controls.Add(ok);
            AcceptButton = ok;
            // Esc also presses OK, so the dialog closes with DialogResult.OK either way.
            CancelButton = ok;
        }

        /// <summary>プログラムのバージョン（"1.1" の形。データの版として保存され、数値として比べられます）</summary>
        public static string ProgramVersion
        {
            get
            {
                System.Version version = Assembly.GetExecutingAssembly().GetName().Version;
                return version.Major + "." + version.Minor;
            }
        }

        /// <summary>Lambda2.dll のバージョン</summary>
        public static string LambdaDLLVersion => Hand.Fendevio.Lambda2.VersionClass.GetVersion();

        /// <summary>印刷部分のバージョン（印刷は Lambda2.dll の Hand.Fendevio.Lambda.Print にあるため Lambda2.dll のバージョン）</summary>
        public static string PrintDLLVersion => Hand.Fendevio.Lambda2.VersionClass.GetVersion();

        /// <summary>DenshiMaster2.dll のバージョン</summary>
        public static string DenshiMaster2DLLVersion => Hand.Fendevio.Athena.DenshiMaster2.VersionClass.GetVersion();

        /// <summary>FendevioCommon2.dll のバージョン</summary>
        public static string FendevioCommon2DLLVersion => Hand.Fendevio.FendevioCommon2.VersionClass.GetVersion();
    }
}
