/*
 * The program's message box: a text, a message code, a title, the buttons a MessageResponseType
 * asks for (optionally relabelled) and an icon; it returns the DialogResult of the button pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SOLRIFEN.Shared;

namespace SOLRIFEN.Core
{
    public enum SOLRIFENMessageBoxIcon
    {
        None,
        Information,
        Question,
        QuestionMark,
        Warning,
        Error
    }

    public static class SOLRIFENMessage
    {
        /// <summary>Where set, answers each message in place of the dialog (unattended runs).</summary>
        public static Func<string, string, DialogResult> Responder { get; set; }

        public static DialogResult ShowMessage(string message, string code, string title)
        {
            return ShowMessage(message, code, title, MessageResponseType.OK);
        }

        public static DialogResult ShowMessage(string message, string code, string title, MessageResponseType response)
        {
            return ShowMessage(message, code, title, response, SOLRIFENMessageBoxIcon.None, false);
        }

        public static DialogResult ShowMessage(string message, string code, string title, MessageResponseType response, bool topmost)
        {
            return ShowMessage(message, code, title, response, SOLRIFENMessageBoxIcon.None, topmost);
        }

        public static DialogResult ShowMessage(string message, string code, string title, MessageResponseType response, SOLRIFENMessageBoxIcon icon)
        {
            return ShowMessage(message, code, title, response, icon, false);
        }

        public static DialogResult ShowMessage(string message, string code, string title, MessageResponseType response, SOLRIFENMessageBoxIcon icon, bool topmost)
        {
            return ShowMessage(message, code, title, response, icon, topmost, null, null, null, null);
        }

        public static DialogResult ShowMessage(string message, string code, string title, MessageResponseType response, bool topmost,
            string button1, string button2, string button3, string button4)
        {
            return ShowMessage(message, code, title, response, SOLRIFENMessageBoxIcon.None, topmost, button1, button2, button3, button4);
        }

        /// <summary>
        /// Shows the message; button texts that are not empty replace the captions of the buttons in
        /// their order. Information and Error with two captions offer Yes and Cancel.
        /// </summary>
        public static DialogResult ShowMessage(string message, string code, string title, MessageResponseType response, SOLRIFENMessageBoxIcon icon, bool topmost,
            string button1, string button2, string button3, string button4)
        {
            if (Responder != null)
                return Responder(message, code);

            DialogResult[] results;
            switch (response)
            {
                case MessageResponseType.YesNoCancel: results = new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }; break;
                case MessageResponseType.YesNo: results = new[] { DialogResult.Yes, DialogResult.No }; break;
                case MessageResponseType.YesCancel: results = new[] { DialogResult.Yes, DialogResult.Cancel }; break;
                default:
                    results = string.IsNullOrEmpty(button2) ? new[] { DialogResult.OK } : new[] { DialogResult.Yes, DialogResult.Cancel };
                    break;
            }
            string[] captions = { button1, button2, button3, button4 };

            using (Form form = new Form())
            {
                form.Text = string.IsNullOrEmpty(code) ? title : title + " [" + code + "]";
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = form.MaximizeBox = false;
                form.TopMost = topmost;
                form.ClientSize = new Size(420, 150);
                if (icon != SOLRIFENMessageBoxIcon.None)
                    form.Icon = icon == SOLRIFENMessageBoxIcon.Error ? SystemIcons.Error : icon == SOLRIFENMessageBoxIcon.Warning ? SystemIcons.Warning
                        : icon == SOLRIFENMessageBoxIcon.Information ? SystemIcons.Information : SystemIcons.Question;
                form.Controls.Add(new Label { Text = message, Location = new Point(12, 12), Size = new Size(396, 90) });
                for (int i = 0; i < results.Length; i++)
                {
                    Button button = new Button
                    {
                        Text = string.IsNullOrEmpty(captions[i]) ? results[i].ToString() : captions[i],
                        DialogResult = results[i],
                        Location = new Point(form.ClientSize.Width - (results.Length - i) * 92, 112),
                        Size = new Size(84, 26)
                    };
                    form.Controls.Add(button);
                    if (i == 0)
                        form.AcceptButton = button;
                }
                return form.ShowDialog();
            }
        }
    }
}
