/*
 * The host's smaller managers: resources (the product's art is missing, so every bitmap and icon
 * is a blank placeholder, every sound silent, every stream empty), settings (system and user
 * settings through the Core setting managers), the save dialog, the merging of files into one
 * TIFF, and the data source settings.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SOLRIFEN.Core;
using SOLRIFEN.Imaging;
using SOLRIFEN.Shared;

namespace SOLRIFEN
{
    public class ResourceManager : IResourceManager, IBitmaps, IIcons, ISounds, IXStream
    {
        public IBitmaps Bitmaps { get { return this; } }
        public IIcons Icons { get { return this; } }
        public ISounds Sounds { get { return this; } }
        public IXStream XStream { get { return this; } }

        Bitmap IBitmaps.this[string name] { get { return new Bitmap(16, 16); } }
        Bitmap IBitmaps.this[string name, Size size] { get { return new Bitmap(size.Width, size.Height); } }
        Bitmap IBitmaps.this[string name, int width, int height] { get { return new Bitmap(width, height); } }
        Icon IIcons.this[string name] { get { return Icon.FromHandle(new Bitmap(16, 16).GetHicon()); } }
        Icon IIcons.this[string name, Size size] { get { return Icon.FromHandle(new Bitmap(size.Width, size.Height).GetHicon()); } }
        ISound ISounds.this[string name] { get { return new Sound { Name = name }; } }
        Stream IXStream.this[string name, string ext] { get { return new MemoryStream(); } }

        private class Sound : ISound
        {
            public string Name { get; set; }
            public void Play() { }
        }
    }

    /// <summary>Setting values are kept serialized (Serializer); a missing one reads as its type's default.</summary>
    public class SettingManager : ISettingManager
    {
        public void AddSystemSetting<T>(string title, object value)
        {
            new SystemSettingManager().Add(new SystemSetting(title, Serializer.Serialize<T>((T)value), ""));
        }

        public void AddUserSetting<T>(string title, object value)
        {
            new UserSettingManager().Add(new UserSetting(CoreSingletonManager.CoreGlobals.Current_User.ID, title, Serializer.Serialize<T>((T)value)));
        }

        public T GetSystemSetting<T>(SystemSettingTitles title)
        {
            ISystemSetting setting = new SystemSettingManager().Get(title.ToString());
            return setting == null ? default(T) : Serializer.Deserialize<T>((byte[])setting.Value);
        }

        public T GetUserSetting<T>(UserSettingTitles title) { return GetUserSettingValue<T>(title.ToString()); }

        public IUserSetting GetUserSetting(string title)
        {
            return new UserSettingManager().Get(CoreSingletonManager.CoreGlobals.Current_User.ID, title);
        }

        /// <summary>The user's setting; a missing tool-strip style reads as the program's one.</summary>
        public T GetUserSettingValue<T>(string title)
        {
            IUserSetting setting = GetUserSetting(title);
            if (setting == null && typeof(T) == typeof(ToolStripItemDisplayStyle))
                return (T)(object)ToolStripItemDisplayStyle;
            return setting == null ? default(T) : Serializer.Deserialize<T>((byte[])setting.Value);
        }

        public bool HideHeaderPanel { get { return false; } }
        public ToolStripItemDisplayStyle ToolStripItemDisplayStyle { get { return ToolStripItemDisplayStyle.ImageAndText; } }
    }

    public class CommonDialog : ICommonDialog
    {
        /// <summary>Opens the save form for the image file and attachments; deletefiles removes the files once saved.</summary>
        public void LaunchSave(ICabinet cabinet, Form owner, string imagefile, Collection<IAttachment> attachments, bool deletefiles)
        {
            using (SaveForm form = new SaveForm(cabinet, imagefile, attachments, deletefiles))
            {
                Session.Intercept(form);
                form.ShowDialog(owner);
            }
        }
    }

    public class FileMergeManager : IFileMergeManager
    {
        /// <summary>The image files merged into one TIFF (ImageFile, "" when none); the other files as attachments tagged with their path.</summary>
        public void MergePaths(string[] paths, out IMergeProcessResult result)
        {
            Collection<string> images = new Collection<string>();
            result = new MergeProcessResult { ImageFile = "", OtherFiles = new Collection<IAttachment>() };
            foreach (string path in paths)
                if (SOLRIFENFileType.IsCompatibleImageType(Path.GetExtension(path)))
                    images.Add(path);
                else
                    result.OtherFiles.Add(new Attachment("", path, "", DateTime.Now, CoreSingletonManager.CoreGlobals.Current_User.ID, Path.GetExtension(path), 1) { Tag = path });
            if (images.Count > 0)
                result.ImageFile = new TiffManager().MergeFilesEx(images);
        }
    }

    public class MergeProcessResult : IMergeProcessResult
    {
        public string ImageFile { get; set; }
        public Collection<IAttachment> OtherFiles { get; set; }
    }

    /// <summary>The data sources are kept by the static DataSourceManager; the parts ask for this manager but call nothing on it.</summary>
    public class DataSourceSettingManager : IDataSourceSettingManager
    {
    }
}
