/*
 * A multi-page file edited in place: add pages from a file, stream or image, replace, insert or
 * delete frames by index, replace a frame's tags, and save under a filename, with PageCount and
 * CacheFilename reporting its state.
 */
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    [Guid("C631A9E0-0785-48D8-8850-A4C2BA481555")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface UpdateableFile
    {
        string CacheFilename { get; }
        int PageCount { get; }
        
        void Save(string filename);
        void AddFromFile(string filename);
        void AddFromStream(Stream filestream);
        void AddFromImage(Image image);
        /// <summary>
        /// The type argument says whether page holds a Page or an Image object.
        /// </summary>
        void ReplaceFrame(int index, object page,UpdateableObjectType type);
        void InsertFrame(int index, object page, UpdateableObjectType type);
        void DeleteFrame(int index);
        void ReplaceTags(int index, object tag);
    }
}
