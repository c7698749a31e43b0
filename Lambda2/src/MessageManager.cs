/*
 * Shows modal message dialogs that are defined by ID. MessageShow looks up a MessageSetting in
 * MessageSettings and fills its texts with the arguments. It then resolves each button ID through
 * MessageButtons and hands everything to Show. Show builds a fixed-size WinForms dialog and
 * returns the ID of the button that closed it. SimpleMessageShow skips the lookup and shows one OK
 * button. Both lists start empty, and an ID with no entry is shown as its own text.
 */
namespace Hand.Fendevio.Lambda
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>メッセージ1件の定義です</summary>
    public class MessageSetting
    {
        public string ID { get; set; }
        public string Title { get; set; }
        public string MessageMain { get; set; }
        public string MessageDetail { get; set; }
        public string CheckBoxText { get; set; }
        public MessageIconType IconType { get; set; }
        public List<string> Button { get; set; }
        public string AcceptButton { get; set; }
        public string CancelButton { get; set; }
    }

    /// <summary>メッセージのボタン1つの定義です</summary>
    public class MessageButton
    {
        public string ID { get; set; }
        public string Text { get; set; }
        public string Tooltip { get; set; }
        public bool Enable { get; set; }
    }

    /// <summary>ID で定義したメッセージを表示し、押されたボタンの ID を返します</summary>
    public class MessageManager : Component
    {
        public MessageManager()
        {
            MessageButtons = new List<MessageButton>();
            MessageSettings = new List<MessageSetting>();
        }

        public List<MessageButton> MessageButtons { get; private set; }

        public List<MessageSetting> MessageSettings { get; private set; }

        /// <summary>メッセージを表示します。args_ は本文の {0}, {1}… に入ります</summary>
        public string MessageShow(string id_, params string[] args_)
        {
            // An unknown ID still shows a dialog, with the ID itself as the title and main text.
            MessageSetting setting = MessageSettings.Find(s => s.ID == id_) ?? new MessageSetting { ID = id_, Title = id_, MessageMain = id_ };
            string main = setting.MessageMain ?? string.Empty;
            string detail = setting.MessageDetail ?? string.Empty;
            // string.Format throws FormatException when the text has stray braces or an index
            // beyond args_.
            if (args_ != null && args_.Length > 0)
            {
                main = string.Format(main, args_);
                detail = string.Format(detail, args_);
                // When formatting changed nothing, the text had no placeholders. The arguments are
                // then shown in the detail, one per line. For example, an unknown ID with args "a"
                // and "b" shows "a" and "b" on two detail lines.
                if (main == setting.MessageMain && detail == (setting.MessageDetail ?? string.Empty))
                {
                    detail = string.Join("\r\n", args_);
                }
            }
            List<MessageButton> buttons = new List<MessageButton>();
            foreach (string buttonId in setting.Button ?? new List<string>())
            {
                // A button ID with no definition becomes a button whose caption is the ID.
                buttons.Add(MessageButtons.Find(b => b.ID == buttonId) ?? new MessageButton { ID = buttonId, Text = buttonId });
            }
            if (buttons.Count == 0)
            {
                // With no buttons defined, one OK button is made whose ID is id_ + "OK", and that
                // is what the caller gets back.
                buttons.Add(new MessageButton { ID = id_ + "OK", Text = "OK" });
            }
            return Show(setting.Title, main, detail, buttons, setting.AcceptButton, setting.CancelButton);
        }

        /// <summary>定義なしでメッセージを表示します</summary>
        public static void SimpleMessageShow(string title_, string id_, string main_, string detail_, MessageIconType icon_)
        {
            Show(title_, main_, detail_, new List<MessageButton> { new MessageButton { ID = id_ + "OK", Text = "OK" } }, null, null);
        }

        private static string Show(string title_, string main_, string detail_, List<MessageButton> buttons_, string accept_, string cancel_)
        {
            using (Form form = new Form())
            {
                form.Name = "MessageForm";
                form.Text = title_;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ClientSize = new Size(420, 170);
                TextBox text = new TextBox { Multiline = true, ReadOnly = true, BorderStyle = BorderStyle.None, Text = (main_ + "\r\n\r\n" + detail_).Trim(), Location = new Point(12, 12), Size = new Size(396, 110), ScrollBars = ScrollBars.Vertical };
                form.Controls.Add(text);
                // The result starts as the cancel ID, or as the last button's ID when there is
                // none. Closing the window without pressing a button returns this value.
                string pressed = string.IsNullOrEmpty(cancel_) ? buttons_[buttons_.Count - 1].ID : cancel_;
                int x = form.ClientSize.Width - 12;
                // Buttons are placed right to left starting from the last one, so they keep their
                // list order and sit right-aligned. With width 420, x starts at 408, the last
                // button lands at 314 and the one before it at 220.
                for (int i = buttons_.Count - 1; i >= 0; i--)
                {
                    MessageButton definition = buttons_[i];
                    Button button = new Button { Name = definition.ID, Text = definition.Text, Size = new Size(88, 26) };
                    x -= button.Width + 6;
                    button.Location = new Point(x, 132);
                    // definition is declared inside the loop, so each handler captures its own
                    // button's ID.
                    button.Click += (s, e) => { pressed = definition.ID; form.Close(); };
                    form.Controls.Add(button);
                    // The button whose ID equals accept_ becomes the Enter button. With no
                    // accept_, the first button does.
                    if (definition.ID == accept_ || (string.IsNullOrEmpty(accept_) && i == 0))
                    {
                        form.AcceptButton = button;
                    }
                }
                // ShowDialog blocks until the dialog closes. The using block then disposes the
                // form and its controls.
                form.ShowDialog();
                return pressed;
            }
        }
    }
}
