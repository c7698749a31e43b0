/*
 * Carries the field name of the cell being left and the key that was pressed when Tab or Enter
 * moves focus; a handler sets Handled to stop the default move to the next or previous cell.
 */
namespace Hand.Fendevio.Lambda.Controls
{
    using System;
    using System.Windows.Forms;

    /// <summary>セルから Tab・Enter で移る時の情報です</summary>
    public class MoveEventArgs : EventArgs
    {
        public MoveEventArgs(string fNo_, KeyEventArgs keyEventArgs_)
        {
            FNo = fNo_;
            KeyEventArgs = keyEventArgs_;
        }

        /// <summary>移る前のセルの項目名</summary>
        public string FNo { get; private set; }

        /// <summary>押されたキー</summary>
        public KeyEventArgs KeyEventArgs { get; private set; }

        /// <summary>true にすると既定の移動（次・前のセルへ）を行いません</summary>
        public bool Handled { get; set; }
    }
}
