/*
 * Page counts of image files and the merging of images into one multi-page TIFF.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using SOLRIFEN.Shared;

namespace SOLRIFEN.Imaging
{
    public static class FileManager
    {
        /// <summary>The pages (frames) of an image file; 1 for any other file.</summary>
        public static int GetPageCount(string filename)
        {
            try
            {
                // Read through a stream, so legacy backslash paths resolve as other files do (MONO_IOMAP).
                using (Stream stream = File.OpenRead(filename))
                using (Image image = Image.FromStream(stream))
                    return image.GetFrameCount(FrameDimension.Page);
            }
            catch (Exception)
            {
                return 1;
            }
        }
    }

    public class TiffManager : ITiffManager
    {
        public event SOLRIFENStatusEventHandler MergeStatusChanged;

        public string MergeFiles(Collection<string> filenames) { return MergeFilesEx(filenames); }

        /// <summary>
        /// Every page of the files, in order, in one new multi-page TIFF (uncompressed RGB); returns
        /// its path. The pages are read through System.Drawing and the file is written here, as
        /// Mono's System.Drawing cannot add frames to a TIFF.
        /// </summary>
        public string MergeFilesEx(Collection<string> filenames)
        {
            string target = Path.ChangeExtension(FileSystem.GetTempFilename(), ".tif");
            using (BinaryWriter writer = new BinaryWriter(File.Create(target)))
            {
                writer.Write(new byte[] { 0x49, 0x49, 42, 0 });
                long next = writer.BaseStream.Position;
                writer.Write(0u);
                for (int f = 0; f < filenames.Count; f++)
                {
                    using (Stream stream = File.OpenRead(filenames[f]))
                    using (Image source = Image.FromStream(stream))
                    {
                        for (int page = 0; page < source.GetFrameCount(FrameDimension.Page); page++)
                        {
                            source.SelectActiveFrame(FrameDimension.Page, page);
                            using (Bitmap bitmap = new Bitmap(source))
                                next = WritePage(writer, bitmap, next);
                        }
                    }
                    if (MergeStatusChanged != null)
                        MergeStatusChanged(this, new StatusEventArgs(f + 1, filenames[f], filenames.Count));
                }
            }
            return target;
        }

        /// <summary>Writes the page's pixels and its directory, links it from the offset at next, and returns where the next link goes.</summary>
        private static long WritePage(BinaryWriter writer, Bitmap bitmap, long next)
        {
            int width = bitmap.Width, height = bitmap.Height;
            uint pixels = (uint)writer.BaseStream.Position;
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                {
                    Color c = bitmap.GetPixel(x, y);
                    writer.Write(new[] { c.R, c.G, c.B });
                }
            uint bits = (uint)writer.BaseStream.Position;
            writer.Write(new ushort[] { 8, 8, 8 }.SelectMany(BitConverter.GetBytes).ToArray());
            if (writer.BaseStream.Position % 2 == 1)
                writer.Write((byte)0);
            uint directory = (uint)writer.BaseStream.Position;
            uint[,] tags = { { 256, 4, 1, (uint)width }, { 257, 4, 1, (uint)height }, { 258, 3, 3, bits }, { 259, 3, 1, 1 }, { 262, 3, 1, 2 },
                             { 273, 4, 1, pixels }, { 277, 3, 1, 3 }, { 278, 4, 1, (uint)height }, { 279, 4, 1, (uint)(width * height * 3) } };
            writer.Write((ushort)tags.GetLength(0));
            for (int i = 0; i < tags.GetLength(0); i++)
            {
                writer.Write((ushort)tags[i, 0]);
                writer.Write((ushort)tags[i, 1]);
                writer.Write(tags[i, 2]);
                writer.Write(tags[i, 3]);
            }
            long link = writer.BaseStream.Position;
            writer.Write(0u);
            writer.BaseStream.Position = next;
            writer.Write(directory);
            writer.BaseStream.Position = writer.BaseStream.Length;
            return link;
        }
    }
}
