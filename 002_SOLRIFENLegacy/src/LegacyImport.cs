/*
 * Reads an archive database through a loaded data host, turns each of its user tables into a
 * cabinet description with fields, and copies every source record into a cabinet of the document
 * system. GetImportCabinets must run first: it loads the import host into the shared CoreGlobals,
 * and for IDX sources also a binary host, and it stores the source folder in each cabinet's Tag.
 * The import methods later read records from that host and build file paths from that Tag. Default
 * sources go through ProcessImport, which copies page images by a stored id. IDX sources go
 * through GetDocuments, which gives each record a placeholder image, or through GetDocumentsX,
 * which merges numbered page images and writes stored files from the binary host out as
 * attachments; all of them report progress and per-cabinet totals through StatusChanged.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Collections.ObjectModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Globalization;
using SOLRIFEN.Shared;
using SOLRIFEN.Core;
using SOLRIFEN.Imaging;
using SOLRIFEN.Components;

#endregion

namespace SOLRIFEN.Legacy
{
    /// <summary>
    /// Imports cabinets and documents from a legacy data source
    /// </summary>
	public class LegacyImport : SOLRIFEN.Shared.IImport, SOLRIFEN.Shared.IDMSUIFunctions
	{
		#region Instance Variables

		/// <summary>
		/// Raised for every progress step, with the current record number and the cabinet's total
		/// record count; several calls below raise it without a null check, so a handler is
		/// expected to be attached before an import starts.
		/// </summary>
		public event SOLRIFEN.Shared.SOLRIFENStatusEventHandler StatusChanged;
		/// <summary>
		/// Raised after a cabinet that did not exist yet has been added to the target system.
		/// </summary>
		public event SOLRIFEN.Shared.CabinetManagementEventHandler CabinetCreated;
        /// <summary>
        /// Set to true only when GetDocumentsX aborts after too many failures, and set back to
        /// false after each record that is imported, so it reflects the most recent outcome.
        /// </summary>
        private bool hasErrors = false;

        /// <summary>
        /// Backing field for CancelImport, which GetDocuments and GetDocumentsX check once before
        /// each record.
        /// </summary>
        private bool cancelImport = false;

        /// <summary>
        /// Backing field for UISideFunctions; this class only stores the value.
        /// </summary>
        private SOLRIFEN.Shared.DMSUIFunctionalities mParent;

        /// <summary>
        /// Limit on failed records in GetDocumentsX: the loop stops at the first record it reaches
        /// once more than 5000 records have failed, that is after the 5001st failure.
        /// </summary>
        public readonly int UCOUNTER = 5000;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes the product settings
        /// </summary>
		public LegacyImport()
		{
            // Initializes the product settings at construction, before GetImportCabinets reads
            // ProductSettings.DefaultDataHostID.
            ProductSettings.Initialize();
		}

		#endregion

		#region DataHost Member

		/// <summary>
		/// Gets the DataHost Information to connect to the source
		/// </summary>
		internal SOLRIFEN.Shared.DataHostAuthentication Default_Authentication
		{
			// A new authentication object is built on every read, so callers such as
			// GetImportCabinets can overwrite its Database without changing later reads.
			get
			{
				//Load the Database into a Datahost Backup
				SOLRIFEN.Shared.DataHostAuthentication dataHost_Authentication =
					new SOLRIFEN.Shared.DataHostAuthentication();

                // Database and Host both point to a "Localhost" entry under the data folder; a
                // null data folder path is replaced by an empty string, so the result is just
                // "Localhost".
                dataHost_Authentication.Database = System.IO.Path.Combine(SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Paths.DataFolderPath == null ? "" : SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Paths.DataFolderPath, "Localhost");
                dataHost_Authentication.Host = System.IO.Path.Combine(SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Paths.DataFolderPath == null ? "" : SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Paths.DataFolderPath, "Localhost"); //server name
				dataHost_Authentication.Username = "Admin";
                dataHost_Authentication.Password = "<legacy-password>"; 
				return dataHost_Authentication;
			}
		}

		/// <summary>
		/// Creates an Import Info file which contains all important info about the import
		/// </summary>
		/// <param name="cabinets">The List of cabinets to import</param>
		private void CreateImportInfo(Collection<SOLRIFEN.Shared.ICabinet> cabinets)
		{
            // The file is opened in append mode and closed again without any text being written.
            using (StreamWriter file = new StreamWriter(CoreSingletonManager.CoreGlobals.Paths.CandidateImportFile + "\\Info.txt",true))
            {
            }
		}

		#endregion

		#region IImport Members

		/// <summary>
		/// Gets the cumulative file size of a datasource
		/// </summary>
		/// <returns>The File Size (in Bytes)</returns>
		public long GetImportSize()
		{
			// The total is the length of the candidate import file plus the length of every file
			// in that file's folder and all of its subfolders.
			long size = 0;

			System.IO.FileInfo fi = new System.IO.FileInfo(CoreSingletonManager.CoreGlobals.Paths.CandidateImportFile);
			size += fi.Length;

            // The folder is taken from the full path of the candidate file, so a relative
            // candidate path is resolved against the current directory first.
            System.IO.DirectoryInfo dirparent = new System.IO.DirectoryInfo(Path.GetDirectoryName(fi.FullName));
			System.IO.FileInfo[] files = dirparent.GetFiles("*.*", SearchOption.AllDirectories);

			foreach(System.IO.FileInfo f in files)
			{
				size += f.Length;
			}

			return size;
		}

		/// <summary>
		/// Gets all cabinets to be imported
		/// </summary>
		/// <param name="importtype">The ImportType</param>
		/// <returns>All cabinets to be imported</returns>
        public Collection<SOLRIFEN.Shared.ICabinet> GetImportCabinets(ImportType importtype)
		{
			//The Tables at the source location
			DataTable tables = new DataTable();

			//The cabinets to import
			Collection<SOLRIFEN.Shared.ICabinet> cabinets = new Collection<SOLRIFEN.Shared.ICabinet>();

			// Default sources fill only tempDataHost; IDX sources fill both, and the binary one is
			// only used when BIN.LIB exists.
			SOLRIFEN.Shared.DataHostAuthentication tempDataHost = new DataHostAuthentication();
			SOLRIFEN.Shared.DataHostAuthentication tempBinaryDataHost = new DataHostAuthentication();
			// Becomes true only when BIN.LIB is found beside the IDX file, and that alone decides
			// whether a binary host gets loaded.
			bool bwasfound = false;

			if (importtype == ImportType.SOLRIFEN5)
			{
				// Starts from the default credentials and then points Database at the file chosen
				// for import.
				tempDataHost = Default_Authentication;
				tempDataHost.Database = CoreSingletonManager.CoreGlobals.Paths.CandidateImportFile;
				// A file host opens the file named as its host, as for IDX files below.
				tempDataHost.Host = tempDataHost.Database;
			}
			else //IDX
			{
				//Get DataHost Authentication from IDX file
				tempDataHost.Database			= CoreSingletonManager.CoreGlobals.Paths.CandidateImportFile;
				// For IDX files the host is the file path itself, and no user name or password is
				// sent.
				tempDataHost.Host				= tempDataHost.Database; //start with local server
				tempDataHost.Username			= ""; //idx files dont have password
				tempDataHost.Password			= "";

                // BIN.LIB is looked for in the same folder as the IDX file; it holds the stored
                // binary files that GetAttachments later reads.
                string binpath = Path.Combine(Path.GetDirectoryName(CoreSingletonManager.CoreGlobals.Paths.CandidateImportFile), "BIN.LIB");
                if (File.Exists(binpath))
                    bwasfound = true;

                //Get Binary DataHost Authentication from BIN file
                tempBinaryDataHost.Database     = binpath;
                tempBinaryDataHost.Host         = tempBinaryDataHost.Database; //start with local server
                tempBinaryDataHost.Username     = "Admin"; 
                tempBinaryDataHost.Password     = "<binary-password>";
			}

			//Load and set the DataHost as the current datahost
			CoreSingletonManager.CoreGlobals.Current_Import_Host		= CoreSingletonManager.CoreGlobals.LoadDataHost(AppDomain.CurrentDomain.BaseDirectory, importtype == ImportType.SOLRIFEN5 ? ProductSettings.DefaultDataHostID : "{C9546EA4-C171-4589-8A1B-178A3487FC39}", tempDataHost);

            // Current_Binary_Host is assigned here only when BIN.LIB exists; GetDocumentsX tests
            // it for null to decide how to treat records whose files would come from it.
            if (bwasfound)
                CoreSingletonManager.CoreGlobals.Current_Binary_Host = CoreSingletonManager.CoreGlobals.LoadDataHost(AppDomain.CurrentDomain.BaseDirectory, "{C9546EA4-C171-4589-8A1B-178A3487FC39}", tempBinaryDataHost);
			
			//Get all Tables (cabinets) from the current datahost
			CoreSingletonManager.CoreGlobals.Current_Import_Host.GetTables(ref tables);

			// Each row describes one source table: column 2 holds the table name and column 3 its
			// type, and system and access tables are left out.
			foreach(DataRow r in tables.Rows)
			{
				//Skip system and access tables
				if(r[3].ToString().ToLowerInvariant() != "system table" && r[3].ToString().ToLowerInvariant() != "access table")
				{
					// IDX imports leave out tables whose names start with "ppl_" in any letter
					// case.
					if(importtype == SOLRIFEN.Shared.ImportType.SOLRIFEN4 && r[2].ToString().Length >= 4 && r[2].ToString().Substring(0, 4).ToLowerInvariant() == "ppl_")
						continue;

                    // IDX imports also leave out table names of more than six characters (legacy
                    // cabinet names fit the 8.3 folder "yy" + name), so "ABCDEF" is kept while
                    // "ABCDEFG" is skipped.
                    if (importtype == SOLRIFEN.Shared.ImportType.SOLRIFEN4 && r[2].ToString().Length > 6)
                        continue;

					// Default imports leave out tables whose names start with "__".
					if(importtype == SOLRIFEN.Shared.ImportType.SOLRIFEN5 && r[2].ToString().Length >= 2 && r[2].ToString().Substring(0, 2).ToLowerInvariant() == "__")
						continue;

					// The table name serves as both the name and the display name; the ID starts
					// at 0 and is filled in when the cabinet is created or found in the target.
					SOLRIFEN.Shared.ICabinet c = new Cabinet(0, r[2].ToString(), r[2].ToString(),
						"", CabinetState.Active, true, DateTime.Now, 1);

					//Get the schema informatiuon of each cabinet
					DataTable t = new DataTable(c.Name);
					// The DataTable is named after the cabinet before GetSchema fills it, and its
					// columns become the cabinet's fields.
					CoreSingletonManager.CoreGlobals.Current_Import_Host.GetSchema(ref t);

					Collection<SOLRIFEN.Shared.IField> cfields = new Collection<SOLRIFEN.Shared.IField>();
					string tempColumnName = "";
					bool tempIsUnique = false;

					//Add each field to the cabinet's information
					foreach(DataColumn dc in t.Columns)
					{
						// By default a field keeps the source column name and its uniqueness.
						tempColumnName = dc.ColumnName;
						tempIsUnique = dc.Unique;

						if(importtype == SOLRIFEN.Shared.ImportType.SOLRIFEN4)
						{
							// The IDX column "disk" becomes the unique field "__disk";
							// GetDocuments and GetDocumentsX map "__disk" back to "disk" when they
							// read values from the source reader.
							if(dc.ColumnName.ToLowerInvariant().Trim() == "disk")
							{
								tempColumnName = "__disk";
								tempIsUnique = true;
							}
						}
					
						if(importtype == SOLRIFEN.Shared.ImportType.SOLRIFEN5)
						{
							// For Default sources, __dmsid and __filetype are not turned into
							// cabinet fields; ProcessImport reads them straight from the source
							// records instead.
							if(dc.ColumnName.ToLowerInvariant().Trim() == "__dmsid" ||
								dc.ColumnName.ToLowerInvariant().Trim() == "__filetype")
								continue;
						}

						//get the current field's SOLRIFENDataType
						SOLRIFEN.Shared.SOLRIFENDataType d = SOLRIFEN.Shared.DataTypeConverter.ConvertToSOLRIFENDataType(dc.DataType);

						//Convert the Temporary column to Field, and add it to list of fields that belong to the temporaty cabinet
                        SOLRIFEN.Shared.IField f = new Field(0, 0, tempColumnName, tempColumnName,
                          FieldType.Default, dc.AllowDBNull, false, tempIsUnique,
							dc.AutoIncrement, dc.DefaultValue, d, !(dc.MaxLength > 0 || dc.DataType != typeof(string)) ? 255 : 0, dc.ColumnName);

						// The size argument is 255 only for string columns without a positive
						// MaxLength; a string column with MaxLength -1 gives 255, one with
						// MaxLength 50 gives 0, and any non-string column gives 0.
						cfields.Add(f);
					}

					c.Fields		= cfields;
					// Tag holds the source folder with a trailing backslash; GetDocumentsX puts
					// this string in front of the image paths it builds.
					c.Tag			= Path.GetDirectoryName(CoreSingletonManager.CoreGlobals.Paths.CandidateImportFile) + @"\";
					// LegacyTag keeps the source table, which the import reads even after the
					// cabinet has been renamed in the list.
					c.LegacyTag		= r[2].ToString();

					cabinets.Add(c);
				}
			}

			// An empty list is returned when every table was filtered out.
			return cabinets;
		}

		/// <summary>
		/// Imports Data from a Datasource to Current Datasource
		/// </summary>
		/// <param name="cabinets">The cabinets to import</param>
		/// <param name="importtype">The ImportType</param>
        public void ImportData(Collection<SOLRIFEN.Shared.ICabinet> cabinets, ImportType importtype)
		{
            // IDX imports go through the placeholder-image path in ImportData(cabinets); the
            // Default path below is never used for them.
            if (importtype == SOLRIFEN.Shared.ImportType.SOLRIFEN4)
            {
                ImportData(cabinets);
                return;
            }
                

			// Any exception that escapes ProcessImport ends the whole loop, so the remaining
			// cabinets are not imported; it is logged and HasErrors is set.
			try
			{
				
				foreach(SOLRIFEN.Shared.ICabinet c in cabinets)
				{
					// Sets the cabinet's ID, either from a new cabinet or from the existing one
					// with the same name, before ProcessImport uses cabinet.ID.
					CreateOfGetCabinet(c);
					
					ProcessImport(c);
				}
			}
			catch (Exception ex)
			{
				SOLRIFEN.Shared.FileSystemLogger.WriteLog(MethodInfo.GetCurrentMethod(), ex, DateTime.Now);
				hasErrors = true;
			}
		}

		/// <summary>
		/// Processes An Import for a given cabinet
		/// </summary>
		/// <param name="cabinet">The cabinet to be processed for importing</param>
		private void ProcessImport(SOLRIFEN.Shared.ICabinet cabinet)
		{
			// counter numbers the records read so far; iSuccess and iFailed feed the summary
			// message at the end.
			int counter = 0; 
			int iSuccess	= 0;
			int iFailed		= 0;
					
			// The DataTable gets the target cabinet's columns and serves as the template for every
			// new row in the loop below.
			DataTable dt = new DataTable(cabinet.Name);

            // The schema is loaded only for a cabinet with a positive ID; otherwise dt has no
            // columns, nothing is copied, and diskid stays empty for every record.
            if(cabinet.ID > 0)
			    //Perform Schema Check
			    CoreSingletonManager.CoreGlobals.Current_Host.GetSchema(ref dt);

			if(StatusChanged != null)
				StatusChanged(null, new SOLRIFEN.Shared.StatusEventArgs(0, "Fetching Records For Import...",0));

			// diskid carries the __dmsid of the current record and names both its image file in
			// the source folder and its copy in the indexed folder.
			string diskid = "";
			string temppath = "";
			// GetRecordCount reads the whole table once just to count it, before the records are
			// read again for the import.
			int rcount = GetRecordCount(cabinet.LegacyTag.ToString());
			IDataReader dr = null;
			SOLRIFEN.Core.DocumentManager dman = new DocumentManager();
			CoreSingletonManager.CoreGlobals.Current_Import_Host.GetRecords(ref dr, cabinet.LegacyTag.ToString());

			// Destination folder for image copies when a record is re-imported into a document
			// that already exists.
			string cabpath = Path.Combine(CoreSingletonManager.CoreGlobals.Paths.IndexedPath, cabinet.Name);

		    // Every row of the source table is handled on its own; a failed row is counted and the
		    // loop goes on with the next one.
		    while(dr.Read())
			{
                Collection<SOLRIFEN.Shared.DataParameter> newrow = new Collection<SOLRIFEN.Shared.DataParameter>();

				try
				{
					// counter goes up before any work, so a row that fails still gets its own
					// number in the messages.
					counter ++;

                    #region get docs
					StatusChanged(null, new SOLRIFEN.Shared.StatusEventArgs(counter, string.Format(CultureInfo.InvariantCulture, "Importing Information For Record {0}...", counter),
						rcount));
					
					//Add the data to the datatable (source file)
					DataRow nr = dt.NewRow();

					// Only the target cabinet's columns are copied, so source columns that the
					// target does not have are ignored.
					foreach(DataColumn col in dt.Columns)
					{
                        // Auto-increment columns are left out because the target generates their
                        // values.
                        if (col.AutoIncrement)
                            continue;

                        #region IDX_ID AND IDX_FILENAME TOO OLD...MANGFILE 5+
                        // A source table without a __dmsid column makes the reader throw here; the
                        // whole cabinet is then reported as not valid and the method returns
                        // without a summary.
                        if (col.ColumnName.ToLowerInvariant() == "__dmsid")
                        {
                            try
                            {
                                diskid = dr[col.ColumnName].ToString();
                            }
                            catch
                            {
                                SOLRIFENStatusEventHandler tempSOLRIFENHandler = StatusChanged;
                                tempSOLRIFENHandler(null, new SOLRIFEN.Shared.StatusEventArgs(counter, string.Format(CultureInfo.InvariantCulture, "Not A Valid Mangfile 5+ Cabinet", 100), 100));
                                dr.Close();
                                return;
                            }
                        } 
                        
                        #endregion

						try
						{
                            // A value that cannot be read or stored is skipped silently, and the
                            // rest of the row is still copied.
                            nr[col.ColumnName] = dr[col.ColumnName];

							//No Data Items for disk
                            if (col.ColumnName.ToLowerInvariant() != "__dmsid")
								newrow.Add(new SOLRIFEN.Shared.DataParameter(col.ColumnName, dr[col.ColumnName]));
						}
						catch
						{
						}
					}

					//Add the row to the datatable (source file)
					dt.Rows.Add(nr);
					
					//Is this the one?
					string tiffpath = Path.Combine(Path.Combine(Path.GetDirectoryName(CoreSingletonManager.CoreGlobals.Paths.CandidateImportFile),
						cabinet.LegacyTag.ToString()), (string) diskid);

					//Create the document
					SOLRIFEN.Shared.IDocument doc = new SOLRIFEN.Core.Document();
                    // The document's ID is the source __dmsid and its file type comes from
                    // __filetype; its page count is read from the image file in the source folder
                    // that has the same name.
                    doc = new Document(diskid, cabinet.ID, false, DateTime.Now, DateTime.Today, CoreSingletonManager.CoreGlobals.Current_User.ID,
					dr["__filetype"].ToString(), FileManager.GetPageCount(tiffpath));

                    #endregion

					doc.Visible		= true;
					// Tag carries the path of the source image file along with the document handed
					// to DocumentManager.
					doc.Tag			= tiffpath;
					doc.DataItems	= newrow;

                    #region Is Restore Operation
					//Is this import a Restore op?
					Collection<SOLRIFEN.Shared.SearchParameter> sparams = new Collection<SOLRIFEN.Shared.SearchParameter>();

					// A document that already has this ID in this cabinet means the record was
					// imported before, so the import updates it instead of adding it again.
					sparams.Add(new SOLRIFEN.Shared.SearchParameter("ID", diskid, SOLRIFEN.Shared.ComparismType.Equal));
					sparams.Add(new SOLRIFEN.Shared.SearchParameter("CabinetID", cabinet.ID, SOLRIFEN.Shared.ComparismType.Equal));

					// When the document exists, dt is written with AddRecord and the image is
					// copied again; dt keeps every row added so far in this loop, not just the
					// current one.
					if(dman.Get(sparams).Count > 0)
					{
						//yes
						//Ammend the data record
						CoreSingletonManager.CoreGlobals.Current_Host.AddRecord(ref dt);

						//Ammend the file if required
                        SaveFile(tiffpath, Path.Combine(cabpath, diskid), false); 

					}
					else
					//no
						dman.Add(ref doc);
                    #endregion

					// Raised only after the document or record was stored without an exception.
					StatusChanged(null, new SOLRIFEN.Shared.StatusEventArgs(counter, string.Format(CultureInfo.InvariantCulture, "Record {0} Imported...", counter),
						rcount));

					iSuccess++;
				}
				catch
				{
					// Any exception for this row, from reading, building the document or storing
					// it, ends up here and counts as one failed record.
					iFailed++;

					StatusChanged(null, new SOLRIFEN.Shared.StatusEventArgs(counter, string.Format(CultureInfo.InvariantCulture, "Unable to Import Record.. {0}",
						counter), rcount));
				}
			}

			// The reader is closed only after the loop has finished; the early return above closes
			// it on its own path.
			dr.Close();

			
			// The summary uses rcount for both the position and the total, so a progress display
			// shows the run as complete.
			StatusChanged(null, new SOLRIFEN.Shared.StatusEventArgs(rcount, string.Format(CultureInfo.InvariantCulture, "{0} Record  Imported, {1} Records Not Imported...",
			iSuccess, iFailed), rcount));
		}

		

        /// <summary>
        /// Copies source to destination and creates the destination folder when it is missing;
        /// every failure is logged, never thrown, so callers cannot see whether the copy worked.
        /// </summary>
        public static void SaveFile(string source, string destination, bool deletesource)
        {
            try
            {
                string destinationfolder = Path.GetDirectoryName(destination);

                // CreateFolder's return value replaces destinationfolder, but File.Copy below
                // still uses the original destination path.
                if (!Directory.Exists(destinationfolder))
                    destinationfolder = SOLRIFEN.Shared.FileSystem.CreateFolder(destinationfolder);

                // File.Copy without overwrite throws when destination already exists; that
                // exception is logged and the source is then kept.
                File.Copy(source, destination);

                // The source is deleted only after a successful copy, and a failed delete is
                // ignored.
                if (deletesource)
                {
                    try
                    {
                        File.Delete(source);
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRIFEN.Shared.FileSystemLogger.WriteLog(MethodInfo.GetCurrentMethod(), ex, DateTime.Now);
            }
            
        }

		/// <summary>
		/// Creates a cabinet if it doesnt exist
		/// Gets the instance of a cabinet if it exist
		/// </summary>
        /// <param name="cabinet">The cabinet to be created or opened</param>
		private void CreateOfGetCabinet(SOLRIFEN.Shared.ICabinet cabinet)
		{
			//Create or Get Cabinet
            if (!(new SOLRIFEN.Core.CabinetManager().Exist(cabinet.Name)))
            {
                // Creation is reported through StatusChanged before the cabinet is added, and
                // through CabinetCreated after it.
                this.StatusChanged(null, new SOLRIFEN.Shared.StatusEventArgs(0, "Creating Cabinet...",0));

                SOLRIFEN.Shared.ICabinet c = cabinet;
                // Adds the cabinet under the name and fields that GetImportCabinets built from the
                // source table.
                new CabinetManager().Add(ref c, false);

                if (CabinetCreated != null)
                    CabinetCreated(new SOLRIFEN.Shared.CabinetManagementEventArgs(false, c));
            }
            else    //Get CabinetID
            {
                // For an existing cabinet, only its ID is taken over by looking the cabinet up by
                // name; the fields of the existing cabinet are not compared with the source.
                Collection<SearchParameter> sp = new Collection<SOLRIFEN.Shared.SearchParameter>();
                sp.Add(new SOLRIFEN.Shared.SearchParameter(new DataColumn("Name"), cabinet.Name, ComparismType.Equal));

                try
                {
                    // When the lookup finds nothing or fails, the error is logged and cabinet.ID
                    // keeps its earlier value, 0 for cabinets from GetImportCabinets.
                    cabinet.ID = new CabinetManager().Get(sp)[0].ID;
                }
                catch (Exception ex)
                {
                    SOLRIFEN.Shared.FileSystemLogger.WriteLog(MethodInfo.GetCurrentMethod(), ex, DateTime.Now);
                }
            }
		}

		/// <summary>
		/// Imports an IDX file
		/// </summary>
		/// <param name="cabinets">The cabinets to be imported</param>
        public void ImportData(Collection<SOLRIFEN.Shared.ICabinet> cabinets)
		{
			// Cabinets are handled one after another; an exception from GetDocuments is not caught
			// here and stops the remaining cabinets.
			foreach(SOLRIFEN.Shared.ICabinet c in cabinets)
			{
				GetDocuments(c);
			}
		}

		/// <summary>
		/// Gets the Documents of a temporaty cabinet into a given cabinet
		/// </summary>
		/// <param name="cabinet">The cabinet whose documents are to be loaded</param>
        private void GetDocuments(SOLRIFEN.Shared.ICabinet cabinet)
        {
            // Same create-or-find step as CreateOfGetCabinet, but it also remembers whether the
            // cabinet already existed, which turns on the duplicate check below.
            CabinetManager cman = new CabinetManager();

            DataTable tempDatatable = new DataTable(cabinet.Name);
            SOLRIFEN.Shared.ICabinet c = cabinet;
            // tempDatatable gets a name and a locale here and is not used again in this method.
            tempDatatable.Locale = CultureInfo.CurrentUICulture;
            //Create or Get Cabinet
            bool blcabexist = false;
            int counter = 0; //Record Counter
            int iSuccess = 0;
            int iFailed = 0;

            // A new cabinet is reported by name through StatusChanged, then added, then announced
            // through CabinetCreated.
            if (!(cman.Exist(c.Name)))
            {
                this.StatusChanged(null, new SOLRIFEN.Shared.StatusEventArgs(0, string.Format("[{0}] - Creating Cabinet...", cabinet.DisplayName), 0));
                cman.Add(ref c, false);

                if (CabinetCreated != null)
                    CabinetCreated(new SOLRIFEN.Shared.CabinetManagementEventArgs(false, c));
            }
            else    //Get CabinetID
            {
                Collection<SearchParameter> sp = new Collection<SOLRIFEN.Shared.SearchParameter>();
                sp.Add(new SOLRIFEN.Shared.SearchParameter(new DataColumn("Name"), c.Name, ComparismType.Equal));

                try
                {
                    // blcabexist becomes true only when the existing cabinet's ID was found; that
                    // is what turns on the check for records already imported.
                    c.ID = cman.Get(sp)[0].ID;
                    blcabexist = true;
                }
                catch (Exception ex)
                {
                    SOLRIFEN.Shared.FileSystemLogger.WriteLog(MethodInfo.GetCurrentMethod(), ex, DateTime.Now);
                }
            }

            // Stops without messages when the cabinet has no valid ID, for example when it was
            // neither created nor found.
            if (c.ID <= 0)
                return;

            IDataReader dr = null;

            if (this.StatusChanged != null)
                this.StatusChanged(null, new SOLRIFEN.Shared.StatusEventArgs(0, string.Format("[{0}] - Fetching Records For Import...", cabinet.DisplayName), 0));
            // The reader is opened twice: the first pass only counts rows so that every progress
            // message can show the total.
            CoreSingletonManager.CoreGlobals.Current_Import_Host.GetRecords(ref dr, cabinet.LegacyTag.ToString());

            int icountall = 0;
            while (dr.Read())
            {
                // After this loop icountall holds the number of source rows, for example 250, and
                // the messages read "record n of 250".
                icountall++;
            }
            dr.Close();

            // A new reader is needed because the counting pass has already consumed and closed the
            // first one.
            CoreSingletonManager.CoreGlobals.Current_Import_Host.GetRecords(ref dr, cabinet.LegacyTag.ToString());

            DocumentManager dman = new DocumentManager();

            //Go throught each Record in the temporaty cabinet
            while (dr.Read())
            {
                // The cancel flag is checked once per record; the record that is running finishes,
                // and the summary is still raised for what was done.
                if (CancelImport)
                    break;

                counter++;

                if (this.StatusChanged != null)
                    this.StatusChanged(null, new SOLRIFEN.Shared.StatusEventArgs(counter, string.Format(CultureInfo.InvariantCulture, "[{1}] - Importing Information For Record {0}...", counter, cabinet.DisplayName),
                        icountall));

                Collection<SOLRIFEN.Shared.DataParameter> newrow = new Collection<SOLRIFEN.Shared.DataParameter>();
                string strdisk = "";

                // A database NULL arrives as DBNull, which passes this check and turns into an
                // empty disk reference.
                if (dr["disk"] != null)
                {
                    strdisk = dr["disk"].ToString();

                    Collection<SearchParameter> spa = new Collection<SOLRIFEN.Shared.SearchParameter>();
                    // The source disk value is looked up in the cabinet's "__disk" field, which is
                    // the renamed "disk" column.
                    spa.Add(new SOLRIFEN.Shared.SearchParameter(new DataColumn("__disk"), strdisk, ComparismType.Equal));

                    if (blcabexist == true)
                    {
                        // When the cabinet existed before, a record whose disk reference is
                        // already present is skipped and counted neither as success nor as
                        // failure, so running the import again adds no duplicates.
                        if (new CabinetDynamicManager().Get(c.Name, spa).Rows.Count > 0)
                            continue;
                    }

                    //Each record is stored with a placeholder image
                    string placeholder = Path.Combine(CoreSingletonManager.CoreGlobals.Paths.PlaceholderPath, "____lgc_placeholder.jpg");
                    // Holds the name of the source column to read for the current field, because
                    // "__disk" in the cabinet is "disk" in the source.
                    string firstdatafield = "";

                    // copy each record into the Data fields of this document
                    foreach (SOLRIFEN.Core.Field f in c.Fields)
                    {
                        if (f.Name == "__disk")
                            firstdatafield = "disk";
                        else
                            firstdatafield = f.Name;

                        // Auto-increment fields are left out, since the target generates their
                        // values.
                        if (f.IsAutoIncrement)
                            continue;

                        // Reading dr by a field name that the source table lacks throws, and no
                        // exception is caught in this method, so such an error ends the whole
                        // cabinet's import.
                        newrow.Add(new SOLRIFEN.Shared.DataParameter(new DataColumn(f.Name), dr[firstdatafield]));
                    }

                    SOLRIFEN.Shared.IDocument doc = new SOLRIFEN.Core.Document();
                    // The document gets the placeholder's extension and a page count of 1; its
                    // empty ID is expected to be assigned when DocumentManager adds it.
                    doc = new Document("", c.ID, false, DateTime.Now, DateTime.Today, CoreSingletonManager.CoreGlobals.Current_User.ID,
                        Path.GetExtension(placeholder), 1);

                    doc.Visible = true;
                    doc.Tag = placeholder;
                    doc.DataItems = newrow;
                    // doc is passed by reference, so the doc.ID read for the map below is the
                    // value after adding.
                    dman.Add(ref doc);

                    this.StatusChanged(null, new SOLRIFEN.Shared.StatusEventArgs(counter, string.Format(CultureInfo.InvariantCulture, "Record {0} Imported...", counter),
                        icountall));

                    iSuccess++;

                    //Map the new document to its original disk reference
                    DocumentMapManager mapman = new DocumentMapManager();
                    // The map keeps the new document ID together with the disk reference, the
                    // cabinet name and the source folder, which leads back to the record's
                    // original files.
                    mapman.Add(new DocumentMap(doc.ID, strdisk, c.Name, Path.GetDirectoryName(CoreSingletonManager.CoreGlobals.Paths.CandidateImportFile)));

                    hasErrors = false;
                }
                else
                {
                    // Counted as a failure only when the disk value itself is null.
                    iFailed++;

                    this.StatusChanged(null, new SOLRIFEN.Shared.StatusEventArgs(counter, string.Format(CultureInfo.InvariantCulture, "Unable to Import Record.. {0}",
                        counter), icountall));
                }
            }

            dr.Close();

            // The summary gives icountall as both the position and the total.
            this.StatusChanged(null, new SOLRIFEN.Shared.StatusEventArgs(icountall, string.Format(CultureInfo.InvariantCulture, "{0} Record  Imported, {1} Records Not Imported...",
                iSuccess, iFailed), icountall));
        }

        /// <summary>
        /// Counts the records of a cabinet at the import source
        /// </summary>
        /// <param name="cabinetname">The name of the cabinet</param>
        /// <returns>The number of records</returns>
        private static int GetRecordCount(string cabinetname)
        {
            IDataReader dr = null;
            CoreSingletonManager.CoreGlobals.Current_Import_Host.GetRecords(ref dr, cabinetname);

            int count = 0;
            while (dr.Read())
            {
                count++;
            }

            dr.Close();

            return count;
        }

        /// <summary>
        /// Creates a cabinet if it doesnt exist, or gets its ID if it exist
        /// </summary>
        /// <param name="cabinet">The cabinet to be created or opened</param>
        /// <returns>The cabinet</returns>
        private SOLRIFEN.Shared.ICabinet GetCabinet(SOLRIFEN.Shared.ICabinet cabinet)
        {
            // Same create-or-find steps as CreateOfGetCabinet, except that the cabinet is also
            // returned, with its ID set when it was found or created.
            CabinetManager cman = new CabinetManager();
            SOLRIFEN.Shared.ICabinet c = cabinet;

            if (!(cman.Exist(c.Name)))
            {
                this.StatusChanged(null, new SOLRIFEN.Shared.StatusEventArgs(0, "Creating Cabinet...", 0));
                cman.Add(ref c, false);

                if (CabinetCreated != null)
                    CabinetCreated(new SOLRIFEN.Shared.CabinetManagementEventArgs(false, c));
            }
            else    //Get CabinetID
            {
                Collection<SearchParameter> sp = new Collection<SOLRIFEN.Shared.SearchParameter>();
                sp.Add(new SOLRIFEN.Shared.SearchParameter(new DataColumn("Name"), c.Name, ComparismType.Equal));

                try
                {
                    // On a failed lookup the error is logged and c comes back with the ID it
                    // already had.
                    c.ID = cman.Get(sp)[0].ID;
                }
                catch (Exception ex)
                {
                    SOLRIFEN.Shared.FileSystemLogger.WriteLog(MethodInfo.GetCurrentMethod(), ex, DateTime.Now);
                }
            }

            return c;
        }

		/// <summary>
		/// Gets the Documents of a temporaty cabinet into a given cabinet, with their images and attachments
		/// </summary>
		/// <param name="cabinet">The cabinet whose documents are to be loaded</param>
        public void GetDocumentsX(SOLRIFEN.Shared.ICabinet cabinet)
        {

            // Imports a cabinet like GetDocuments, but builds each document from the record's real
            // files: numbered page images are merged into one TIFF, or stored binary files from
            // BIN.LIB are attached.
            CabinetManager cman = new CabinetManager();

            DataTable tempDatatable = new DataTable(cabinet.Name);
            SOLRIFEN.Shared.ICabinet c = cabinet;
            tempDatatable.Locale = CultureInfo.CurrentUICulture;
            //Create or Get Cabinet
            bool blcabexist = false;
            int iSuccess = 0;
            int iFailed = 0;
            // A cabinet that did not exist is created; for one that exists, blcabexist is set once
            // its ID has been found, which turns on skipping of records already imported.
            if (!(cman.Exist(c.Name)))
            {
                this.StatusChanged(null, new SOLRIFEN.Shared.StatusEventArgs(0, string.Format("[{0}] - Creating Cabinet...", cabinet.DisplayName), 0));
                cman.Add(ref c, false);

                if (CabinetCreated != null)
                    CabinetCreated(new SOLRIFEN.Shared.CabinetManagementEventArgs(false, c));
            }
            else    //Get CabinetID
            {
                Collection<SearchParameter> sp = new Collection<SOLRIFEN.Shared.SearchParameter>();
                sp.Add(new SOLRIFEN.Shared.SearchParameter(new DataColumn("Name"), c.Name, ComparismType.Equal));

                try
                {
                    c.ID = cman.Get(sp)[0].ID;
                    blcabexist = true;
                }
                catch(Exception ex)
                {
                    SOLRIFEN.Shared.FileSystemLogger.WriteLog(MethodInfo.GetCurrentMethod(), ex, DateTime.Now);
                }
            }

            // Without a valid cabinet ID nothing is read and no summary is raised.
            if (c.ID <= 0)
                return;

            IDataReader dr = null;

            if (this.StatusChanged != null)
                this.StatusChanged(null, new SOLRIFEN.Shared.StatusEventArgs(0, string.Format("[{0}] - Fetching Records For Import...", cabinet.DisplayName), 0));
            CoreSingletonManager.CoreGlobals.Current_Import_Host.GetRecords(ref dr, cabinet.Name);

            
            // A first pass over the records counts them so the progress messages can show the
            // total.
            int icountall = 0;
            while (dr.Read())
            {
                icountall++;
            }
            dr.Close();

            // The second reader does the actual import after the counting reader has been closed.
            CoreSingletonManager.CoreGlobals.Current_Import_Host.GetRecords(ref dr, cabinet.Name);
            
                DocumentManager dman = new DocumentManager();

                int counter = 0; //Record Counter
                int imageCount = 0;

                //Go throught each Record in the temporaty cabinet
                while (dr.Read())
                {
                    // Each record has its own try, so an exception is logged and the loop moves
                    // on; such a record is counted neither as success nor as failure.
                    try
                    {
                        if (CancelImport)
                            break;

                        // Reset for every record; it stays 1 unless the record's images are merged
                        // below.
                        imageCount = 1; 
                        counter++;
                        // No record starts with the image path of one before it.
                        CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath = "";

                        // Once iFailed has passed UCOUNTER, the import stops, hasErrors is set and
                        // the summary is raised with the counts so far.
                        if (iFailed > UCOUNTER)
                        {
                            if (this.StatusChanged != null)
                                this.StatusChanged(null, new SOLRIFEN.Shared.StatusEventArgs(-1, string.Format(CultureInfo.InvariantCulture, "Aborting Import Process", -1), -1));

                            hasErrors = true;
                            break;
                        }
                        
                        if (this.StatusChanged != null)
                            this.StatusChanged(null, new SOLRIFEN.Shared.StatusEventArgs(counter, string.Format(CultureInfo.InvariantCulture, "[{1}] - Importing Information For Record {0}...", counter, cabinet.DisplayName),
                                icountall));

                        Collection<SOLRIFEN.Shared.DataParameter> newrow = new Collection<SOLRIFEN.Shared.DataParameter>();
                        string strdisk = "";

                        // bPDF marks a record whose files may come from the binary host, bCheckSSB
                        // marks such a record when no binary host was loaded, and bSinglePdf marks
                        // a "p" record with image counter 0.
                        bool bPDF = false;
                        bool bCheckSSB = false;
                        bool bSinglePdf = false;

                        if (dr["disk"] != null)
                        {
                            strdisk = dr["disk"].ToString();

                            Collection<SearchParameter> spa = new Collection<SOLRIFEN.Shared.SearchParameter>();
                            spa.Add(new SOLRIFEN.Shared.SearchParameter(new DataColumn("__disk"), strdisk, ComparismType.Equal));

                            if (blcabexist == true)
                            {
                                // Records whose disk reference already exists in a cabinet that
                                // existed before are skipped without counting.
                                if (new CabinetDynamicManager().Get(c.Name, spa).Rows.Count > 0)
                                    continue;
                            }

                            // The disk reference is cut into fixed parts: for "ABCD12WXYZ05",
                            // disk1 is "ABCD", disk2 "12", disk3 "WXYZ" and disk4 "05"; a
                            // reference shorter than 12 characters throws here and the record is
                            // only logged.
                            string disk1 = strdisk.Substring(0, 4);
                            string disk2 = strdisk.Substring(4, 2);
                            string disk3 = strdisk.Substring(6, 4);

                            // A reference of 13 or more characters gives a three-character disk4,
                            // which can end in a letter such as "x", "m" or "p".
                            string disk4 = strdisk.Length < 13 ? strdisk.Substring(10, 2) : strdisk.Substring(10, 3);
                            // When no binary host was loaded, an x, m or p record cannot get files
                            // from BIN.LIB, so it is handled through the image path search below.
                            bCheckSSB = CoreSingletonManager.CoreGlobals.Current_Binary_Host == null && (disk4.ToLowerInvariant().EndsWith("x") || disk4.ToLowerInvariant().EndsWith("m") || disk4.ToLowerInvariant().EndsWith("p"));
                            bPDF = (disk4.ToLowerInvariant().EndsWith("x") || disk4.ToLowerInvariant().EndsWith("m")) || disk4.ToLowerInvariant().EndsWith("p");

                            int imgcounter;
                            // A disk4 that parses as a decimal number is read again as
                            // hexadecimal, so "05" gives 5 and "10" gives 16; otherwise only its
                            // first two characters are handed to Converter.ToDecimal.
                            if (int.TryParse(disk4, out imgcounter))
                                imgcounter = int.Parse(disk4, NumberStyles.HexNumber);
                            else
                                imgcounter = Converter.ToDecimal(disk4.Substring(0,2));

                            // A "p" record with counter 0 is treated as one PDF file found on
                            // disk, not as stored binary files.
                            bSinglePdf = disk4.ToLowerInvariant().EndsWith("p") && imgcounter == 0;

                            // Collects the paths of the page images that exist, in page order, for
                            // merging.
                            Collection<string> colstring = new Collection<string>();

                            //First Merge Tiffs
                            if (!bPDF || bCheckSSB || bSinglePdf)
                            {
                                // Images are searched for records that are not x, m or p, and for
                                // x, m and p records that have no binary host or are single PDFs.
                                imageCount = imgcounter;

                                if (this.StatusChanged != null)
                                    this.StatusChanged(null, new SOLRIFEN.Shared.StatusEventArgs(counter, string.Format(CultureInfo.InvariantCulture, "Merging {1} Images For Record {0}...", counter, imageCount),
                                        icountall));

                                // The loop runs from 0 up to and including imgcounter, so a
                                // counter of 5 checks six pages, with suffixes "00" to "05".
                                for (int i = 0; i <= imgcounter; i++)
                                {

                                    // The page suffix is the page number in uppercase hexadecimal,
                                    // padded to two characters: page 10 gives "0A".
                                    string imgc = i.ToString("X");
                                    if (imgc.Length < 2)
                                        imgc = "0" + imgc;

                                    // l1 is the cabinet Tag, which is the source folder ending in
                                    // a backslash, then disk2 and the cabinet name as a folder,
                                    // then disk3 and the page suffix as the file name.
                                    string l1 = string.Format(CultureInfo.InvariantCulture, @"{0}{1}{2}\{3}{4}", cabinet.Tag, disk2, cabinet.Name, disk3, imgc);

                                    // l2 puts the same folder and file names under LegacyTag plus
                                    // the cabinet name; a null LegacyTag leaves just the cabinet
                                    // name, a relative path.
                                    string t = Path.Combine(cabinet.LegacyTag == null ? "" : cabinet.LegacyTag.ToString(), cabinet.Name);
                                    string l2 = string.Format(CultureInfo.InvariantCulture, @"{0}\{1}{2}\{3}{4}", t, disk2, cabinet.Name, disk3, imgc);
                                    // l3 looks under a "Disk_" folder named after disk1 inside the
                                    // source folder, then a folder for the cabinet name, then the
                                    // same folder and file names.
                                    string l3 = string.Format(CultureInfo.InvariantCulture, @"{5}Disk_{0}\{2}\{1}{2}\{3}{4}", disk1, disk2, cabinet.Name, disk3, imgc, cabinet.Tag);

                                    if ((strdisk == "000106003000" || strdisk == "0001030000172" || strdisk == "00010200AE01" || strdisk == "000103000901" || strdisk == "00010200A103")
                                        && Directory.Exists(@"C:\Users\alex\Desktop"))
                                    {
                                        using (System.IO.FileStream errorFile = new FileStream(@"C:\Users\alex\Desktop\BPH.txt", FileMode.Append, FileAccess.Write, FileShare.Delete))
                                        {
                                            using (StreamWriter file = new StreamWriter(errorFile))
                                            {
                                                file.WriteLine(string.Format("[{3}{4}]\r\n{0}\r\n{1}\r\n{2}", l1, l2, l3, disk3, imgc));
                                            }
                                        }
                                    }
                                    
                                    // The candidates are tested in order, so when several exist
                                    // the last one found wins: l3 over l2 over l1.
                                    if (File.Exists(l1))
                                        CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath = l1;
                                    
                                    // When none of the three exists, CandidateTiffImagePath keeps
                                    // the path of an earlier page of this record.
                                    if (File.Exists(l2))
                                        CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath = l2;
                                    
                                    if (File.Exists(l3))
                                        CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath = l3;


                                    // Pages are collected for merging only for plain image
                                    // records; no-binary-host and single-PDF records just keep the
                                    // last path found. A missing page is skipped.
                                    if (!bCheckSSB && !bSinglePdf)
                                    {
                                        if (File.Exists(l1) || File.Exists(l2) || File.Exists(l3))
                                            colstring.Add(CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath);
                                    }
                                }

                                // The merged file's path replaces the shared candidate path and
                                // becomes the document's main file.
                                if (!bCheckSSB && colstring.Count > 0)
                                    CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath = new SOLRIFEN.Imaging.TiffManager().MergeFilesEx(colstring);
                            }
                        }

                        // The record goes on when an image path is set or when it is an x, m or p
                        // record; only a plain image record without any path counts as failed
                        // below.
                        if (!(string.IsNullOrEmpty(CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath) && !bPDF))
                        {
                            string firstdatafield = "";
                            string thirdほfirstdatafield = "";

                            // copy each record into the Data fields of this document
                            int haha = 0;
                            foreach (SOLRIFEN.Core.Field f in cabinet.Fields)
                            {
                                if (f.Name == "__disk")
                                    firstdatafield = "disk";
                                else
                                    firstdatafield = f.Name;

                                if (haha == 0)
                                    thirdほfirstdatafield = firstdatafield;
                                

                                if (f.IsAutoIncrement)
                                    continue;

                                // The cabinet field is filled from the source column with the
                                // matching name, with "__disk" read from "disk".
                                newrow.Add(new SOLRIFEN.Shared.DataParameter(new DataColumn(f.Name), dr[firstdatafield]));
                                haha++;
                            }

                            //COllect Attachments
                            Collection<AttachmentFileHelper> attachments = new Collection<AttachmentFileHelper>();

                            // For a single PDF the found file is copied to a temporary ".PDF"
                            // file, which becomes the only attachment, so the original file is not
                            // touched by the cleanup below.
                            if (bSinglePdf)
                            {
                                string temptiff = FileSystem.GetTempFilename() + ".PDF";

                                File.Copy(CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath, temptiff, true);

                                CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath = temptiff;
                                // The name of the first copied column is passed in the same
                                // position that GetAttachments fills with the stored file's name.
                                AttachmentFileHelper amain = new AttachmentFileHelper(CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath, thirdほfirstdatafield,
                                    Path.GetExtension(CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath));
                                attachments.Add(amain);
                            }
                            else
                                attachments = GetAttachments(strdisk);


                            // Remembered here so the main file can be deleted after the document
                            // has been stored, once the shared path has been cleared.
                            var defaulttif = CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath;

                            string mainrecord = "";

                            // A main page image is used only for plain records; no-binary-host and
                            // single-PDF records get an empty main record.
                            if (!bCheckSSB && !bSinglePdf)
                                mainrecord = CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath;

                            if (attachments == null)
                                attachments = new Collection<AttachmentFileHelper>();


                            if (mainrecord == null)
                                mainrecord = "";
                            //create document and upload images

                            SOLRIFEN.Shared.IDocument doc = new SOLRIFEN.Core.Document();
                            // Four cases follow: a main image only; a main image with attachments;
                            // attachments only; or neither, which counts as a failure.
                            if (mainrecord != "" && attachments.Count <= 0)
                            {
                                doc = new Document("", cabinet.ID, false, DateTime.Now, DateTime.Today, CoreSingletonManager.CoreGlobals.Current_User.ID,
                                     Path.GetExtension(mainrecord), SOLRIFEN.Imaging.FileManager.GetPageCount(mainrecord));

                                doc.Visible = true;
                                doc.Tag = mainrecord;
                            }
                            else if (mainrecord != "" && attachments.Count > 0)
                            {
                                doc = new Document("", cabinet.ID, false, DateTime.Now, DateTime.Today, CoreSingletonManager.CoreGlobals.Current_User.ID,
                                    Path.GetExtension(mainrecord), SOLRIFEN.Imaging.FileManager.GetPageCount(mainrecord));

                                doc.Visible = true;
                                doc.Tag = mainrecord;
                                doc.Attachments = new Collection<SOLRIFEN.Shared.IAttachment>();

                                foreach (var attachment in attachments)
                                {
                                    var a = new SOLRIFEN.Core.Attachment("", attachment.DisplayName, "", DateTime.Today, CoreSingletonManager.CoreGlobals.Current_User.ID,
                                     attachment.Type, 1);
                                    a.Tag = attachment.Filename;
                                    doc.Attachments.Add(a);
                                }
                            }
                            else if (mainrecord == "" && attachments.Count > 0)
                            {
                                // With attachments only, the main type is ".MMM" and all
                                // attachments are listed, unless there is exactly one attachment
                                // of a compatible type, which then becomes the main file itself
                                // without an attachment list.
                                string mymaintype = ".MMM";

                                bool bsetsinglerec = true;

                                if (SOLRIFENFileType.IsCompatibleType(attachments[0].Type) == true && attachments.Count == 1 )
                                {
                                    mymaintype = attachments[0].Type;
                                    bsetsinglerec = false;
                                }

                                doc = new Document("", cabinet.ID, false, DateTime.Now, DateTime.Today, CoreSingletonManager.CoreGlobals.Current_User.ID,
                                     mymaintype, 1);

                                doc.Visible = true;
                                // The first attachment's file is the document's main file in both
                                // sub-cases.
                                doc.Tag = attachments[0].Filename;
                                doc.Attachments = new Collection<SOLRIFEN.Shared.IAttachment>();

                                if (bsetsinglerec)
                                {
                                    for (int attc = 0; attc < attachments.Count; attc++)
                                    {
                                        var a = new SOLRIFEN.Core.Attachment("", attachments[attc].DisplayName, "", DateTime.Today, CoreSingletonManager.CoreGlobals.Current_User.ID,
                                         attachments[attc].Type, 1);

                                        a.Tag = attachments[attc].Filename;
                                        doc.Attachments.Add(a);
                                    }
                                }
                            }
                            else if (mainrecord == "" && attachments.Count <= 0)
                            {
                                // A record with no main image and no attachments counts as failed
                                // and raises no message.
                                iFailed++;
                                continue;
                            }

                            doc.DataItems = newrow;
                            // doc is passed by reference so that DocumentManager can replace it
                            // with the stored document.
                            dman.Add(ref doc);

                            this.StatusChanged(null, new SOLRIFEN.Shared.StatusEventArgs(counter, string.Format(CultureInfo.InvariantCulture, "Record {0} Imported...", counter),
                                icountall));

                            iSuccess++;

                            //delete main file and any attachment
                            try
                            {
                                // Clearing the shared path keeps the next record from starting
                                // with this record's image.
                                CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath = "";
                                mainrecord = "";

                                foreach (var item in attachments)
                                {
                                    // The files written for the attachments are removed after
                                    // storing; a file that cannot be deleted is left in place.
                                    if (File.Exists(item.Filename))
                                    {
                                        try
                                        {
                                            File.Delete(item.Filename);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }

                                attachments.Clear();
                                
                                // The main file captured before the document was stored is removed
                                // as well; any error in this cleanup is ignored.
                                if (File.Exists(defaulttif))
                                    File.Delete(defaulttif);
                            }
                            catch
                            { 
                            }

                            // A stored record resets hasErrors, so only an abort with nothing
                            // stored afterwards leaves it true.
                            hasErrors = false;
                        }
                        else
                        {
                            // Reached when no image path is set for a record that is not x, m or
                            // p.
                            iFailed++;

                            this.StatusChanged(null, new SOLRIFEN.Shared.StatusEventArgs(counter, string.Format(CultureInfo.InvariantCulture, "Unable to Import Record.. {0}",
                                counter), icountall));
                        }
                    }
                    catch (Exception ex)
                    {
                        SOLRIFEN.Shared.FileSystemLogger.WriteLog(MethodInfo.GetCurrentMethod(), ex, DateTime.Now);
                    }
                }

                // The reader is closed after the loop, also after a cancel or an abort, and before
                // the summary is raised.
                dr.Close();

            this.StatusChanged(null, new SOLRIFEN.Shared.StatusEventArgs(icountall, string.Format(CultureInfo.InvariantCulture, "{0} Record  Imported, {1} Records Not Imported...",
                iSuccess, iFailed), icountall));

        }


        private Collection<AttachmentFileHelper> GetAttachments(string DiskID)
        {
            // A null reference gives an empty list; the last character of the reference decides
            // whether stored files are looked up.
            if (DiskID == null)
                return new Collection<AttachmentFileHelper>();

            // Only references ending in m, p or x in any letter case have stored files; for
            // "ABCD12WXYZ05m" the lookup runs, for "ABCD12WXYZ05" it does not.
            string myid = DiskID.Substring(DiskID.Length - 1, 1).ToLowerInvariant();

            if (myid == "m" || myid == "p" || myid == "x")
            {
                string mylocaleql = "";

                Collection<SOLRIFEN.Shared.BinaryFile> colbinaryfiles = new Collection<BinaryFile>();

                // Single quotes in the reference are doubled so the value stays inside the SQL
                // string literal.
                mylocaleql = string.Format(CultureInfo.InvariantCulture, "SELECT * FROM BINSTOR WHERE DISKREF = '{0}'", DiskID.Replace("'", "''"));

                IDataReader myrec = null;

                // When the query fails, including when no binary host was loaded, the error is
                // logged and myrec stays null, so an empty list is returned.
                try
                {
                    CoreSingletonManager.CoreGlobals.Current_Binary_Host.ExecuteCommand(mylocaleql, ref myrec);
                }
                catch (Exception ex)
                {
                    SOLRIFEN.Shared.FileSystemLogger.WriteLog(MethodInfo.GetCurrentMethod(), ex, DateTime.Now);
                }

                if (myrec != null)
                {
                    while (myrec.Read())
                    {
                        // Each stored row gives a file name, its bytes and its type; a NULL in Bin
                        // would make this cast throw out of the method.
                        BinaryFile mybin = new BinaryFile(Convert.ToString(myrec["Filename"], CultureInfo.InvariantCulture), 0, (byte[])myrec["Bin"], Convert.ToString(myrec["Filetype"], CultureInfo.InvariantCulture));
                        colbinaryfiles.Add(mybin);
                    }
                    myrec.Close();
                }

                Collection<AttachmentFileHelper> tttt = new Collection<AttachmentFileHelper>();


                foreach (var item in colbinaryfiles)
                {
                    // Every stored file is written to a new temporary file whose extension is the
                    // stored type, which is why the attachment type below is read back from that
                    // path.
                    string pathee = FileSystem.GetTempFilename() + "." + item.Type;

                    using (FileStream fs = new FileStream(pathee, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                    {
 
                            var data = item.Data;

                            using (var m = new MemoryStream(data))
                            {
                                // ReadWriteStream closes both streams itself; the using blocks
                                // only dispose streams that are already closed.
                                ReadWriteStream(m, fs);
                            }
                    }
                    // The temporary path, the stored file name and the extension are kept
                    // together; GetDocumentsX later deletes the temporary files.
                    tttt.Add(new AttachmentFileHelper(pathee, item.Filename, Path.GetExtension(pathee)));
                }

                return tttt;
            }

            return new Collection<AttachmentFileHelper>();
        }

        #region Read/Write Streams
        /// <summary>
        /// Copies readStream into writeStream in chunks until a read returns 0, then closes both
        /// streams, so callers must not use either stream afterwards.
        /// </summary>
        private void ReadWriteStream(Stream readStream, Stream writeStream)
        {
            // A 256-byte buffer is used; a 1000-byte source is copied in four reads of 256, 256,
            // 256 and 232 bytes, and a fifth read returns 0.
            int Length = 256;
            
            Byte[] buffer = new Byte[Length];

            // Read bytes from the input stream.
            int bytesRead = readStream.Read(buffer, 0, Length);
            // An empty source gives 0 on the first read, so nothing is written and both streams
            // are still closed.
            while (bytesRead > 0)
            {
                // Write the bytes to the output stream.

                writeStream.Write(buffer, 0, bytesRead);

                bytesRead = readStream.Read(buffer, 0, Length);
            }

            readStream.Close();
            writeStream.Close();
        }
        #endregion

		/// <summary>
		/// This method provides a meaningful analysis of the import
		/// </summary>
		public void AnalyseImport(Collection<SOLRIFEN.Shared.ICabinet> cabinets)
		{
		}

		/// <summary>
		/// Gets or sets if there were any errors in an import operation
		/// </summary>
		public bool HasErrors
		{
			// True only after GetDocumentsX aborted for too many failures with no record stored
			// afterwards.
			get{return this.hasErrors;}
			set{this.hasErrors = value;}
		}

		/// <summary>
		/// Gets or sets if the current import process has been aborted
		/// </summary>
		public bool CancelImport
		{
			// Checked before each record by GetDocuments and GetDocumentsX; ProcessImport does not
			// read it.
			get{return this.cancelImport;}
			set{this.cancelImport = value;}
		}


        /// <summary>
        /// Gets or Sets the UISideFunctions...Mapped
        /// </summary>
        public SOLRIFEN.Shared.DMSUIFunctionalities UISideFunctions
        {
            // Only stored here; the import methods in this class do not read it.
            get{return this.mParent;}
            set{this.mParent = value;}
        }
        #endregion
    }
}
