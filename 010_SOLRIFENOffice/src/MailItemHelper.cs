/*
 * One row of the mail list: the fields shown, read from an Outlook mail item, with the live item
 * and the row it is shown in.
 */
using System;
using System.Windows.Forms;

namespace SOLRIFEN.Office
{
    internal class MailItemHelper
    {
        public MailItemHelper(string subject, string senderName, string senderEmail, DateTime sentOn, string sensitivity, object mailItem, bool unRead, string senderEmailType)
        {
            Subject = subject;
            SenderName = senderName;
            SenderEmail = senderEmail;
            SentOn = sentOn;
            Sensitivity = sensitivity;
            MailItem = mailItem;
            UnRead = unRead;
            SenderEmailType = senderEmailType;
        }

        public string Subject { get; private set; }
        public string SenderName { get; private set; }
        public string SenderEmail { get; private set; }
        public DateTime SentOn { get; private set; }
        public string Sensitivity { get; private set; }
        public object MailItem { get; private set; }
        public bool UnRead { get; private set; }
        public string SenderEmailType { get; private set; }
        public ListViewItem ListViewItem { get; set; }

        /// <summary>
        /// An Exchange (EX) sender has no internet address to show.
        /// </summary>
        public bool IsValidEmail
        {
            get { return !string.Equals(SenderEmailType, "EX", StringComparison.OrdinalIgnoreCase); }
        }
    }
}
