/*
 * Stand-in for the Outlook interop (Microsoft.Office.Interop.Outlook): the application, its MAPI
 * namespace, folders and their item lists that 010's OutlookManager calls. Outlook cannot run here,
 * so the mail lives in a store folder on disk:
 * - The store folder is the environment variable SOLRIFEN_MAIL_STORE, else the appSettings key
 *   "MailStore", else <local application data>/MailStore.
 * - Each default folder is a directory at the store's top, named after its OlDefaultFolders member
 *   without "olFolder": Inbox, SentMail, DeletedItems, Drafts, ... A directory is made only when a
 *   mail is moved into it.
 * - Inside a folder, a directory holding mail.txt is one mail (see MailItem.cs); any other
 *   directory is a subfolder.
 * Folders and mails are read once and then kept; Move, Delete and UnRead change the disk and the
 * kept lists together. Items and Folders are 1-based, as in COM.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlDefaultFolders
    {
        olFolderCalendar, olFolderConflicts, olFolderContacts, olFolderDeletedItems, olFolderDrafts,
        olFolderInbox, olFolderJournal, olFolderJunk, olFolderLocalFailures, olFolderNotes,
        olFolderOutbox, olFolderSentMail, olFolderServerFailures, olFolderSyncIssues, olFolderTasks,
        olFolderToDo, olFolderRssFeeds, olPublicFoldersAllPublicFolders
    }

    public class Application
    {
        /// <summary>
        /// Opens the mail store named by the setting; "MAPI" is the only kind there is.
        /// </summary>
        public NameSpace GetNamespace(string type)
        {
            string store = Environment.GetEnvironmentVariable("SOLRIFEN_MAIL_STORE");
            if (string.IsNullOrEmpty(store)) store = ConfigurationManager.AppSettings["MailStore"];
            if (string.IsNullOrEmpty(store))
                store = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MailStore");
            return new NameSpace(store);
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Recipient
    {
        public string Name { get; internal set; }
    }

    public class NameSpace
    {
        private readonly string _store;
        private readonly Dictionary<OlDefaultFolders, MAPIFolder> _defaults = new Dictionary<OlDefaultFolders, MAPIFolder>();

        internal NameSpace(string store)
        {
            _store = store;
            CurrentUser = new Recipient { Name = Environment.UserName };
        }

        public Recipient CurrentUser { get; private set; }

        /// <summary>
        /// The same folder object each time for a kind, until Logoff.
        /// </summary>
        public MAPIFolder GetDefaultFolder(OlDefaultFolders folder)
        {
            lock (_defaults)
            {
                if (!_defaults.ContainsKey(folder))
                {
                    string name = folder.ToString();
                    name = name.StartsWith("olFolder") ? name.Substring("olFolder".Length) : name.Substring(2);
                    _defaults[folder] = new MAPIFolder(Path.Combine(_store, name), null);
                }
                return _defaults[folder];
            }
        }

        public void Logoff()
        {
            lock (_defaults) _defaults.Clear();
        }
    }

    public class MAPIFolder
    {
        private readonly MAPIFolder _parent;
        private Items _items;
        private Folders _folders;

        internal MAPIFolder(string path, MAPIFolder parent)
        {
            FolderPath = path;
            _parent = parent;
        }

        internal string FolderPath { get; private set; }

        public string Name { get { return System.IO.Path.GetFileName(FolderPath); } }

        public Items Items
        {
            get
            {
                if (_items == null)
                    _items = new Items(SubDirectories().Where(MailItem.IsMail).Select(d => new MailItem(d, this)).Cast<object>());
                return _items;
            }
        }

        public Folders Folders
        {
            get
            {
                if (_folders == null)
                    _folders = new Folders(SubDirectories().Where(d => !MailItem.IsMail(d)).Select(d => new MAPIFolder(d, this)));
                return _folders;
            }
        }

        /// <summary>
        /// Deletes the folder with its mails and subfolders. A default folder cannot be deleted,
        /// as in Outlook.
        /// </summary>
        public void Delete()
        {
            if (_parent == null) throw new InvalidOperationException("A default folder cannot be deleted.");
            if (Directory.Exists(FolderPath)) Directory.Delete(FolderPath, true);
            _parent.Folders.List.Remove(this);
        }

        private IEnumerable<string> SubDirectories()
        {
            if (!Directory.Exists(FolderPath)) return new string[0];
            return Directory.GetDirectories(FolderPath).OrderBy(d => d, StringComparer.Ordinal);
        }
    }

    public class Folders : IEnumerable
    {
        internal readonly List<MAPIFolder> List;

        internal Folders(IEnumerable<MAPIFolder> folders)
        {
            List = folders.ToList();
        }

        public int Count { get { return List.Count; } }
        public MAPIFolder this[int index] { get { return List[index - 1]; } }
        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }

    public class Items : IEnumerable
    {
        internal List<object> List;

        internal Items(IEnumerable<object> items)
        {
            List = items.ToList();
        }

        public int Count { get { return List.Count; } }
        public object this[int index] { get { return List[index - 1]; } }
        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }

        /// <summary>
        /// Sorts by the MailItem property named in brackets, for example "[SentOn]".
        /// </summary>
        public void Sort(string property, bool descending)
        {
            PropertyInfo key = typeof(MailItem).GetProperty(property.Trim('[', ']'));
            List = descending ? List.OrderByDescending(i => key.GetValue(i)).ToList() : List.OrderBy(i => key.GetValue(i)).ToList();
        }
    }
}
