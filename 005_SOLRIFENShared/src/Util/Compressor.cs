/*
 * Compresses one file into a zip archive.
 */
using System.IO;
using System.IO.Compression;

namespace SOLRIFEN.Shared.Util
{
    public static class Compressor
    {
        public static void Compress(string source, string destination)
        {
            if (File.Exists(destination))
                File.Delete(destination);
            using (ZipArchive zip = ZipFile.Open(destination, ZipArchiveMode.Create))
                zip.CreateEntryFromFile(source, Path.GetFileName(source));
        }
    }
}
