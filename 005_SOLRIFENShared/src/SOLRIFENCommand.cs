using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [Serializable]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(false)]
    [Guid("983C250A-855F-4916-8A18-F808195B2D67")]
    public class SOLRIFENCommand
    {
        private bool _lock;
        private string _licensekey;
        private string _machinename;
        private DateTime _nextcall;
        private bool _processed;
        private string _username;
        private Collection<string> _modules;

        public SOLRIFENCommand()
        {

        }
        public SOLRIFENCommand(string licensekey)
        {
            LicenseKey = licensekey;
        }
        public SOLRIFENCommand(string licensekey, bool @lock) : this(licensekey)
        {
            Lock = @lock;
        }
        public SOLRIFENCommand(string licensekey, bool @lock, DateTime nextcall, string machinename) : this(licensekey, @lock)
        {
            NextCall = nextcall;
            MachineName = machinename;
        }
        #region Properties
        public bool Lock
        {
            get
            {
                return _lock;
            }
            set
            {
                _lock = value;
            }
        }
        public string LicenseKey
        {
            get
            {
                return _licensekey;
            }
            set
            {
                _licensekey = value;
            }
        }
        public string MachineName
        {
            get
            {
                return _machinename;
            }
            set
            {
                _machinename = value;
            }
        }
        public DateTime NextCall
        {
            get
            {
                return _nextcall;
            }
            set
            {
                _nextcall = value;
            }
        }
        public bool Processed
        {
            get
            {
                return _processed;
            }
            set
            {
                _processed = value;
            }
        }
        public string Username
        {
            get
            {
                return _username;
            }
            set
            {
                _username = value;
            }
        }
        public Collection<string> Modules
        {
            get { return _modules; }
            set
            {
                _modules = value;
            }
        }
        #endregion
    }
}
