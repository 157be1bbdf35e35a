/*
 * Stand-in for Outlook's mail item and its attachments (Microsoft.Office.Interop.Outlook.MailItem,
 * Attachment), the members 010's OutlookManager and MailViewer call. One mail is a directory in a
 * store folder (see MailStore.cs) holding mail.txt, and its attachments as the other files beside it.
 * mail.txt is header lines, a blank line, then the body:
 *
 *   Subject: Quarterly report
 *   From: Ann Smith
 *   Email: ann@example.com
 *   Date: 2024-03-01 09:30
 *   Sensitivity: Normal        (Normal, Personal, Private or Confidential; default Normal)
 *   Unread: yes                (yes or no; default no)
 *   Format: Plain              (Plain, HTML or RichText: what the body is; default Plain)
 *   EmailType: SMTP            (optional, default SMTP)
 *
 *   Body text...
 *
 * A missing Date is the file's last write time. Setting UnRead rewrites the Unread line; Move moves
 * the directory, Delete removes it; SaveAs writes the body as it is stored, and callers ask for the
 * type that matches Format.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlSensitivity { olNormal, olPersonal, olPrivate, olConfidential }

    public enum OlBodyFormat { olFormatPlain, olFormatHTML, olFormatRichText }

    public enum OlSaveAsType { olTXT, olHTML, olRTF }

    public class MailItem
    {
        private const string MailFile = "mail.txt";
        private string _directory;
        private MAPIFolder _folder;
        private readonly string _body;

        internal static bool IsMail(string directory)
        {
            return File.Exists(Path.Combine(directory, MailFile));
        }

        internal MailItem(string directory, MAPIFolder folder)
        {
            _directory = directory;
            _folder = folder;
            string file = Path.Combine(directory, MailFile);
            string[] lines = File.ReadAllLines(file, Encoding.UTF8);
            int blank = Array.IndexOf(lines, "");
            if (blank < 0) blank = lines.Length;
            var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string line in lines.Take(blank))
            {
                int colon = line.IndexOf(':');
                if (colon > 0) headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }
            Func<string, string, string> header = (key, fallback) => headers.ContainsKey(key) ? headers[key] : fallback;

            Subject = header("Subject", "");
            SenderName = header("From", "");
            SenderEmailAddress = header("Email", "");
            SenderEmailType = header("EmailType", "SMTP");
            SentOn = headers.ContainsKey("Date") ? DateTime.Parse(headers["Date"], CultureInfo.InvariantCulture) : File.GetLastWriteTime(file);
            Sensitivity = (OlSensitivity)Enum.Parse(typeof(OlSensitivity), "ol" + header("Sensitivity", "Normal"), true);
            BodyFormat = (OlBodyFormat)Enum.Parse(typeof(OlBodyFormat), "olFormat" + header("Format", "Plain"), true);
            string unread = header("Unread", "no");
            _unread = unread.Equals("yes", StringComparison.OrdinalIgnoreCase) || unread.Equals("true", StringComparison.OrdinalIgnoreCase);
            _body = string.Join(Environment.NewLine, lines.Skip(blank + 1));
            Attachments = new Attachments(Directory.GetFiles(directory).Where(f => Path.GetFileName(f) != MailFile)
                .OrderBy(f => f, StringComparer.Ordinal).Select(f => new Attachment(f)));
        }

        public string Subject { get; private set; }
        public string SenderName { get; private set; }
        public string SenderEmailAddress { get; private set; }
        public string SenderEmailType { get; private set; }
        public DateTime SentOn { get; private set; }
        public OlSensitivity Sensitivity { get; private set; }
        public OlBodyFormat BodyFormat { get; private set; }
        public Attachments Attachments { get; private set; }

        private bool _unread;
        /// <summary>
        /// Setting it writes the Unread line of mail.txt (added after the headers when missing).
        /// </summary>
        public bool UnRead
        {
            get { return _unread; }
            set
            {
                string file = Path.Combine(_directory, MailFile);
                List<string> lines = File.ReadAllLines(file, Encoding.UTF8).ToList();
                int blank = lines.IndexOf("");
                if (blank < 0) blank = lines.Count;
                string line = "Unread: " + (value ? "yes" : "no");
                int at = lines.FindIndex(0, blank, l => l.StartsWith("Unread:", StringComparison.OrdinalIgnoreCase));
                if (at >= 0) lines[at] = line;
                else lines.Insert(blank, line);
                File.WriteAllLines(file, lines, Encoding.UTF8);
                _unread = value;
            }
        }

        /// <summary>
        /// Writes the body to path.
        /// </summary>
        public void SaveAs(string path, OlSaveAsType type)
        {
            File.WriteAllText(path, _body, Encoding.UTF8);
        }

        /// <summary>
        /// Moves the mail's directory into the folder (a number is added to its name if taken) and
        /// returns the moved mail.
        /// </summary>
        public object Move(MAPIFolder folder)
        {
            Items into = folder.Items; // read before the move, so the mail is not read in twice
            Directory.CreateDirectory(folder.FolderPath);
            string name = Path.GetFileName(_directory), target = Path.Combine(folder.FolderPath, name);
            for (int n = 2; Directory.Exists(target); n++) target = Path.Combine(folder.FolderPath, name + "-" + n);
            Directory.Move(_directory, target);

            _folder.Items.List.Remove(this);
            into.List.Add(this);
            _directory = target;
            _folder = folder;
            Attachments = new Attachments(Attachments.Cast<Attachment>().Select(a => new Attachment(Path.Combine(target, a.FileName))));
            return this;
        }

        /// <summary>
        /// Removes the mail's directory, attachments and all.
        /// </summary>
        public void Delete()
        {
            Directory.Delete(_directory, true);
            _folder.Items.List.Remove(this);
        }
    }

    public class Attachments : IEnumerable
    {
        private readonly List<Attachment> _list;

        internal Attachments(IEnumerable<Attachment> attachments)
        {
            _list = attachments.ToList();
        }

        public int Count { get { return _list.Count; } }
        public IEnumerator GetEnumerator() { return _list.GetEnumerator(); }
    }

    public class Attachment
    {
        private readonly string _path;

        internal Attachment(string path)
        {
            _path = path;
        }

        public string FileName { get { return Path.GetFileName(_path); } }
        public string DisplayName { get { return FileName; } }

        public void SaveAsFile(string path)
        {
            File.Copy(_path, path, true);
        }
    }
}
