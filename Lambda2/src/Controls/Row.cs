/*
 * Declares Row as a Control and cuts input text to a cell's Shift_JIS byte limit.
 */
namespace Hand.Fendevio.Lambda.Controls
{
    using System.Text;
    using System.Windows.Forms;

    /// <summary>固定項目の入力セルを並べる行です</summary>
    public partial class Row : Control
    {
        /// <summary>文字列をセルの最大バイト数（Shift_JIS）までに切り詰めます</summary>
        public string LimitInputCheckStr(Cell cell_, string text_)
        {
            // A MaxInt of zero or less means there is no limit.
            if (cell_.MaxInt <= 0 || text_ == null)
            {
                return text_;
            }
            Encoding sjis = Encoding.GetEncoding("Shift_JIS");
            int length = text_.Length;
            // Characters are dropped from the end one at a time until the byte count fits; for
            // example, MaxInt 4 with "あいう" (6 bytes) gives "あい".
            while (sjis.GetByteCount(text_.Substring(0, length)) > cell_.MaxInt)
            {
                length--;
            }
            return text_.Substring(0, length);
        }
    }
}
