/*
 * Holds one row of the legacy map table: a document ID with its disk reference, cabinet name and
 * base folder path, as read by DocumentMapManager.
 */
using System;

namespace SOLRIFEN.Legacy
{
    [Serializable]
    public class DocumentMap
    {
        private string _dmsid;

        public string DMSID
        {
            get { return _dmsid; }
            set { _dmsid = value; }
        }

        private string _disk;

        /// <summary>
        /// A positional disk reference that GetTempFile splits into fields by character offset.
        /// </summary>
        public string DISK
        {
            get { return _disk; }
            set { _disk = value; }
        }

        private string _path;

        /// <summary>
        /// Root folder that the relative page path is combined with.
        /// </summary>
        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }

        private string _cabinet;

        /// <summary>
        /// Cabinet name, used both inside the legacy path and as the destination folder.
        /// </summary>
        public string Cabinet
        {
            get { return _cabinet; }
            set { _cabinet = value; }
        }

        public DocumentMap()
        {

        }

        /// <summary>
        /// The argument order differs from the property order: cabinet comes before path.
        /// </summary>
        public DocumentMap(string dmsid, string disk, string cabinet, string path)
        {
            this.DMSID = dmsid;
            this.DISK = disk;
            this.Cabinet = cabinet;
            this.Path = path;
        }

        /// <summary>
        /// Returns the ID, so lists of maps show document IDs.
        /// </summary>
        public override string ToString()
        {
            return this.DMSID;
        }
    }
}
