/*
 * Event arguments for generic objects, file exports, image acquisition, cabinet management and
 * messages.
 */
using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Serializable]
    public class GenericObjectEventArgs : EventArgs
    {
        /// <summary>Carries one object and a flag; the object is Generic.</summary>
        public GenericObjectEventArgs(bool cancel, object generic)
        {
            Cancel = cancel;
            Generic = generic;
        }

        /// <summary>Carries several objects: GenericArgs is the array, Generic its first item.</summary>
        public GenericObjectEventArgs(params object[] args)
        {
            GenericArgs = args;
            Generic = args != null && args.Length > 0 ? args[0] : null;
        }

        public bool Cancel { get; set; }
        public object Generic { get; private set; }
        public object GenericArgs { get; private set; }

        public T GetActualObject<T>()
        {
            return (T)Generic;
        }
    }

    [ComVisible(false), Serializable]
    public class ExportFileEventArgs : EventArgs
    {
        public ExportFileEventArgs(string filename)
        {
            FileName = filename;
        }

        public string FileName { get; private set; }
    }

    [ComVisible(false), Serializable]
    public class AquireImageEventArgs : EventArgs
    {
        public AquireImageEventArgs(string filename)
        {
            FileName = filename;
        }

        public string FileName { get; private set; }
    }

    [ComVisible(false), Serializable]
    public class CabinetManagementEventArgs : EventArgs
    {
        public CabinetManagementEventArgs(bool cancel, ICabinet cabinet)
        {
            Cancel = cancel;
            Cabinet = cabinet;
        }

        public bool Cancel { get; set; }
        public ICabinet Cabinet { get; private set; }
    }

    [ComVisible(false), Serializable]
    public class MessageEventArgs : EventArgs
    {
        public MessageEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }
}
