/*
 * Reads the serial number of a disk volume.
 */
using System;
using System.IO;
using System.Management;

namespace SOLRIFEN.Shared.Util
{
    public static class Volume
    {
        /// <summary>
        /// The volume serial of a drive letter ("C") through WMI; where WMI has no such disk (as on
        /// Mono), the serial is the hex hash of the drive's root path.
        /// </summary>
        public static string GetVolumeSerial(string drive)
        {
            try
            {
                using (ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"" + drive + ":\""))
                {
                    disk.Get();
                    return disk["VolumeSerialNumber"].ToString();
                }
            }
            catch (Exception)
            {
                return Path.GetPathRoot(Environment.CurrentDirectory).GetHashCode().ToString("X8");
            }
        }
    }
}
