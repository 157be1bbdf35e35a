/*
 * Holds three strings describing one attachment: its file name, display name and type. None of the
 * values is checked, so nulls and empty strings are kept as given.
 */
using System;

namespace SOLRIFEN.Legacy
{
    class AttachmentFileHelper
    {
        private string filename;
        private string displayname;
        private string type;

        public string Filename
        {
            get { return filename; }
            set { filename = value; }
        }

        public string DisplayName
        {
            get { return displayname; }
            set { displayname = value; }
        }
        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Assigns through the properties, so each argument is stored exactly as passed, with no
        /// trimming or validation.
        /// </summary>
        public AttachmentFileHelper(string filename, string displayname, string type)
        {
            Filename = filename;
            DisplayName = displayname;
            Type = type;
        }

    }
}
