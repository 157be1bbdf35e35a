/*
 * A light reference to a document: its ID, file path, cabinet and file type.
 */
using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [Serializable, ComVisible(false), ClassInterface(ClassInterfaceType.None), Guid("DF617283-94A5-4B6C-D7E8-F90A1B2C3D4E")]
    public class SlimDocument
    {
        public SlimDocument(string id, string path, int cabinetid) : this(id, path, cabinetid, null) { }

        public SlimDocument(string id, string path, int cabinetid, string type)
        {
            ID = id;
            Path = path;
            CabinetID = cabinetid;
            Type = type;
        }

        public string ID { get; set; }
        public string Path { get; set; }
        public int CabinetID { get; set; }
        public string Type { get; set; }
    }
}
