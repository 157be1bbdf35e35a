/*
 * Reads and writes rows of the legacy map table and turns a legacy disk reference into files in
 * the current cabinet folders. The usual order is Get, then GetTempFile, then CopyOver, then
 * Delete. GetTempFile splits the disk reference by position. For page-based references it probes
 * one file per page under the map's Path and merges the pages it finds with TiffManager. For image
 * references with no binary host, it copies a file to a temporary PDF. Otherwise it extracts
 * attachments from the BINSTOR table into temp files. Paths.CandidateTiffImagePath is a shared
 * global that carries the working path between these steps.
 */
using System;
using SOLRIFEN.Shared;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using SOLRIFEN.Core;
using System.IO;
using SOLRIFEN.Imaging;
using System.Collections.ObjectModel;
using System.Globalization;
using SOLRIFEN.Pdf.Viewing;

namespace SOLRIFEN.Legacy
{
    public class DocumentMapManager : IDMSUIFunctions
    {

        /// <summary>
        /// Table name used by every query in this class.
        /// </summary>
        private string BaseTable = "__LGC_DocumentMap";
        private DMSUIFunctionalities _uifunctions;

        public DMSUIFunctionalities UISideFunctions
        {
            get { return _uifunctions; }
            set { _uifunctions = value; }
        }

        public void Add(DocumentMap documentmap)
        {
            // Builds a DataTable named after the map table and has the host fill its schema, fills
            // all four columns and hands the row to AddRecord. Any exception is caught here, so a
            // failure adds no row and reports nothing to the caller.
            IDataHost data_host = CoreSingletonManager.CoreGlobals.Current_Host;
            DataTable schema;

            schema = new DataTable(BaseTable);
            schema.Locale = CultureInfo.InvariantCulture;
            data_host.GetSchema(ref schema);

            bool done = false;

            try
            {
                // The schema is fetched again (three tries) until a new row accepts a DMSID value;
                // without one the row below throws and no row is added.
                for (int tries = 0; !done && tries < 3; tries++)
                {
                    data_host.GetSchema(ref schema);
                    try
                    {
                        DataRow row = schema.NewRow();
                        row["DMSID"] = documentmap.DMSID;

                        done = true;
                    }
                    catch (Exception)
                    {
                        done = false;
                    }
                }

                object o = documentmap;

                DataRow r = schema.NewRow();
                r["DMSID"] = documentmap.DMSID;
                r["DISK"] = documentmap.DISK;
                r["Cabinet"] = documentmap.Cabinet;
                r["Path"] = documentmap.Path;
                schema.Rows.Add(r);
                CoreSingletonManager.CoreGlobals.Current_Host.AddRecord(ref schema);

            }
            catch (Exception)
            {
            }
        }

        public void Delete(string dmsid)
        {
            // Removes rows whose DMSID equals the argument. It goes through
            // UISideFunctions.CurrentHost, so UISideFunctions must be set, unlike Get.
            Collection<SearchParameter> args = new Collection<SearchParameter>();
            args.Add(new SearchParameter(new DataColumn("DMSID"), dmsid, ComparismType.Equal));

            UISideFunctions.CurrentHost.DeleteRecord(BaseTable, args);
        }

        public DocumentMap Get(string dmsid)
        {
            // Returns the first matching row and closes the reader. It returns null when the host
            // gives no reader or no row matches.
            IDataReader reader = null;
            Collection<SearchParameter> args = new Collection<SearchParameter>();
            args.Add(new SearchParameter(new DataColumn("DMSID"), dmsid, ComparismType.Equal));
            CoreSingletonManager.CoreGlobals.Current_Host.GetRecords(ref reader, BaseTable, args);

            if (reader != null)
            {
                while (reader.Read())
                {
                    DocumentMap map = new DocumentMap(reader["DMSID"].ToString(), reader["DISK"].ToString(), reader["Cabinet"].ToString(), reader["Path"].ToString());
                    reader.Close();
                    return map;
                }
                reader.Close();
            }
            return null;
        }

        public Collection<DocumentMap> GetAll()
        {
            // Reads every row. UISideFunctions must be set, and the reader is used without a null
            // check.
            IDataReader reader = null;
            Collection<DocumentMap> map_list = new Collection<DocumentMap>();

            UISideFunctions.CurrentHost.GetRecords(ref reader, BaseTable);

            while (reader.Read())
            {
                DocumentMap map = new DocumentMap(reader["DMSID"].ToString(), reader["DISK"].ToString(), reader["Cabinet"].ToString(), reader["Path"].ToString());
                map_list.Add(map);
            }
            reader.Close();
            return map_list;
        }


        internal void GetTempFile(string dmsid, out string filename, out Collection<string> attachments)
        {
            // A map row must exist for this ID, and its DISK value must be at least 12 characters
            // long.
            DocumentMap map = Get(dmsid);
            string DiskID = map.DISK;

            bool from_tiff_manager = false;
            bool image_file = false;

            //000000010210100105
            int number_of_pages = 1;
            // The fixed fields are at characters 0–3, 4–5 and 6–9, and the page field starts at
            // 10.
            string numberofcabinetdrawers = DiskID.Substring(0, 4);
            string cabinetdrawer = DiskID.Substring(4, 2);
            string cabinet = DiskID.Substring(6, 4);
            // The page field is 2 characters for a 12-character ID and 3 characters for a longer
            // one. For example, an ID ending in 05x gives 05x, whose final x marks an image
            // reference.
            string numberofpages = DiskID.Length < 13 ? DiskID.Substring(10, 2) : DiskID.Substring(10, 3); //Pushed by one character

            // Set only when there is no binary host and the page field ends in x, m or p, compared
            // case-insensitively.
            from_tiff_manager = (CoreSingletonManager.CoreGlobals.Current_Binary_Host == null) &&
                ((numberofpages.ToLowerInvariant().EndsWith("x") || numberofpages.ToLowerInvariant().EndsWith("m")) ||
                numberofpages.ToLowerInvariant().EndsWith("p"));
            image_file = ((numberofpages.ToLowerInvariant().EndsWith("x") || numberofpages.ToLowerInvariant().EndsWith("m")) ||
                numberofpages.ToLowerInvariant().EndsWith("p"));

            // The page loop runs for references that are not images, and for image references when
            // there is no binary host.
            if (!image_file || from_tiff_manager)
            {
                Collection<string> tiff_pages = new Collection<string>();

                //Get number of pages
                number_of_pages = Converter.ToDecimal(numberofpages.Substring(0, 2));

                for (int i = 0; i <= number_of_pages; i++)
                {
                    // Page indexes are written in hex and padded to two characters: 10 gives A and
                    // then 0A, and 255 gives FF.
                    string encoded_number_of_pages = i.ToString("X");

                    if (encoded_number_of_pages.Length < 2) encoded_number_of_pages = "0" + encoded_number_of_pages;

                    string path = string.Format(CultureInfo.InvariantCulture,
                                @"Disk_{0}\{2}\{1}{2}\{3}{4}", numberofcabinetdrawers, cabinetdrawer,
                                map.Cabinet, cabinet, encoded_number_of_pages);

                    //Remove Absolute portion of path
                    path = string.Format(CultureInfo.InvariantCulture,
                       @"{0}{1}\{2}{3}", cabinetdrawer,
                       map.Cabinet, cabinet, encoded_number_of_pages);

                    // The shared global holds each probed path, so after the loop it holds the
                    // last one.
                    CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath = Path.Combine(map.Path, path);
                    if (!from_tiff_manager)
                    {
                        // Only existing files are collected, and missing pages are skipped.
                        if (File.Exists(CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath))
                            tiff_pages.Add(CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath);
                    }
                }
                // The merged output path replaces the global. In the case with no binary host, the
                // last probed path is left in place instead.
                if (!from_tiff_manager)
                    CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath = new TiffManager().MergeFilesEx(tiff_pages);
            }

            Collection<string> attachment_list = new Collection<string>();
            string filepath = "";
            // Runs when a working path exists or the reference is an image.
            if (CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath != "" || image_file)
            {
                if (from_tiff_manager)
                {
                    // The file is copied to a temp file with a .PDF extension and returned as an
                    // attachment. The filename output stays empty in this case.
                    string outfile = FileSystem.GetTempFilename() + ".PDF";

                    File.Copy(CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath, outfile, true);

                    CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath = outfile;
                    attachment_list.Add(CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath);
                }
                else
                {
                    // When a binary host exists, the attachments are read from the BINSTOR table;
                    // for an image reference the first of them is the document's file.
                    attachment_list = GetAttachments(DiskID);
                    if (image_file)
                        CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath = attachment_list.Count > 0 ? attachment_list[0] : "";
                }

                string tif_path = CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath;

                if (!from_tiff_manager)
                    filepath = CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath;

                // Null results are normalised so callers always receive a collection and a string.
                if (attachment_list == null)
                {
                    attachment_list = new Collection<string>();
                }

                if (filepath == null)
                    filepath = "";
            }
            filename = filepath;
            attachments = attachment_list;
        }

        internal void CopyOver(string dmsid, string cabinet, string filename, Collection<string> attachments)
        {
            // Only the main file is moved, stored under the cabinet folder with the document ID as
            // its file name. An image reference with no binary host has its file, the temp PDF, as
            // the only attachment and no filename.
            if (filename == "" && attachments.Count > 0)
                filename = attachments[0];
            SaveFile(filename, cabinet, dmsid);
        }

        /// <summary>
        /// Saves the file to it system folders
        /// </summary>
        internal void SaveFile(string source, string cabinetname, string filename)
        {
            try
            {
                // The destination is IndexedPath\cabinet\filename, and an existing file there is
                // overwritten. The source is deleted afterwards. Errors are logged and not
                // rethrown, so the caller goes on to delete the map row either way.
                IGlobalPaths gpaths = UISideFunctions.GlobalPaths;

                //Set Path
                string path = gpaths.IndexedPath + "\\" + cabinetname;
                bool exists = Directory.Exists(path);
                if (!exists)
                    path = FileSystem.CreateFolder(path);
                string setpath = path + "\\" + filename;

                File.Copy(source, setpath, true);
                File.Delete(source);
            }
            catch (Exception ex)
            {
                FileSystemLogger.WriteLog(MethodInfo.GetCurrentMethod(), ex, DateTime.Now);
            }
        }

        private Collection<string> GetAttachments(string DiskID)
        {
            // A null reference yields an empty list.
            if (DiskID == null)
                return new Collection<string>();

            //0000000100000018
            //Get file type
            string filetype = DiskID.Substring(DiskID.Length - 1, 1).ToLowerInvariant();

            if ((filetype == "m") || (filetype == "p") || (filetype == "x"))
            {
                string sql = "";
                Collection<BinaryFile> attachments = new Collection<BinaryFile>();

                // Single quotes are doubled so the ID stays inside the SQL string literal.
                sql = string.Format(CultureInfo.InvariantCulture, "SELECT * FROM BINSTOR WHERE DISKREF = '{0}'", DiskID.Replace("'", "''"));
                IDataReader reader = null;
                try
                {
                    // A failure here leaves the reader null, which yields an empty attachment
                    // list.
                    CoreSingletonManager.CoreGlobals.Current_Binary_Host.ExecuteCommand(sql, ref reader);
                }
                catch { }

                if (reader != null)
                {
                    while (reader.Read())
                    {
                        object _data = reader["Bin"];
                        byte[] _bytes = _data as byte[];
                        // The Bin column is cast straight to a byte array, and the Filetype value
                        // becomes the temp file's extension.
                        BinaryFile file = new BinaryFile(Convert.ToString(reader["Filename"], CultureInfo.InvariantCulture), 0, (byte[])reader["Bin"], Convert.ToString(reader["Filetype"], CultureInfo.InvariantCulture));
                        attachments.Add(file);
                    }
                    reader.Close();
                }

                Collection<string> attachmentstream = new Collection<string>();
                foreach (BinaryFile binary in attachments)
                {
                    string path = FileSystem.GetTempFilename() + "." + binary.Type;
                    using (FileStream filestream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                    {
                        byte[] bytes = binary.Data;
                        MemoryStream memorystream = new MemoryStream(bytes);
                        // ReadWriteStream closes both streams. The using block disposes the file
                        // stream again, which is allowed after Close.
                        ReadWriteStream(memorystream, filestream);
                    }
                    attachmentstream.Add(path);
                }
                return attachmentstream;
            }
            else return new Collection<string>();
        }

        private void ReadWriteStream(Stream readStream, Stream writeStream)
        {
            // Copies in 256-byte chunks. A 1000-byte blob takes three full reads, then one of 232
            // bytes, then a read of 0 that ends the loop.
            int Length = 256;
            byte[] buffer = new Byte[Length];

            int bytesRead = readStream.Read(buffer, 0, Length);

            // Write the required bytes
            while (bytesRead > 0)
            {
                writeStream.Write(buffer, 0, bytesRead);
                bytesRead = readStream.Read(buffer, 0, Length);
            }

            // Both streams are closed, so callers must not use them after this returns.
            readStream.Close();
            writeStream.Close();
        }
    }
}
