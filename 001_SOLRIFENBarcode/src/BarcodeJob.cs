/*
 * Holds one barcode job definition: how a batch is split (BatchMode), where pages come from
 * (BatchSource with SourcePathOrID), the target cabinet, a template image and the list of field
 * assignments. The ID is fixed at construction, either a fresh Guid or one passed in when a job is
 * loaded back. FieldAssignments and QuickAccessFieldAssignments are kept apart: the hashtable,
 * keyed by FieldID, is filled only when ShakeUpAssignments runs, so callers must call it once the
 * list is complete. The IFormattable overload renders the job as plain text, optionally followed
 * by every assignment.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;

namespace SOLRIFEN.Barcode
{
    [Serializable]
    public class BarcodeJob : IFormattable
    {
        #region BatchMode

        public enum BatchMode
        {
            BatchFirst,
            BatchLast,
            MultiRead
        }

        #endregion

        #region BatchSource

        public enum BatchSource
        {
            UserIntray,
            Scan,
            Folder
        }

        #endregion

        // Properties

        private Guid _id;

        private string _title;
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        private BatchMode _mode;
        public BatchMode Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        private BatchSource _source;
        public BatchSource Source
        {
            get { return _source; }
            set { _source = value; }
        }

        private int _cabinetid;
        public int CabinetID
        {
            get { return _cabinetid; }
            set { _cabinetid = value; }
        }

        private Image _templateImage;
        public Image TemplateImage
        {
            get { return _templateImage; }
            set { _templateImage = value; }
        }

        private DateTime _lastmodified;
        public DateTime LastModified
        {
            get { return _lastmodified; }
            set { _lastmodified = value; }
        }

        private Object _tag;
        public Object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>
        /// Read-only; only the constructors set it, so a job's identity can't change after
        /// creation.
        /// </summary>
        public Guid ID
        {
            get { return _id; }
        }

        private string _sourcepathorid;
        public string SourcePathOrID
        {
            get { return _sourcepathorid; }
            set { _sourcepathorid = value; }
        }

        private List<BarcodeJobAssignment> _fieldsassignment;     
        public List<BarcodeJobAssignment> FieldAssignments
        {
            get
            {
                return _fieldsassignment;
            }
            set
            {
                _fieldsassignment = value;                
            }
        }

        private Hashtable _quickaccessfieldsassignment;
        /// <summary>
        /// Index of FieldAssignments by FieldID; setting FieldAssignments does not touch it, and
        /// only ShakeUpAssignments adds to it.
        /// </summary>
        public Hashtable QuickAccessFieldAssignments
        {
            get { return _quickaccessfieldsassignment; }
            private set { _quickaccessfieldsassignment = value; }
        }

        /// <summary>
        /// Copies every assignment into the hashtable under its FieldID and stamps it with this
        /// job's ID. Hashtable.Add throws ArgumentException on an existing key, so two assignments
        /// with the same FieldID, or a second call without clearing the table, fail partway
        /// through.
        /// </summary>
        public void ShakeUpAssignments()
        {
            foreach(BarcodeJobAssignment fasn in FieldAssignments)
            {
                QuickAccessFieldAssignments.Add(fasn.FieldID, fasn);
                fasn.JobID = _id;
            }
        }

        // Constructor

        public BarcodeJob()
        {
            FieldAssignments = new List<BarcodeJobAssignment>();
            QuickAccessFieldAssignments = new Hashtable();            
            _id = Guid.NewGuid();
        }

        /// <summary>
        /// Chains to the default constructor first so the list and hashtable exist, then replaces
        /// its generated Guid with the stored id.
        /// </summary>
        public BarcodeJob(Guid id, string title, BatchMode mode, BatchSource source,
            int cabinetid, Image templageimage, DateTime lastmodified) : this()
        {
            _id = id;
            Title = title;
            Mode = mode;
            Source = source;
            CabinetID = cabinetid;
            TemplateImage = templageimage;
            LastModified = lastmodified;
        }

        public override string ToString()
        {
            return Title;
        }

        /// <summary>
        /// Concatenates each assignment's "fl" text with no separator; an empty list gives an empty
        /// string.
        /// </summary>
        private string FieldsToString()
        {
            string str = "";
            foreach (BarcodeJobAssignment fasn in FieldAssignments)
                str += fasn.ToString("fl", null);
            return str;
        }

        #region IFormattable

        /// <summary>
        /// Formatting Keys:
        /// jb: Job brief
        /// jf: Job full
        /// jbfl: Job brief and all fields
        /// jffl: Job full and all fields
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // A null or empty format falls back to the title alone.
            if (string.IsNullOrEmpty(format))
                return ToString();

            string f = format;
            switch (f)
            {
                // jb adds nothing of its own: it breaks out and reaches the final return, giving
                // just the Title, so jbfl prints the title, a dashed line, then the fields.
                case "jb": // Job Brief
                    break;
                case "jf": // Job Full                    
                        // Invariant culture keeps CabinetID's digits the same on every machine;
                        // the TargetID line shows SourcePathOrID.
                        return string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "\nTitle        \t: {0}\nBatchMode    \t: {1}\nBatchSource  \t: {2}\nCabinet      \t: {3}\nTargetID     \t: {4}\n",
                    Title, Mode.ToString(), Source.ToString(), CabinetID, SourcePathOrID);
                case "jbfl":
                    return string.Format(System.Globalization.CultureInfo.InvariantCulture,
                        "{0}\n-----------------------------------------------------------\n{1}\n",
                        ToString("jb", null), FieldsToString());
                case "jffl":
                    return string.Format(System.Globalization.CultureInfo.InvariantCulture,
                        "{0}\n-----------------------------------------------------------\n{1}\n",
                        ToString("jf", null), FieldsToString());
            }
            // Any unrecognised key also yields the title.
            return ToString();
        }

        #endregion
    }
}
