/*
 * The host's state manager: status windows, coded messages, header panels, the login against the
 * users table and the logout, and the end of the program.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SOLRIFEN.Components;
using SOLRIFEN.Core;
using SOLRIFEN.Shared;

namespace SOLRIFEN
{
    public class StateManager : IStateManager
    {
        public Form ShowStatus(string message) { return ShowStatus(message, null); }

        /// <summary>
        /// A small window with the message, shown until CloseStatus. Asked from a worker thread
        /// (the Email Manager's readers), it is made on the owner's thread: Mono's WinForms may not
        /// be used from two threads at once.
        /// </summary>
        public Form ShowStatus(string message, Form owner)
        {
            if (owner != null && owner.InvokeRequired)
                return (Form)owner.Invoke(new Func<Form>(() => ShowStatus(message, owner)));
            Form status = new Form { FormBorderStyle = FormBorderStyle.FixedToolWindow, StartPosition = FormStartPosition.CenterScreen, ClientSize = new Size(320, 60), ShowInTaskbar = false, Text = ProductSettings.ProductName };
            status.Controls.Add(new Label { Text = message, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            status.Show(owner);
            status.Refresh();
            return status;
        }

        public void CloseStatus(Form status) { status.Close(); }

        /// <summary>The ID of the logged-in user; -1 when nobody is logged in.</summary>
        public int LoggedInIndex { get { return CoreSingletonManager.CoreGlobals.Current_User == null ? -1 : CoreSingletonManager.CoreGlobals.Current_User.ID; } }

        /// <summary>Shows the login form until a user logs in (true) or the form is cancelled (false).</summary>
        public bool LogInToDB(ref bool loggedin)
        {
            using (LoginForm form = new LoginForm())
                loggedin = form.ShowDialog() == DialogResult.OK;
            return loggedin;
        }

        public void LogOutOfDB(int i) { CoreSingletonManager.CoreGlobals.Current_User = null; }

        /// <summary>Whether the message of that code is to be shown: every message is.</summary>
        public bool ShowMessage(string msgcode) { return true; }

        public bool ShowTitlePanel { get { return true; } }

        public void TerminateApplication() { Application.Exit(); }

        public void SetupHeaderPanel(Form form, object _hdp_header)
        {
            HeaderPanel header = _hdp_header as HeaderPanel;
            if (header != null)
                header.Visible = ShowTitlePanel;
        }
    }

    /// <summary>User name and password, checked against the users table.</summary>
    public class LoginForm : Form
    {
        public readonly TextBox UserName = new TextBox { Location = new Point(110, 20), Width = 180 };
        public readonly TextBox Password = new TextBox { Location = new Point(110, 52), Width = 180, UseSystemPasswordChar = true };

        public LoginForm()
        {
            Text = ProductSettings.ProductTitle + " - Log In";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(310, 130);
            Button ok = new Button { Text = "Log In", Location = new Point(130, 90) };
            Button cancel = new Button { Text = "Cancel", Location = new Point(215, 90), DialogResult = DialogResult.Cancel };
            ok.Click += delegate { if (TryLogIn()) DialogResult = DialogResult.OK; };
            Controls.AddRange(new Control[] { new Label { Text = "User name", Location = new Point(12, 23) }, UserName,
                new Label { Text = "Password", Location = new Point(12, 55) }, Password, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>Sets the user as the current one when the password is the user's and the user is not disabled; else says so.</summary>
        public bool TryLogIn()
        {
            User user = new UserManager().Get(UserName.Text) as User;
            if (user == null || user.IsDisabled || user.Password != Password.Text)
            {
                SOLRIFENMessage.ShowMessage("The user name or the password is wrong.", "LOG01", Text, MessageResponseType.OK, SOLRIFENMessageBoxIcon.Error);
                return false;
            }
            CoreSingletonManager.CoreGlobals.Current_User = new UserManager().Get(user.ID, true, false);
            return true;
        }
    }
}
