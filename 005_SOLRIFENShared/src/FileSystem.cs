/*
 * File helpers: MD5 checksums, temporary file names, quiet deletes and folder creation.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace SOLRIFEN.Shared
{
    public static class FileSystem
    {
        /// <summary>The MD5 of the file's bytes as lower-case hex.</summary>
        public static string GetMD5Checksum(string filename)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream stream = File.OpenRead(filename))
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLowerInvariant();
        }

        /// <summary>A new path in the temporary folder, with no extension and no file made.</summary>
        public static string GetTempFilename()
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        }

        /// <summary>Deletes the file if it is there; a file that can't be deleted is left.</summary>
        public static bool DeleteFile(string filename)
        {
            try
            {
                if (File.Exists(filename))
                    File.Delete(filename);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>Makes the folder where it is missing and returns its path.</summary>
        public static string CreateFolder(string path)
        {
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
