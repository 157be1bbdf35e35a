/*
 * Writes subkeys under HKEY_LOCAL_MACHINE\SOFTWARE, and values into a given key under it, from
 * newline-separated text and reports the outcome as an Operations value instead of throwing. Each
 * method opens its key for writing, handles the text one line at a time, and flushes the key in
 * finally whether or not a line failed. Writing there needs administrative rights; without them
 * the open fails and the method returns ErrorModifyingRegistryKey.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Security.Permissions;
using System.IO;

namespace SOLRIFEN.Canon
{
    /// <summary>
    /// This command enables you to work within the registry
    /// </summary>
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public class RegAccess
    {
        /// <summary>
        /// Registry Operations for this particular module
        /// </summary>
        public enum Operations
        {
            RegistryValueRetrieved = 0x0,
            ErrorRetrievingRegistryValue = 0x1,
            RegistryKeyCreated = 0x2,
            ErrorCreatingRegistryKey = 0x3,
            RegistryKeyDeleted = 0x4,
            ErrorDeletingRegistryKey = 0x5,
            RegistryKeyModified = 0x6,
            ErrorModifyingRegistryKey = 0x7,
            RegistryOpened = 0x8,
            RegistryClosed = 0x9,
            RegistryAccessDenied = 0xa,
            NoOperation = 0x18,
            EmptyRegistryValue = 0x19
        }

        public RegAccess()
        {
        }

        /// <summary>
        /// Creates directories in a given registry path.
        /// </summary>
        /// <param name="list">Any Directory List that is separated by a new line.</param>
        /// <returns>Operations</returns>
        public RegAccess.Operations CreateDirectories(string list)
        {
            RegistryKey _ctl_scheme = null;
            try
            {
                // Every line becomes a subkey under SOFTWARE, and a line with backslashes creates
                // each missing level, e.g. "Vendor\App" yields SOFTWARE\Vendor\App.
                _ctl_scheme = Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
                using (StringReader _string_reader = new StringReader(list))
                {
                    string _string;
                    // Peek returns -1 only at the end of the text, so an empty list creates
                    // nothing and still reports RegistryKeyCreated.
                    while (_string_reader.Peek() != -1)
                    {
                        _string = _string_reader.ReadLine();
                        _ctl_scheme.CreateSubKey(_string);
                    }
                    _string_reader.Close();
                }
                return Operations.RegistryKeyCreated;
            }
            catch (Exception)
            {
                // Any failure, even partway through, returns ErrorModifyingRegistryKey, and the
                // subkeys created from earlier lines remain.
                return Operations.ErrorModifyingRegistryKey;
            }
            finally
            {
                // Flushes only when the open succeeded, since a failed open leaves the key null.
                if (_ctl_scheme != null)
                    _ctl_scheme.Flush();
            }
        }

        /// <summary>
        /// Sets a value on a registry path
        /// </summary>
        /// <param name="path">The path</param>
        /// <param name="list">A value list, [value]=[string_value]*[string|dword|hex] where string is the default type and must not be included when declaring</param>
        /// <returns>Operations</returns>
        public RegAccess.Operations SetValues(string path, string list)
        {
            RegistryKey _ctl_scheme = null;
            try
            {
                _ctl_scheme = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\" + path, true);
                using (StringReader _string_reader = new StringReader(list))
                {
                    string[] _strA;
                    string[] _strB;
                    while (_string_reader.Peek() != -1)
                    {
                        // Text before the first '=' is the value name and the part after it is the
                        // data. A line without '=' makes _strA[1] throw, which ends the whole call
                        // with ErrorModifyingRegistryKey. Example: "Port=8080" sets value Port to
                        // the string "8080", and any further '=' segments are ignored.
                        _strA = _string_reader.ReadLine().Split('=');
                        _strB = _strA[1].Split('*');
                        // One part means a plain string value; a line whose data holds two or more
                        // '*' splits into three or more parts and is skipped without error.
                        switch (_strB.Length)
                        {
                            case 1: _ctl_scheme.SetValue(_strA[0], _strB[0], RegistryValueKind.String); break;
                            case 2:
                                RegistryValueKind _rvk = RegistryValueKind.String;
                                object _value = _strB[1];
                                // With two parts, the kind is chosen by comparing the first part
                                // case-insensitively with dword or hex; anything else stays
                                // String. A dword is written in hexadecimal digits, hex as bytes
                                // (dword*000000c8 is 200, hex*00 one zero byte).
                                if (_strB[0].ToLowerInvariant() == "dword") { _rvk = RegistryValueKind.DWord; _value = Convert.ToInt32(_strB[1], 16); }
                                else if (_strB[0].ToLowerInvariant() == "hex") { _rvk = RegistryValueKind.Binary; _value = Array.ConvertAll(_strB[1].Split(','), b => Convert.ToByte(b, 16)); }
                                _ctl_scheme.SetValue(_strA[0], _value, _rvk);
                                break;
                            default: break;
                        }
                    }
                    _string_reader.Close();
                }
                return Operations.RegistryKeyModified;
            }
            catch (Exception)
            {
                return Operations.ErrorModifyingRegistryKey;
            }
            finally
            {
                if (_ctl_scheme != null)
                    _ctl_scheme.Flush();
            }
        }
    }
}
