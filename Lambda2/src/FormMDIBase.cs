namespace Hand.Fendevio.Lambda
{
    using System.Windows.Forms;

    /// <summary>入力画面（MDI 子画面）の基本クラスです</summary>
    public partial class FormMDIBase : Form
    {
        /// <summary>画面が表示するデータ</summary>
        public DataManager D { get; set; }
    }
}
