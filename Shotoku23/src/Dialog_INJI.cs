using System;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 印字設定の画面の共通部分です。設定の項目（"1" で印字、"0" で印字しない）ごとにチェックボックスを並べ、
    /// OK で項目に書き戻します。チェックボックスの名前は項目名です。
    /// </summary>
    public class Dialog_INJI : Form
    {
        private readonly DataManager D;
        private readonly CheckBox[] checkBoxes;

        protected Dialog_INJI(DataManager dm_, string title_, string[] fields_, string[] captions_)
        {
            D = dm_;
            Text = title_;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;

            // captions_ must be at least as long as fields_, or the loop throws
            // IndexOutOfRangeException.
            checkBoxes = new CheckBox[fields_.Length];
            for (int i = 0; i < fields_.Length; i++)
            {
                checkBoxes[i] = new CheckBox
                {
                    Name = fields_[i],
                    Text = captions_[i],
                    Checked = D[fields_[i]].I != 0,
                    Location = new Point(16, 12 + i * 26),
                    Size = new Size(300, 22),
                };
                Controls.Add(checkBoxes[i]);
            }

            int top = 20 + fields_.Length * 26;
            // OK has no DialogResult of its own, so the handler writes back before the dialog
            // closes. Cancel closes without writing anything.
            Button buttonOK = new Button { Name = "buttonOK", Text = "OK", Location = new Point(150, top), Size = new Size(80, 26) };
            buttonOK.Click += new EventHandler(buttonOK_Click);
            Button buttonCancel = new Button { Name = "buttonCancel", Text = "キャンセル", Location = new Point(240, top), Size = new Size(80, 26), DialogResult = DialogResult.Cancel };
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(336, top + 40);
        }

        /// <summary>チェックを設定の項目に書き戻して閉じます</summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            foreach (CheckBox checkBox in checkBoxes)
            {
                D[checkBox.Name].S = checkBox.Checked ? "1" : "0";
            }
            DialogResult = DialogResult.OK;
        }
    }
}
