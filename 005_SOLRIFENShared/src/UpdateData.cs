/*
 * The update description read from info.mgu (XML of UpdateData) at the update source: the release
 * version and text, the patch application, the program files and the module files, each with the
 * MD5 checksum (lower-case hex) its download must match. UpdateStatus carries a check's outcome and
 * the progress of an update.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml.Serialization;

namespace SOLRIFEN.Shared
{
    public class UpdateData
    {
        public string Version { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        /// <summary>The updater itself is among the files.</summary>
        public bool UpdateUpdater { get; set; }
        /// <summary>A patch application comes with the update.</summary>
        public bool Patch { get; set; }
        public UpdateFile PatchAppFile { get; set; }
        public Collection<UpdateFile> UpdateFiles { get; set; } = new Collection<UpdateFile>();
        /// <summary>Module files, fetched where a module of that name is installed.</summary>
        public Collection<UpdateFile> UpdateModules { get; set; } = new Collection<UpdateFile>();
    }

    public class UpdateFile
    {
        /// <summary>The file's name at the update source and in its destination.</summary>
        public string Source { get; set; }
        /// <summary>The folder below the program's folder the file belongs in; empty for the program's folder.</summary>
        public string Destination { get; set; } = "";
        public string CheckSum { get; set; }
        /// <summary>For the patch application: whether it runs before or after the update.</summary>
        public PatchExecuteTime ExecuteTime { get; set; }
        /// <summary>The program's folder, set by the update manager.</summary>
        [XmlIgnore]
        public string HostPath { get; set; }
        public string DestinationFullPath { get { return Path.Combine(HostPath, Destination); } }
    }

    public class UpdateStatus
    {
        public UpdateStatus() { }

        public UpdateStatus(string statusText, bool error)
        {
            StatusText = statusText;
            Error = error;
        }

        public string StatusText { get; set; }
        public bool Error { get; set; }
        public int StatusValue { get; set; }
        public int StatusMax { get; set; }
        /// <summary>Named facts about a check for display (TITLE, DESC, UPDATE REQUIRED, ...).</summary>
        public Dictionary<string, string> ExtraInfo { get; } = new Dictionary<string, string>();
    }
}
