/*
 * Gathers machine identifiers through WMI, turns the serial of the drive the application runs from
 * into a hashed serial key, and checks activation keys against it. It also decodes product limits
 * from a command string and defines data holders for license details, usage flags and table
 * columns, plus a file logger. GetLicenseInformation drives the license path: GetHostDriveSerial
 * feeds GetSerialHash, GetFormattedSerial groups the hash, and EncryptString builds the signature
 * from that result. ValidateActivationKey needs a LicenseInformation whose SerialKey and
 * ActivationKey are already filled. FileSystemLogger keeps its log paths in static fields set once
 * by its static constructor.
 */
#region " IMPORTS "


using System;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Timers;

using System.ComponentModel;
using System.Runtime.InteropServices;
using SOLRIFEN.Shared.Security;
using SOLRIFEN.Shared.Util;
using SOLRIFEN.Components;
using System.Management;

#endregion

namespace SOLRIFEN.Shared
{
    using System.Reflection;
    using System.Text;

    #region " LICENSE INFORMATION "

    /// <summary>
    /// Serializable holder for one license: the customer's contact details, support dates, machine
    /// identifiers and the keys. Every property is a plain get/set over its backing field with no
    /// checks, so consistency between SerialKey, HardDriveSerial and Signature depends on whoever
    /// fills the object, normally LicenseManager.GetLicenseInformation.
    /// </summary>
    [ComVisible(false), ClassInterface(ClassInterfaceType.None), Guid("4B90FA17-4EAA-47FE-98C4-2FD95C823C49"), Serializable()]
    public sealed class LicenseInformation
    {
        #region " ATTRIBUTES "

        private DateTime _supportstartdate;
        private DateTime _supportrenewaldate;
        private Boolean _hassupport;
        private String _technician;
        private String _name1;
        private String _name2;
        private String _address1;
        private String _address2;
        private String _address3;
        private String _phone;
        private String _email;
        private String _fax;
        private String _postcode;
        private String _country;
        /// <summary>
        /// Typed as Object; GetLicenseInformation stores the encrypted "serial|drive|type" string
        /// here, while the default constructor stores a bare Object.
        /// </summary>
        private Object _signature;

        private ProductType _producttype;
        private String _description;
        private DateTime _licensestart;
        private DateTime _licenseexpires;
        private Int32 _numberofusers;
        private String _cputag;
        private String _motherboardserial;
        private String _macaddress;
        private String _harddriveserial;
        /// <summary>
        /// Dash-grouped MD5 hex of HardDriveSerial, as produced by GetFormattedSerial;
        /// ValidateActivationKey strips the dashes before comparing.
        /// </summary>
        private String _serialkey;
        private String _licensekey;
        private Int32 _tag;
        private Object _data;
        /// <summary>
        /// Entered by the user; ValidateActivationKey trims it and strips dashes, then expects it
        /// to begin with the undashed serial key.
        /// </summary>
        private String _activationkey;
        

        #endregion

        #region " PROPERTIES "

        public DateTime SupportStartDate { get { return this._supportstartdate; } set { this._supportstartdate = value; } }

        public DateTime SupportRenewalDate { get { return this._supportrenewaldate; } set { this._supportrenewaldate = value; } }

        public Boolean HasSupport { get { return this._hassupport; } set { this._hassupport = value; } }

        public String Technician { get { return this._technician; } set { this._technician = value; } }

        public String Name1 { get { return this._name1; } set { this._name1 = value; } }

        public String Name2 { get { return this._name2; } set { this._name2 = value; } }

        public String Address1 { get { return this._address1; } set { this._address1 = value; } }

        public String Address2 { get { return this._address2; } set { this._address2 = value; } }

        public String Address3 { get { return this._address3; } set { this._address3 = value; } }

        public String Phone { get { return this._phone; } set { this._phone = value; } }

        public String Email { get { return this._email; } set { this._email = value; } }

        public String Fax { get { return this._fax; } set { this._fax = value; } }

        public String PostCode { get { return this._postcode; } set { this._postcode = value; } }

        public String Country { get { return this._country; } set { this._country = value; } }

        public Object Signature { get { return this._signature; } set { this._signature = value; } }

        public ProductType ProductType { get { return this._producttype; } set { this._producttype = value; } }

        public String Description { get { return this._description; } set { this._description = value; } }

        public DateTime LicenseStart { get { return this._licensestart; } set { this._licensestart = value; } }

        public DateTime LicenseExpires { get { return this._licenseexpires; } set { this._licenseexpires = value; } }

        public Int32 NumberOfUsers { get { return this._numberofusers; } set { this._numberofusers = value; } }

        public String CPUTag { get { return this._cputag; } set { this._cputag = value; } }

        public String MotherBoardSerial { get { return this._motherboardserial; } set { this._motherboardserial = value; } }

        public String MACAddress { get { return this._macaddress; } set { this._macaddress = value; } }

        public String HardDriveSerial { get { return this._harddriveserial; } set { this._harddriveserial = value; } }

        public String SerialKey { get { return this._serialkey; } set { this._serialkey = value; } }

        public String LicenseKey { get { return this._licensekey; } set { this._licensekey = value; } }

        public Int32 Tag { get { return this._tag; } set { this._tag = value; } }

        public Object Data { get { return this._data; } set { this._data = value; } }

        public String ActivationKey { get { return this._activationkey; } set { this._activationkey = value; } }

        #endregion

        #region " CONSTRUCTOR"

        /// <summary>
        /// Sparse constructor
        /// </summary>
        public LicenseInformation(String harddriveserial)
            : this()
        {
            // Runs after the parameterless constructor, so every other field keeps its default and
            // only the drive serial is replaced.
            this.HardDriveSerial = harddriveserial;
        }

        /// <summary>
        /// Gives every field a non-null value so later Trim and Replace calls on the strings do not
        /// meet null.
        /// </summary>
        public LicenseInformation()
        {
            #region " SET VALUES "

            this.ActivationKey = "";
            this.Address1 = "";
            this.Address2 = "";
            this.Address3 = "";
            this.Country = "";
            this.CPUTag = "";
            this.Data = new Object();
            this.Description = "";
            this.Email = "";
            this.Fax = "";
            this.HardDriveSerial = "";
            this.HasSupport = false;
            // Start, expiry and both support dates all take the same moment of construction, so a
            // fresh object has a zero-length license period until a caller sets real dates.
            this.LicenseExpires = DateTime.Now;
            this.LicenseKey = "";
            this.LicenseStart = DateTime.Now;
            this.MACAddress = "";
            this.MotherBoardSerial = "";
            this.Name1 = "";
            this.Name2 = "";
            this.NumberOfUsers = 1;
            this.Phone = "";
            this.PostCode = "";
            // ProductType and Tag both come from the application-wide ProductSettings.ProductType;
            // Tag holds the numeric value of that enum.
            this.ProductType = ProductSettings.ProductType;
            this.SerialKey = "";
            this.Signature = new Object();
            this.SupportRenewalDate = DateTime.Now;
            this.SupportStartDate = DateTime.Now;
            this.Tag = Convert.ToInt32(ProductSettings.ProductType);
            this.Technician = "";

            #endregion
        }

        /// <summary>
        /// Does not chain to the parameterless constructor, so fields not passed in keep their type
        /// defaults: null strings such as ActivationKey and Email, DateTime.MinValue for the
        /// support dates, false for HasSupport and 0 for Tag.
        /// </summary>
        public LicenseInformation(ProductType producttype,
            DateTime licensestart,
            DateTime licenseexpires,
            Int32 numberofusers,
            String cputag,
            String macaddress,
            String motherboardserial,
            String harddriveserial,
            String licensekey,
            String serialkey,
            Object Signature)
        {
            this.ProductType = producttype;
            this.LicenseStart = licensestart;
            this.LicenseExpires = licenseexpires;
            this.NumberOfUsers = numberofusers;
            this.HardDriveSerial = harddriveserial;
            this.CPUTag = cputag;
            this.MACAddress = macaddress;
            this.MotherBoardSerial = motherboardserial;
            this.Signature = Signature;
            this.SerialKey = serialkey;
            this.LicenseKey = licensekey;
        }

        #endregion

    }


    #endregion

    #region " LICENSE MANAGER "

    /// <summary>
    /// Check and manage a license
    /// 1) Create Serial Key
    ///    - using host drive
    /// 2) Create Signature
    ///    - Signature includes serialkey, harddriveserial, producttype
    /// 3) check activation key against serialkey
    /// </summary>
    [ComVisible(false), ClassInterface(ClassInterfaceType.None), Guid("345AC807-93E2-4AF9-BD3E-2C9A6E90CA63")]
    public sealed class LicenseManager
    {
        

        #region " EXPORTER FUNCTIONS "

        /// <summary>
        ///     LICENCE MANAGER EXPORT FUNCTIONS
        /// </summary>


        #region " MACHINE LICENSE CREDENTIALS HELPER FUNCTIONS "

        internal static string GetMac()
        {
            // Win32_NetworkAdapter Meta Code
            ManagementClass managementclass = new ManagementClass("Win32_NetworkAdapter");
            // Enumerates every Win32_NetworkAdapter instance and takes the MAC of the first one
            // whose AdapterTypeId is 0 and whose MacAddress is present.
            ManagementObjectCollection managementobjectcollection = managementclass.GetInstances();

            String value = String.Empty;
            foreach (ManagementObject managementobject in managementobjectcollection)
            {
                //Check if mac adaptor is there
                if (managementobject["AdapterTypeId"] != null)
                {
                    // Ethernet 802.3 type in 802.3 prefix. Please check sistem.win32:
                    // http://msdn.microsoft.com/en-us/library/windows/desktop/aa394216(v=vs.85).aspx
                    if ((ushort)managementobject["AdapterTypeId"] == 0)
                    {
                        // Validate if mac exists.
                        if (managementobject["MacAddress"] != null)
                        {
                            value = managementobject["MacAddress"].ToString();
                            break;
                        }
                    }
                }
            }
            // Colons are removed, so "00:1A:2B:3C:4D:5E" becomes "001A2B3C4D5E"; if no adapter
            // matched, the result stays an empty string.
            value = value.Replace(":", "");

            return value;
        }

        internal static String GetHardDriveSerial()
        {
            // WIN32_LogicalDisk Meta code
            ManagementClass managementclass = new ManagementClass("Win32_LogicalDisk");
            // Returns the VolumeSerialNumber of the first logical disk reported as type 3 or 2, in
            // WMI enumeration order, or an empty string when none exists.
            ManagementObjectCollection managementobjectcollection = managementclass.GetInstances();
            String value = String.Empty;

            foreach (ManagementObject managementobject in managementobjectcollection)
            {
                if (managementobject["DriveType"] != null)
                {
                    // DriveType '3' is for local disk and DriveType '2' is for removable disks (pendrive)
                    if ((UInt32)managementobject["DriveType"] == 3 || (UInt32)managementobject["DriveType"] == 2)
                    {
                        value = managementobject["VolumeSerialNumber"].ToString();
                        break;
                    }
                }
            }

            return value;
        }

        internal static String GetHostDriveSerial()
        {
            // NEW BINDING OF HARDDUSK SERIAL WITH INSTALLED DISK WHERE APPLICATION EXISTS
            DirectoryInfo directoryinfo = new DirectoryInfo(Application.StartupPath);
            // Reduces the root of the startup folder to its bare letter: a root of "C:\" becomes
            // "C", which is the form passed to Volume.GetVolumeSerial.
            String drivedisk = directoryinfo.Root.ToString().Replace("\\", "").Replace(":", "");

            return SOLRIFEN.Shared.Util.Volume.GetVolumeSerial(drivedisk);
        }

        internal static String GetDiskDrive()
        {
            // This method and the four lookups below each read one property of the first instance
            // of a WMI class through GetManagementValue.
            return GetManagementValue("Win32_DiskDrive", "SerialNumber");
        }

        internal static String GetCDROMSerial()
        {
            return GetManagementValue("Win32_CDROMDrive", "VolumeSerialNumber");
        }

        internal static String GetMotherboardSerial()
        {
            return GetManagementValue("Win32_BaseBoard", "SerialNumber");
        }

        internal static String GetCPUTag()
        {
            return GetManagementValue("Win32_Processor", "ProcessorId");
        }

        internal static String GetBiosSerial()
        {
            return GetManagementValue("Win32_BIOS", "SerialNumber");
        }

        internal static List<String> GetSerialList(String Value)
        {
            // Cuts Value into 4-character pieces; the length must be a multiple of 4, otherwise
            // the last Substring runs past the end and throws.
            List<String> list = new List<string>();


            for (Int32 i = 0; i < Value.Length; i += 4)
                list.Add(Value.Substring(i, 4));

            return list;
        }

        internal static String GetFormattedSerial(String value)
        {
            StringBuilder sb = new StringBuilder();
            // i2 is empty for the first group and a dash afterwards, so dashes appear only between
            // groups: the 32-character MD5 hex becomes 8 groups of 4 joined into 39 characters.
            String i2 = "";
            // Like GetSerialList, this requires a length that is a multiple of 4, since each step
            // reads exactly four characters.
            for (int i = 0; i < value.Length; i += 4)
            {
                sb.AppendFormat(CultureInfo.InvariantCulture, "{0}{1}", i2, value.Substring(i, 4));
                i2 = "-";
            }

            return sb.ToString();
        }

        internal static String GetSerialHash(LicenseInformation licenseinformation)
        {
            // Only the drive serial feeds the hash, so the serial key depends on the volume alone,
            // not on ProductType or any other field.
            String inputString = licenseinformation.HardDriveSerial;
            var serial = String.Format(CultureInfo.InvariantCulture, "{0}", inputString);
            serial = CalculateHash(serial);

            return serial;
        }

        private static String CalculateHash(String Input)
        {
            // MD5 yields 16 bytes and "X2" writes each as two uppercase hex digits, giving a
            // 32-character string; the input bytes come from Encoding.Default, so the hash depends
            // on that encoding.
            System.Security.Cryptography.MD5 md5hash = System.Security.Cryptography.MD5.Create();

            Byte[] Hash = md5hash.ComputeHash(System.Text.Encoding.Default.GetBytes(Input));
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i <= Hash.Length - 1; i++)
            {
                sb.Append(Hash[i].ToString("X2"));

            }

            return sb.ToString();

        }

        #endregion

        #region " PRIVATE HELPER FUNCTIONS "

        /// <summary>
        /// Runs a WQL "select * from" query on the given WMI class and reads propertykey from the
        /// first returned object only; with no instances the result is an empty string.
        /// </summary>
        private static String GetManagementValue(String key, String propertykey)
        {
            String result = "";
            ManagementObjectSearcher mos = new ManagementObjectSearcher("select * from " + key);

            ManagementObjectCollection moc = mos.Get();
            ManagementObject mo = null;
            if (moc != null)
            {
                if (moc.Count > 0)
                {
                    // The loop runs once and breaks, which is just a way to take the first element
                    // of a collection that offers no indexer.
                    foreach (ManagementObject mo_loopVariable in moc)
                    {
                        mo = mo_loopVariable;
                        break;
                    }
                    result = mo.GetPropertyValue(propertykey).ToString();
                }
            }

            return result;
        }


        #endregion

        #region " ENCRYPT & DECRYPT "
        private static String EncryptString(String serial)
        {
            // Both methods pass the same fixed key to SuperCryptor, so DecryptString can only read
            // strings made by EncryptString.
            return SuperCryptor.Encrypt(serial, "ENCRYPTION_KEY_PLACEHOLDER");
        }

        private static String DecryptString(String serial)
        {
            return SuperCryptor.Decrypt(serial, "ENCRYPTION_KEY_PLACEHOLDER");
        }

        #endregion

        #region " LICENSE INFORMATION & CHECK "

        /// <summary>
        /// SOLRIFEN.Shared.LicenseManager method for generating license information with
        /// user's hard drive copy as input
        /// </summary>
        /// <returns>LicenseInformation</returns>
        public static LicenseInformation GetLicenseInformation()
        {
            LicenseInformation info = new LicenseInformation();

            // The drive serial must be stored before GetSerialHash runs, because the hash reads it
            // from info.
            info.HardDriveSerial =  GetHostDriveSerial();
            info.SerialKey = GetFormattedSerial(GetSerialHash(info));

            // The signature plaintext joins the formatted serial key, the drive serial and the
            // numeric product type with pipes, then is encrypted into Signature.
            String value = String.Format(CultureInfo.InvariantCulture, "{0}|{1}|{2}", info.SerialKey, info.HardDriveSerial, (Int32)info.ProductType);
            info.Signature = EncryptString(value);
            return info;
        }	// SOLRIFEN.Shared.LicenseManager.GetLicenseInformation function

        public static String GetMod4String(String value)
        {
            String v = value;


            // Pads the string to a multiple of 4 by repeating its own leading characters: "ABCDEF"
            // (length 6, remainder 2) gains "AB" to become "ABCDEFAB". When the length is already
            // a multiple of 4, remainder is set to 4, so Substring(0, 0) appends nothing.
            Boolean ismod4 = v.Length % 4 == 0;

            Int32 remainder = ismod4 ? 4 : v.Length % 4;
            // A string shorter than 4 characters whose length is not a multiple of 4 makes this
            // Substring reach past the end and throw.
            v += v.Substring(0, 4 - remainder);
            return v;
        }


        /// <summary>
        /// SOLRIFEN.Shared.LicenseManager method for validating
        /// user's activation key against the serial key
        /// </summary>
        /// <param name="licenseinformation"></param>
        /// <returns>Boolean</returns>
        public static Boolean ValidateActivationKey(LicenseInformation licenseinformation)
        {
            try
            {
                // Only the serial comparison below changes error, so the result depends only on
                // whether the key starts with the undashed serial key.
                Int32 error = 0;
                
                String key = licenseinformation.ActivationKey.Trim().Replace("-", "");
                // The undashed serial key is 32 hex characters, already a multiple of 4, so
                // GetMod4String leaves it as it is.
                String serial = GetMod4String(licenseinformation.SerialKey.Replace("-", ""));
                String hardcode = GetMod4String(licenseinformation.HardDriveSerial);
                String producttype = GetMod4String(((Int32)licenseinformation.ProductType).ToString());

                // The key must begin with exactly the serial characters; a key shorter than the
                // serial makes Substring throw, which the catch turns into false.
                if (serial != key.Substring(0, serial.Length))
                    error++;

                // Convert.ToBoolean(0) is false, so no mismatch returns true and one mismatch
                // returns false.
                return !Convert.ToBoolean(error);
            }
            catch
            {
                // Any exception, including a null ActivationKey or SerialKey, counts as an invalid
                // key rather than reaching the caller.
                return false;
            }
        }		// SOLRIFEN.Shared.LicenseManager.ValidateActivationKey function

        #endregion

        #region " PRODUCT "

        public static Product GetProduct(String activationkey)
        {
            // Splits on "--" with empty parts dropped and decodes the second part, so
            // "AAAA--x-0A1-..." passes "x-0A1-..." on; a key without a second part throws
            // IndexOutOfRangeException.
            return LicenseManager.GetProductFromCommand(activationkey.Split(new String[] { "--" }, StringSplitOptions.RemoveEmptyEntries)[1]);
        }


        public static Product GetProductFromCommand(String command)
        {
            return DecodeCommand(command);
        }

        /// <summary>
        /// Decodes a Hex code into a number.
        /// Pads it down by the primary number 16
        /// Padding makes the code difficult to crack.
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        private static Int32 DecodeHexValue(String hex)
        {
            // Only the first three characters count as hex: "01A" is 26, and subtracting 16 gives
            // 10; non-hex characters make Convert throw FormatException.
            Int32 input = Convert.ToInt32(hex.Substring(0, 3), 16);
            Int32 output = input - 16;
            return output;
        }

        private static Product DecodeCommand(String command)
        {
            // After splitting on dashes, only the odd positions 1, 3, 5, 7, 9 and 11 carry values,
            // so the command needs at least 12 parts or an index throws.
            String[] inputs = command.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            Product product = new Product();

            product.Maximum_Cabinets = LicenseManager.DecodeHexValue(inputs[1]);
            product.Maximum_Days = LicenseManager.DecodeHexValue(inputs[3]);
            product.Maximum_Joins = LicenseManager.DecodeHexValue(inputs[5]);
            product.Maximum_Records = LicenseManager.DecodeHexValue(inputs[7]);
            product.Maximum_Users = LicenseManager.DecodeHexValue(inputs[9]);
            // The decoded number is cast to ProductType and stored as its name; a number with no
            // matching member is stored as its digits instead.
            product.ProductType = ((ProductType)LicenseManager.DecodeHexValue(inputs[11])).ToString();

            return product;
        }
        #endregion

        #region " PRODUCT TYPES "

        public static String GetCurrentProductDescription()
        {
            return LicenseManager.GetProductTypeDescription(ProductSettings.ProductType);
        }

        public static String GetProductTypeDescription(ProductType producttype)
        {
            // The five listed types get fixed texts; any other value falls through to "Unknown
            // type".
            switch (producttype)
            {
                case ProductType.Pocket:
                    return ProductSettings.ProductName + " on USB Device";

                case ProductType.Personal_Plus:
                    return "For Personal Use, with exceptional features and a lot to cater for every document management needs";

                case ProductType.Small_Business:
                    return "For Small Businesses or Organizations - various exceptional tools for documents management";

                case ProductType.Business:
                    return "For Large Businesses or Organizations - various exceptional tools for documents management";

                case ProductType.Workgroup:
                    return "For Workgroup - various exceptional tools for documents management";
            }

            return "Unknown type";
        }

        public static String GetProductTypeDescription(String spaceformatedtext)
        {
            // Spaces become underscores so display text such as "Small Business" matches the enum
            // name "Small_Business"; Enum.Parse is case-sensitive here and throws
            // ArgumentException for a name that does not exist.
            String temptext = spaceformatedtext.Replace(" ", "_");
            ProductType producttype = (ProductType)(System.Enum.Parse(typeof(ProductType), temptext));
            return GetProductTypeDescription(producttype);
        }

        /// <summary>
        /// SOLRIFEN.Shared.LicenseManager Method for getting ProductType list
        /// 
        /// Use this method for get a list of supported productypes for the application
        /// </summary>
        /// <returns></returns>
        public static String[] GetProductTypeList()
        {
            // The names come back as declared, with underscores, so they must pass through the
            // string overload above, which maps spaces back, when shown with spaces.
            return System.Enum.GetNames(typeof(ProductType));
        }

        #endregion

        #endregion

    }
    #endregion

    #region " STATISTICS "

    /// <summary>
    /// Serializable set of flags with one public field and ten properties, all false until set;
    /// CabinetIDs stays null until a caller assigns a collection.
    /// </summary>
    [Serializable(), ClassInterface(ClassInterfaceType.None), ComVisible(false), Guid("C2437C68-EFC7-4B8C-A7B7-D2F95305E11E")]
    public class Statistics
    {

        public bool AddShared;
        bool myaddCabinets = false;
        bool myaddDocuments = false;
        bool myaddUsers = false;
        bool myaddGroups = false;
        bool myaddReminders = false;
        bool myaddSets = false;
        bool myaddFields = false;
        bool myaddList = false;
        bool myaddIntrays = false;
        bool myaddIndexed = false;
        bool myaddForwarded = false;


        System.Collections.ObjectModel.Collection<int> myCabinetIDs;

        public bool AddCabinets { get { return myaddCabinets; } set { myaddCabinets = value; } }
        public bool AddDocuments { get { return myaddDocuments; } set { myaddDocuments = value; } }
        public bool AddUsers { get { return myaddUsers; } set { myaddUsers = value; } }
        public bool AddGroups { get { return myaddGroups; } set { myaddGroups = value; } }
        public bool AddReminders { get { return myaddReminders; } set { myaddReminders = value; } }
        public bool AddSets { get { return myaddSets; } set { myaddSets = value; } }
        public bool AddFields { get { return myaddFields; } set { myaddFields = value; } }
        public bool AddList { get { return myaddList; } set { myaddList = value; } }
        public bool AddIntrays { get { return myaddIntrays; } set { myaddIntrays = value; } }
        public bool AddIndexed { get { return myaddIndexed; } set { myaddIndexed = value; } }
        public bool AddForwarded { get { return myaddForwarded; } set { myaddForwarded = value; } }
        public System.Collections.ObjectModel.Collection<int> CabinetIDs { get { return myCabinetIDs; } set { myCabinetIDs = value; } }
    }

    #endregion

    #region " TABLE COLUMN "

    /// <summary>
    /// Describes one table column with name, caption, type name, length and null/auto-increment
    /// flags.
    /// </summary>
    [Serializable(), ClassInterface(ClassInterfaceType.None), ComVisible(false), Guid("30BAB50A-6BAD-4347-91A6-D2C90411E0E0")]
    public class SOLRIFENTableColumn
    {

        #region " FIELDS "

        /// <summary>
        /// Static, so the counter is shared by every instance in the process and gives each
        /// default-constructed column a distinct default name.
        /// </summary>
        private static int _column_count;

        private string _caption;
        private string _columnname;
        private string _datatype;
        private int _maxlength;
        private bool _allowdbnull;
        private bool _autoincrement;

        #endregion

        #region " PROPERTIES "

        public string Caption { get { return _caption; } set { this._caption = value; } }
        public string ColumnName { get { return this._columnname; } set { this._columnname = value; } }
        public string DataType { get { return this._datatype; } set { this._datatype = value; } }
        public int MaxLength { get { return this._maxlength; } set { this._maxlength = value; } }
        public bool AllowDBNull { get { return this._allowdbnull; } set { this._allowdbnull = value; } }
        public bool AutoIncrement { get { return this._autoincrement; } set { this._autoincrement = value; } }

        #endregion
        #region " CONSTRUCTOR "

        public SOLRIFENTableColumn()
            : base()
        {
            this.AllowDBNull = false;
            this.AutoIncrement = false;
            // The post-increment uses the current count, then advances it: the first column built
            // this way is "Column0", the next "Column1".
            this.Caption = string.Format(System.Globalization.CultureInfo.InvariantCulture, "Column{0}", _column_count++);
            this.ColumnName = this.Caption;
            // Sets default datatype
            this.DataType = typeof(System.String).ToString();
            this.MaxLength = 255;
        }	// SOLRIFEN.Shared.SOLRIFENTableColumn constructor

        /// <summary>
        /// Chains to the parameterless constructor, so the shared counter still advances even
        /// though the generated name is overwritten right after.
        /// </summary>
        public SOLRIFENTableColumn(string columnname)
            : this()
        {
            this.ColumnName = columnname;
            this.Caption = columnname;
        }	// SOLRIFEN.Shared.SOLRIFENTableColumn constructor

        /// <summary>
        /// Keeps the defaults and the name from the chained constructors and only replaces the
        /// 255-character default length.
        /// </summary>
        public SOLRIFENTableColumn(string name, int maxlength)
            : this(name)
        {
            this.MaxLength = maxlength;
        }	// SOLRIFEN.Shared.SOLRIFENTableColumn constructor

        /// <summary>
        /// Sets every property from the arguments and does not chain to the parameterless
        /// constructor, so the shared column counter is left untouched.
        /// </summary>
        public SOLRIFENTableColumn(string columnname, string caption, string datatype, int maxlength, bool allowdbnull, bool autoincrement)
            : base()
        {
            this.AllowDBNull = allowdbnull;
            this.AutoIncrement = autoincrement;
            this.Caption = caption;
            this.ColumnName = columnname;
            this.DataType = datatype;
            this.MaxLength = maxlength;
        }	// SOLRIFEN.Shared.SOLRIFENTableColumn constructor

        #endregion
    }

    #endregion

    #region " CLASS FileSystemLogger "

    /// <summary>
    /// Appends pipe-separated error and diagnostic lines to two files in a Logs folder beside the
    /// executing assembly. Every writer swallows its own exceptions, so logging never interrupts
    /// the caller.
    /// </summary>
    [ComVisible(false), ClassInterface(ClassInterfaceType.None), Guid("5355F1D8-CE05-4A88-ABE2-D5DEC6ADDF7C")]
    public class FileSystemLogger
    {
        #region " ATTRIBUTES "

        /// <summary>
        /// All four paths are readonly statics set once by the static constructor before any member
        /// of the class runs.
        /// </summary>
        static readonly String root_path;	// Application Path

        static readonly String file_path;

        static readonly String _name; // LOG FILE NAME

        static readonly String _diag;	// DIAG FILE NAME

        #endregion

        #region " HELPERS "

        private static void CompressLogFile(Boolean delete)
        {
            try
            {
                // Zips the error log to the same path plus ".zip" and, when asked, deletes the
                // original; a missing log does nothing and any failure is ignored.
                if (File.Exists(_name))
                {
                    Util.Compressor.Compress(_name, _name + ".zip");
                    Application.DoEvents();
                    if (delete)
                        File.Delete(_name);
                }
            }
            catch
            {
            }
        }

        #region " UPDATE TO LOG "

        public static void WriteLog(MethodBase source, Exception ex, DateTime datetime)
        {
            try
            {
                // ensure that directory exists, if not then create one
                if (!Directory.Exists(file_path))
                    Directory.CreateDirectory(file_path);
                // The second StreamWriter argument opens the file for appending, so entries build
                // up across runs.
                using (StreamWriter sw = new StreamWriter(_name, true))
                {
                    // appends to log
                    sw.WriteLine("{0}|{1}|{2}|{3}|{4:ddMMyyyyHHmmss}",
                        source.ReflectedType.Name,
                        source.Name,
                        ex.Source,
                        ex.Message,
                        datetime);
                    // Only one level of inner exception is recorded, on its own line with source
                    // and message.
                    if (ex.InnerException != null)
                        sw.WriteLine("{0}|{1}", ex.InnerException.Source, ex.InnerException.Message);
                    sw.Close();
                    sw.Dispose();
                }
            }
            catch
            {
                // avoid but do not remove, if log fails then do not break all just carry on
            }
        }

        #endregion

        #region " UPDATE TO DIAG "

        /// <summary>
        /// The Conditional attribute drops calls to this method unless the DIAGNOSTIC symbol is
        /// defined where the call is made.
        /// </summary>
        [Conditional("DIAGNOSTIC")]
        public static void WriteDiag(MethodBase source, String message, DateTime datetime)
        {
            try
            {
                // ensure that directory exists, if not then create one
                if (!Directory.Exists(file_path))
                    Directory.CreateDirectory(file_path);
                // Keeps the same five-column layout as the error log, with an empty third column
                // where the exception source would be.
                using (StreamWriter sw = new StreamWriter(_diag, true))
                {
                    // appends to log
                    sw.WriteLine("{0}|{1}|{2}|{3}|{4:ddMMyyyyHHmmss}",
                        source.ReflectedType.Name,
                        source.Name,
                        "",
                        message,
                        datetime);
                    sw.Close();
                    sw.Dispose();
                }
            }
            catch
            {
                // avoid but do not remove, if log fails then do not break all just carry on
            }
        }

        public static void WriteDiag(MethodBase source, String message)
        {
        }

        [Conditional("DIAGNOSTIC")]
        public static void WriteDiag()
        {
            // Frame 1 of a new stack trace is the method that called WriteDiag, so the line
            // records the caller's name with the current time.
            System.Diagnostics.StackTrace stacktrace = new System.Diagnostics.StackTrace();
            string origin = stacktrace.GetFrame(1).GetMethod().Name;
            try
            {
                // ensure that directory exists, if not then create one
                if (!Directory.Exists(file_path))
                    Directory.CreateDirectory(file_path);
                using (StreamWriter sw = new StreamWriter(_diag, true))
                {
                    // append to log
                    sw.WriteLine("{0}|{1:ddMMyyyyHHmmss}",
                        origin,
                        DateTime.Now);
                    sw.Close();
                    sw.Dispose();
                }

            }
            catch
            {
                // avoid but do not remove, if log fails then do not break all just carry on
            }
        }

        #endregion

        #region " READERS "

        /// <summary>
        /// No catch here: a missing or locked file surfaces as an exception to the caller of
        /// ReadErrorLogs or ReadDiaLogs.
        /// </summary>
        private static string ReadLogFile(string logname)
        {
            StringBuilder sb = new StringBuilder();
            using (StreamReader sr = new StreamReader(logname))
            {
                sb.Append(sr.ReadToEnd());
                sr.Close();
            }
            return sb.ToString();
        }

        public static String ReadErrorLogs()
        {
            return ReadLogFile(_name);
        }

        public static String ReadDiaLogs()
        {
            return ReadLogFile(_diag);
        }

        #endregion

        // Static Constructor
        static FileSystemLogger()
        {
            // The paths depend on the location of the running assembly and on
            // ProductSettings.ProductTitle, which names both log files.
            root_path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            file_path = Path.Combine(root_path, "Logs");
            _name = Path.Combine(file_path, String.Format(CultureInfo.InvariantCulture, "{0}.LOG", ProductSettings.ProductTitle));

            _diag = Path.Combine(file_path, String.Format(CultureInfo.InvariantCulture, "{0}-Diagnostics.LOG", ProductSettings.ProductTitle));
        }

	#endregion
    }

    #endregion
}
