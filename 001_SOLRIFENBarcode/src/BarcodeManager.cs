/*
 * Reads barcodes from an image file with the Softek reader and files the image as a document in
 * the active job's cabinet, with each field's value taken from a barcode whose rectangle surrounds
 * that field's assigned rectangle. On integration a background worker resolves the managers and
 * checks the system tables, and its completion handler adds a toolbar drop-down listing the jobs.
 * Clicking a job loads it with its assignments, makes it ActiveJob and opens a scan workspace
 * whose ImageAcquired event reads the new image and routes it by the job's source. FilePath,
 * Barcodes, ReceivedFiles, _received_counter and ActiveJob are shared across these calls.
 * UISideFunctions must be set before integration, and a job must be active before any saving.
 */
#region References

#region SOLRIFEN
using SOLRIFEN.Shared;
using SOLRIFEN.Shared.Security;
using SOLRIFEN.Core;
using SOLRIFEN.Components;
using SOLRIFEN.Components.Toolkit;
using SOLRIFEN.Imaging;
using SOLRIFEN.Barcode.Properties;
#endregion

#region Native
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

#endregion

#region 3rd Party
using Atalasoft.Imaging;
using Atalasoft.Imaging.ImageProcessing;

using SoftekBarcodeLib2;
#endregion

#endregion

namespace SOLRIFEN.Barcode
{ 
    /// <summary>
    /// One instance holds at most one active job at a time, and that job drives every save.
    /// </summary>
    public class BarcodeManager : IPlugin, IDMSUIFunctions, IIntegrateMDIWithoutRibbon, IIntegrateMDIWithRibbon, IRequierMainController
    { 
        #region Variables

        #region MDI
        /// <summary>
        /// Host window, set only by the ribbon Integrate overload through a cast to Form.
        /// </summary>
        private Form MDI;
        #endregion

        #region Main Controller
        /// <summary>
        /// Injected through MainController. While it is null, clicking a job activates the job but
        /// opens no workspace.
        /// </summary>
        private IMainController _main_controller;
        #endregion

        #region UI
        /// <summary>
        /// Set through UISideFunctions, whose setter also hands the same value to JobManager.
        /// </summary>
        private DMSUIFunctionalities _ui_side;
        #endregion
             
        #region Managers
        /// <summary>
        /// Resolved by InitializeManagers from UISideFunctions.Managers, keyed by the interface's
        /// full type name. CreateToolItems reads its toolbar display style.
        /// </summary>
        private ISettingManager _setting_manager;
        private IStateManager _state_manager;
        #endregion
        #endregion

        #region Properties

        #region Managers

        private ISettingManager SettingManager
        {
            get { return _setting_manager; }
            set { _setting_manager = value; }
        }

        private IStateManager StateManager
        {
            get { return _state_manager; }
            set { _state_manager = value; }
        }
        /// <summary>
        /// Image paths collected for the current batch. SaveFiles always empties it, so each save
        /// starts a new batch.
        /// </summary>
        private List<string>_receivedFiles;
        private List<string> ReceivedFiles
        {
            get { return _receivedFiles; }
            set { _receivedFiles = value; }
        }
        /// <summary>
        /// True only after CheckTables finds the plugin's tables. The toolbar button is added only
        /// when it is true.
        /// </summary>
        private bool _system_setup = false;
        public bool SystemSetup
        {
            get { return _system_setup; }
            private set { _system_setup = value; }
        }
        /// <summary>
        /// Results of the latest read that found barcodes. GetValue and the scan batch counting
        /// both read this list.
        /// </summary>
        private List<Barcode> _barcodes;
        public List<Barcode> Barcodes
        {
            get { return _barcodes; }
            set { _barcodes = value; }
        }
        #endregion
        #endregion


        #region Var
        private bool _receive_flag = false;
        /// <summary>
        /// Counts barcode-bearing pages in the BatchFirst and BatchLast scan modes, and is reset to
        /// 0 after each save.
        /// </summary>
        private int _received_counter = 0;
        #endregion
        #region Ctor
        /// <summary>
        /// Initialize creates the collections and the job manager. The reader is built later,
        /// either by the path constructor or on first read.
        /// </summary>
        public BarcodeManager()
        {
            Initialize();
        }

        /// <summary>
        /// Builds the reader right away but reads nothing. A later ReadBarcodes call uses the
        /// stored path.
        /// </summary>
        public BarcodeManager(string filepath):this()
        { 
            FilePath = filepath;
            SetupReader();
        }

        /// <summary>
        /// Stores the path first, so that later saves use the same file through
        /// CreateDocumentTemplate.
        /// </summary>
        public List<Barcode> ReadBarcodes(string filepath)
        {
            FilePath = filepath;
            return ReadBarcodes();
        }

        /// <summary>
        /// A null, empty or missing path returns an empty list and leaves Barcodes as it is. The
        /// reader is created on first use. Softek reports its results through 1-based indexes, and
        /// each index yields a string, a type, a rectangle and a direction that make one Barcode.
        /// </summary>
        public List<Barcode> ReadBarcodes()
        {
            if (string.IsNullOrEmpty(FilePath))
                return new List<Barcode>();

            if (!File.Exists(FilePath))
                return new List<Barcode>();

            if (Reader == null)
                SetupReader();

            // ScanBarCode returns the number of barcodes found. Zero or less takes the else branch
            // and returns an empty list.
            int total_detected = Reader.ScanBarCode(FilePath);
            if (total_detected > 0)
            {
                List<Barcode> barcodes = new List<Barcode>();
                // The loop runs from 1 up to the count inclusive. For example, 3 detections are
                // read at indexes 1, 2 and 3.
                for (int index = 1; index <= total_detected; index++)
                {
                    Barcode barcode = new Barcode(Reader.GetBarString(index), Reader.GetBarStringType(index), Reader.GetBarStringRect(index), Reader.GetBarStringDirection(index));
                    barcodes.Add(barcode);
                }

                // Barcodes is replaced only on this path, where at least one barcode was found.
                Barcodes = barcodes;
                return barcodes;
            }
            else
                return new List<Barcode>();
            
        }
        #endregion
        #region Helpers
        private void Initialize()
        {
            // Creates every collection here, so the rest of the class can use them without null
            // checks.
            RunningJobs = new Hashtable();
            Barcodes = new List<Barcode>();
            ReceivedFiles = new List<string>();
            JobManager = new BarcodeJobManager();

        }

        /// <summary>
        /// UISideFunctions must already be set. An entry that is missing or of the wrong type
        /// leaves the manager null through the as casts.
        /// </summary>
        private void InitializeManagers()
        {
            StateManager = UISideFunctions.Managers[typeof(IStateManager).ToString()] as IStateManager;
            SettingManager = UISideFunctions.Managers[typeof (ISettingManager).ToString()] as ISettingManager;
        }

        /// <summary>
        /// Switches on Code 128, Code 39, 2 of 5, EAN-13, EAN-8, UPC-A and UPC-E. MultipleRead lets
        /// one page report several barcodes, which the field-by-rectangle matching depends on.
        /// </summary>
        private void SetupReader()
        {
            Reader = new BarcodeReader();
            Reader.ReadCode128 = 1;
            Reader.ReadCode39 = 1;
            Reader.ReadCode25 = 1;
            Reader.ReadEAN13 = 1;
            Reader.ReadEAN8 = 1;
            Reader.ReadUPCA = 1;
            Reader.ReadUPCE = 1;
            Reader.MultipleRead = 1;
            Reader.LineJump = 1;
            Reader.ShowCheckDigit = 1;
        }

        /// <summary>
        /// Hands the same UI functions to JobManager so it can reach the same managers. Because of
        /// the as cast, the target must implement IDMSUIFunctions.
        /// </summary>
        private void SetupIDMSUIFunctions(object obj)
        {
            IDMSUIFunctions item_ui = obj as IDMSUIFunctions;
            item_ui.UISideFunctions = _ui_side;
        }
        #endregion


        /// <summary>
        /// Created empty in Initialize.
        /// </summary>
        public Hashtable RunningJobs { get; set; }
        /// <summary>
        /// Set only by the job menu click. SaveFiles, GetDataItems and the ImageAcquired handler
        /// all dereference it.
        /// </summary>
        public BarcodeJob ActiveJob { get; private set; }
        private BarcodeReader _reader;
        private BarcodeReader Reader
        {
            get { return _reader; }
            set { _reader = value; }
        }
        private BarcodeJobManager _jobManager;
        private BarcodeJobManager JobManager
        {
            get { return _jobManager; }
            set { _jobManager = value; }
        }
        /// <summary>
        /// The image currently being processed. It is set by the path constructor, by
        /// ReadBarcodes(string) and by ImageAcquired, and CreateDocumentTemplate takes its page
        /// count from this file.
        /// </summary>
        public string FilePath { get; set; }
        /// <summary>
        /// Runs ShakeUpAssignments on the job before storing it, the same call the click handler
        /// makes after loading a job.
        /// </summary>
        public void AddJob(BarcodeJob job)
        {
            job.ShakeUpAssignments();
            JobManager.Add(job);
        }


        /// <summary>
        /// Passing false skips loading the field assignments. The menu does this because it needs
        /// only titles and job objects for the item tags.
        /// </summary>
        public List<BarcodeJob> GetJobs(bool loadassignments)
        {
            return JobManager.GetAll(loadassignments);
        }

        
        #region Work Lists

        /// <summary>
        /// Needs SettingManager, so InitializeManagers must have run first. Each menu item's Tag
        /// holds its job as loaded without assignments, and the click handler reloads the job by
        /// title. The button sits right-aligned on the host toolbar.
        /// </summary>
        private ToolStripDropDownButton CreateToolItems()
        {
            var jobs = GetJobs(false);
            ToolStripDropDownButton _button = new ToolStripDropDownButton(String.Format(CultureInfo.InvariantCulture,
                                                                                        "Barcode Jobs"));
            _button.Image = Properties.Resources.barcode.ToBitmap();
            _button.ToolTipText = _button.Text;
            _button.DisplayStyle = SettingManager.ToolStripItemDisplayStyle;
            _button.Alignment = ToolStripItemAlignment.Right;

            
                foreach (BarcodeJob job in jobs)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem(job.Title);
                    // The icon comes from the core resource manager under the key "__setting". A
                    // missing or non-bitmap entry leaves the item without an image.
                    item.Image = CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__setting"] as Bitmap;
                    item.ToolTipText = String.Format(CultureInfo.InvariantCulture,
                                                            "Activate {0}", job.Title);
                    item.Click += new EventHandler(_item3_Click);
                    item.Tag = job;

                    _button.DropDownItems.Add(item);
                }
            return _button;
        }

        /// <summary>
        /// Looks a job up by title, so jobs that share a title resolve to whatever JobManager.Get
        /// returns.
        /// </summary>
        public BarcodeJob GetJob(string title, bool loadassignments)
        {
            return JobManager.Get(title, loadassignments);
        }
        #endregion
        #region Setup
        /// <summary>
        /// Table definitions are deserialized from the embedded Tables XML resource, and the result
        /// is also stored in SystemSetup.
        /// </summary>
        internal bool CheckTables()
        {
             Collection<SOLRIFENTable> tables = XMLSerializer.ReadXML<Collection<SOLRIFENTable>>((object)Resources.Tables);
             SystemSetup =  SOLRIFENTableManager.CheckTables(tables);
             return SystemSetup;
        }

        /// <summary>
        /// Builds the tables from the same XML definitions that CheckTables uses. It does not
        /// update SystemSetup, so CheckTables has to run again afterwards.
        /// </summary>
        internal bool InstallSystemTables()
        {
            Collection<SOLRIFENTable> tables = XMLSerializer.ReadXML<Collection<SOLRIFENTable>>((object)Resources.Tables);
            return SOLRIFENTableManager.CreateTables(tables, true);
        }
        #endregion


        public void IndexItem(BarcodeJob job)
        {
            

        }
        private bool JobDetected()
        {
            return false;
        }
   
      
        #region Saving
        /// <summary>
        /// Merges the received pages of a batch into one file (FilePath) and reads its barcodes,
        /// builds the field values from Barcodes, makes a document for FilePath, stores it through
        /// DocumentManager and then empties ReceivedFiles. Because processpages is false, the
        /// attachment branch never runs. The cabinet is loaded here and loaded again inside
        /// GetDataItems.
        /// </summary>
        private void SaveFiles()
        {
            IDocument document = null;
            if (ReceivedFiles.Count > 0)
                Barcodes = ReadBarcodes(new TiffManager().MergeFiles(new Collection<string>(ReceivedFiles)));
            ICabinet cabinet = new CabinetManager().Get(ActiveJob.CabinetID, true);
            Collection<DataParameter> dataitems = GetDataItems();
            bool processpages = false;
            // Used only inside the processpages branch.
            string createdType = ".MMM"; //MultiMedia TIF MOdified

            document = CreateDocumentTemplate();

            if (processpages)
            {
                Collection<IAttachment> attachments = new Collection<IAttachment>();
                IAttachment fileAttachment = new Attachment("", "Main File", "", DateTime.Now, CoreSingletonManager.CoreGlobals.Current_User.ID, document.Type, document.PageCount);
                fileAttachment.Tag = document.Tag;
                attachments.Add(fileAttachment);
                document.Attachments = attachments;
                document.Type = createdType;
            }
            document.DataItems = dataitems;
            // The document is passed by ref, so Add may replace the instance. ID and Type are read
            // afterwards from whatever Add leaves behind.
            new DocumentManager().Add(ref document);
            string docid = document.ID;
            string tag = document.Type;
            string fileDataPath = CoreSingletonManager.CoreGlobals.Paths.IndexedPath + "\\" + cabinet.Name +
                                  "\\" + docid;

            // Emptying the list here is what closes a batch for the scan and intray routines.
            ReceivedFiles.Clear();
        }
        #endregion

        #region Indexing
        /// <summary>
        /// Returns the string of the first barcode, in reader order, whose own rectangle surrounds
        /// the given one, or an empty string if none does. For example, if barcodes A and B both
        /// enclose the field's rectangle, A's string is returned.
        /// </summary>
        private string GetValue(System.Drawing.Rectangle rectangle)
        {
            foreach (Barcode barcode in Barcodes)
            {
                if (barcode.IsRectangleAround(rectangle))
                    return barcode.BarcodeString;
            }

            return "";
        }

        /// <summary>
        /// Produces exactly one DataParameter per cabinet field, in cabinet field order, with the
        /// column named after the field. Fields without an assignment, or whose area holds no
        /// barcode, get an empty value after validation.
        /// </summary>
        private Collection<DataParameter> GetDataItems()
        {
            ICabinet cabinet = new CabinetManager().Get(ActiveJob.CabinetID, true);

            Collection<DataParameter> di = new Collection<DataParameter>();
            foreach (Field field in cabinet.Fields)
            {
                string value = "";
                // Looks up the assignment by field ID. Null, or an entry that is not a
                // BarcodeJobAssignment, leaves the value empty.
                BarcodeJobAssignment jobAssignment = ActiveJob.QuickAccessFieldAssignments[field.ID] as BarcodeJobAssignment;
                if (jobAssignment != null)
                {

                   value =  GetValue(jobAssignment.Rectangle);
                  
                }

                value = ValidateFieldValue(field, value);
                di.Add(new DataParameter(new DataColumn(field.Name), value));


            }
            return di;
        }

        /// <summary>
        /// Normalizes the value by data type, and any parse failure becomes an empty string.
        /// Parsing uses the current culture. For example, Number turns "00123" into "123" but
        /// "12.5" into an empty string. Boolean accepts only true or false, so "1" becomes empty.
        /// Currency turns "1,234.50" into "1234.50" under en-US. Date is rewritten in the current
        /// culture's short date format. Every other type passes through unchanged.
        /// </summary>
        private static string ValidateFieldValue(Field _field, string _input)
        {
            if (_field.DataType.CodeName == SOLRIFENDataType.InternalName.Date)
            {
                DateTime date;
                if (DateTime.TryParse(_input, out date))
                    _input = date.ToShortDateString();
                else
                    _input = "";
            }
            if (_field.DataType.CodeName == SOLRIFENDataType.InternalName.Currency)
            {
                decimal val;
                if (decimal.TryParse(_input, out val))
                    _input = val.ToString();
                else
                    _input = "";
            }
            if (_field.DataType.CodeName == SOLRIFENDataType.InternalName.Boolean)
            {
                bool val;
                if (bool.TryParse(_input, out val))
                    _input = val.ToString();
                else
                    _input = "";
            }
            if (_field.DataType.CodeName == SOLRIFENDataType.InternalName.Number)
            {
                int val;
                if (int.TryParse(_input, out val))
                    _input = val.ToString();
                else
                    _input = "";
            }

            return _input;
        }

        /// <summary>
        /// Starts with an empty ID in the active job's cabinet, with type .TIF and the page count
        /// of FilePath. Tag carries the source path into DocumentManager.Add.
        /// </summary>
        private IDocument CreateDocumentTemplate()
        {
            IDocument document = new Document("", ActiveJob.CabinetID, false,
                                                  DateTime.Now, DateTime.Today,
                                                  CoreSingletonManager.CoreGlobals.Current_User.ID,
                                                  ".TIF", FileManager.GetPageCount(FilePath));
            document.Visible = true;
            document.Tag = FilePath;
            return document;
        }
        #endregion

        #region IPlugin Members

       
        /// <summary>
        /// Builds a new instance on every read. It describes a background plugin with no UI and no
        /// menu text.
        /// </summary>
        public PluginProperties PluginProperties
        {
            get
            {

                return new PluginProperties
                {
                    Name = ProductSettings.ProductName + "Barcode - Background Indexing",
                    Description = "Automated Indexing Using Bacode From Various Data Sources",
                    Version = Assembly.GetExecutingAssembly().GetName().Version,
                    Link = ProductSettings.ProductPluginURL,
                    Author = ProductSettings.ProductCompany,
                    Image = Resources.barcode,
                    Type = PluginType.BackgroundService,
                    HasUI = false,
                    MenuText = "",
                    PassKey = SuperCryptor.Encrypt("YOUR_PASSKEY", "YOUR_SECRET"),
                    GroupID = "{76278B60-CF15-40EE-9305-DAF34C1CD0C9}",
                    GroupName = "Barcode"
                };
            }
        }

        private string _startup_path;
        /// <summary>
        /// Only the plugin itself can read this value, while the host can only set it.
        /// </summary>
        public string HostStartupPath
        {
            private get { return _startup_path; }
            set { _startup_path = value; }
        }

        #endregion

        #region IDMSPlugin Members

        /// <summary>
        /// A fixed identifier that stays the same across every instance of this plugin.
        /// </summary>
        public string UniqueID
        {
            get { return "{813AC974-3D2F-4f4b-9AF7-3A52100D9CDB}"; }
        }

        /// <summary>
        /// Builds a new set on every read, so callers can change it without affecting this plugin.
        /// </summary>
        public HashSet<ProductType> SupportedProducts
        {
            get
            {
                HashSet<ProductType> supported_product = new HashSet<ProductType>();
                supported_product.Add(ProductType.SOLRIFENCore);
                supported_product.Add(ProductType.SOLRIFENSelfService);
                supported_product.Add(ProductType.Server);
                supported_product.Add(ProductType.SOLRIFENServices);
                supported_product.Add(ProductType.WorkFlow);
                supported_product.Add(ProductType.SOLRIFENSmart);
                return supported_product;
            }
        }



        #endregion

        #region IDMSUIFunctions Members

        /// <summary>
        /// JobManager exists from the constructor onward, so the setter can always pass the value
        /// on.
        /// </summary>
        public DMSUIFunctionalities UISideFunctions
        {
            get
            {
                return _ui_side;
            }
            set
            {
                _ui_side = value;
                SetupIDMSUIFunctions(JobManager);
            }
        }

        #endregion

        #region IIntegrateMDIWithoutRibbon Members

        /// <summary>
        /// The manager lookup and the table check run on a worker thread. The host goes in as the
        /// argument and comes back as the Result, and the completion handler uses it to add the
        /// toolbar button.
        /// </summary>
        public void Integrate(IMDIWithToolStrip mdi)
        {
            BackgroundWorker integration_worker = new BackgroundWorker();
            integration_worker.DoWork += new DoWorkEventHandler(_integration_worker_DoWork);
            integration_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_integration_worker_RunWorkerCompleted);
            integration_worker.RunWorkerAsync(mdi);
        }
        #endregion

        #region IIntegrateMDIWithRibbon Members

        /// <summary>
        /// The cast throws InvalidCastException when the host is not a Form.
        /// </summary>
        public void Integrate(IMDIWithRibbon mdi)
        {
            MDI = (Form)mdi;
            BackgroundWorker integration_worker = new BackgroundWorker();
            integration_worker.DoWork += new DoWorkEventHandler(_integration_worker_DoWork);
            integration_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_integration_worker_RunWorkerCompleted);
            integration_worker.RunWorkerAsync(mdi);
        }

        #endregion

        #region Integration

        /// <summary>
        /// BackgroundWorker raises this on the thread that started it when that thread has a
        /// Windows Forms synchronization context, so the toolbar is changed here and not in DoWork.
        /// The button is added only when SystemSetup is true.
        /// </summary>
        void _integration_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            IMDIWithToolStrip integrator = e.Result as IMDIWithToolStrip;
            IMDIWithRibbon ribbonintegration = e.Result as IMDIWithRibbon;
            if (integrator != null)
            {
                if (SystemSetup)
                {
                   
                    integrator.ToolStrip.Items.Add(CreateToolItems());
                }
            }
            if (ribbonintegration != null)
            {
              
            }
        }

        /// <summary>
        /// Resolves the managers before CheckTables, and CreateToolItems later needs SettingManager
        /// from this step.
        /// </summary>
        void _integration_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            InitializeManagers();
            CheckTables();
            
            // Passes the host back out so the completion handler can tell which kind of
            // integration started it.
            e.Result = e.Argument;
        }
        #endregion
        #region Item Events
        /// <summary>
        /// Unchecks every sibling item and checks the clicked one, so exactly one job shows as
        /// active. Each click opens a new workspace and attaches fresh image handlers to that
        /// window.
        /// </summary>
        void _item3_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem toolstrip = sender as ToolStripMenuItem;
            if (toolstrip != null)
            {
                ToolStripDropDownButton dropbutton = toolstrip.OwnerItem as ToolStripDropDownButton;
                foreach (ToolStripMenuItem item in dropbutton.DropDownItems)
                {
                    item.Checked = false;
                }
                toolstrip.Checked = true;
                BarcodeJob job = toolstrip.Tag as BarcodeJob;
                if (job != null)
                {
                    // The job in the tag was loaded without assignments, so it is reloaded by
                    // title to get the rectangles that GetDataItems needs.
                    job = GetJob(job.Title, true);
                    ActiveJob = job;
                    ActiveJob.ShakeUpAssignments();
                }
                if (_main_controller != null)
                {
                    IScanWindow window = _main_controller.LaunchWorkspace();
                    window.ImageAcquired += new GenericObjectStatusEventHandler(_window_ImageAcquired);
                    window.ImageOpened +=new GenericObjectStatusEventHandler(_window_ImageOpened);
                }
            }
            
            
        }

        void _window_ImageOpened(object sender, GenericObjectEventArgs e)
        {
        }

        /// <summary>
        /// The saved file is read first, so Barcodes reflects this image before the source-specific
        /// routine counts or saves anything.
        /// </summary>
        void _window_ImageAcquired(object sender, GenericObjectEventArgs e)
        {
            Imaging.Util.SOLRIFENAcquireEventArgs ex = e.GetActualObject<Imaging.Util.SOLRIFENAcquireEventArgs>();
            FilePath = ex.SavedFilename;
            Barcodes = ReadBarcodes();
            if (ActiveJob.Source == BarcodeJob.BatchSource.Scan)
            {
                ProcessScanInput(ex);
            }
            else if (ActiveJob.Source == BarcodeJob.BatchSource.Folder)
            {
                ProcessFolderInput(ex);
            }
            else if (ActiveJob.Source == BarcodeJob.BatchSource.UserIntray)
            {
                ProcessIntrayInput(ex);
            }
                            
        }

        /// <summary>
        /// Walks directories depth-first through recursion. IsDirectory throws for a path that no
        /// longer exists.
        /// </summary>
        private void ReadDirectoryContent(string filesystementry)
        {
            if (IsDirectory(filesystementry))
            {
                string[] filesystement = Directory.GetFileSystemEntries(filesystementry);
                for (int x = 0; x < filesystement.Length; x++)
                {
                    string  fileentry = filesystement[x];
                    ReadDirectoryContent(fileentry);
                    
                }
            }
            else
            {
               
            }
                        
                    
        }
        /// <summary>
        /// Lists the top-level entries under the job's SourcePathOrID and walks each one, and that
        /// directory must exist.
        /// </summary>
        private void ProcessFolderInput(SOLRIFEN.Imaging.Util.SOLRIFENAcquireEventArgs ex)
        {

            string[] filesystem = Directory.GetFileSystemEntries(ActiveJob.SourcePathOrID, "*.*");
            for (int x = 0; x < filesystem.Length; x++)
            {
                string file_system = filesystem[x];
                ReadDirectoryContent(file_system);
            }
            
        }
        /// <summary>
        /// In BatchFirst mode a page with barcodes opens a batch. With pages B1, P, B2, the counter
        /// reaches 2 at B2, so SaveFiles runs before B2 is added and B2 starts the next list as
        /// its first barcode page. In
        /// BatchLast mode the page is added first and any page with barcodes closes the batch, so
        /// with pages P, P, B the save runs after B. In MultiRead mode every page with barcodes is
        /// saved on its own.
        /// </summary>
        private void ProcessScanInput(SOLRIFEN.Imaging.Util.SOLRIFENAcquireEventArgs ex)
        {
            IStateManager sm = UISideFunctions.Managers[typeof (IStateManager).ToString()] as IStateManager;


            if (ActiveJob.Mode == BarcodeJob.BatchMode.BatchFirst)
            {
                if (Barcodes.Count > 0)
                    _received_counter++;
                if (_received_counter == 2)
                { 
                    SaveFiles();
                    _received_counter = 1;
                }
                ReceivedFiles.Add(ex.SavedFilename);
            }

            if (ActiveJob.Mode == BarcodeJob.BatchMode.BatchLast)
            {
                if(Barcodes.Count > 0)
                    _received_counter++;

                ReceivedFiles.Add(ex.SavedFilename);
                if (_received_counter == 1)
                {
                    SaveFiles();
                    _received_counter = 0;
                }
            }

            if (ActiveJob.Mode == BarcodeJob.BatchMode.MultiRead)
            {
                if (Barcodes.Count > 0)
                    SaveFiles();
                else
                {
                    // The prompt appears only when the state manager's ShowMessage returns true
                    // for the BAR68 key.
                    if (sm.ShowMessage("BAR68"))
                    {
                        DialogResult result = SOLRIFENMessage.ShowMessage("No Barcode Found. File could be sent to your intray. Do you wish to send file to your intray?",
                            "BAR68", "No Barcode", MessageResponseType.YesNo, true, "Intray", "No", "", "");
                        if (result == DialogResult.Yes)
                        { 

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Collects the distinct batch IDs in the intray of the job's user and sorts them with
        /// ArrayList's default comparer. For each batch it queues the paths of items whose type is
        /// a compatible image and then calls SaveFiles once. For example, items in batches B2, B1
        /// and B2 give batches B1 and B2 and therefore two saves.
        /// </summary>
        private void ProcessIntrayInput(SOLRIFEN.Imaging.Util.SOLRIFENAcquireEventArgs ex)
        {
            Collection<IIntray> trays = new IntrayManager().Get(Convert.ToInt32(ActiveJob.SourcePathOrID),
                                            TrayType.Intray);

            ArrayList batchlist = new ArrayList();
            foreach (IIntray intray in trays)
            {
                string batchid = intray.BatchID;
                if (!batchlist.Contains(batchid))
                    batchlist.Add(batchid);
            }
            batchlist.Sort();
            string fpath =Path.Combine( CoreSingletonManager.CoreGlobals.Paths.IntrayPath,  CoreSingletonManager.CoreGlobals.Current_User.Username);
            foreach (object batch in batchlist)
            {
                string batchid = batch.ToString();
                foreach (IIntray intray in trays)
                {
                    if (intray.BatchID == batchid)
                    {
                        // Only items that the compatible-image check accepts are queued. Every
                        // other item is skipped.
                        int type = SOLRIFENFileType.IsCompatibleImageType(intray.DocumentType) ? 3 : 5;
                        if (type == 3)
                        {
                            ReceivedFiles.Add(intray.FilePath);
                        }
                    }
                }
                SaveFiles();

            }
        }

        /// <summary>
        /// Get File Path
        /// </summary>
        /// <param name="_intray">Intray Object</param>
        /// <returns>Path Of Intray File</returns>
        private string GetIntrayFilePath(Intray _intray)
        {
            // The folder depends on the tray type: Forwarded uses the forwarded path, Main uses
            // the intray path plus the user name, and Shared uses the shared path. Any other type
            // leaves dir empty, so Path.Combine returns the bare document ID. Any exception
            // returns an empty string.
            string dir = "";
            string file;
            try
            {
                dir = "";
                file = _intray.DocumentID;
                if (_intray.Type == TrayType.Forwarded)
                    dir = CoreSingletonManager.CoreGlobals.Paths.ForwardedPath;
                else if (_intray.Type == TrayType.Intray)
                    dir = Path.Combine(CoreSingletonManager.CoreGlobals.Paths.IntrayPath, CoreSingletonManager.CoreGlobals.Current_User.Username);
                else if (_intray.Type == TrayType.Shared)
                    dir = CoreSingletonManager.CoreGlobals.Paths.SharedPath;
                return Path.Combine(dir, file);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// File.GetAttributes throws for a missing path, so callers must pass entries that exist.
        /// </summary>
        private bool IsDirectory(string path)
        {
            FileAttributes attributes = File.GetAttributes(path);

            if ((attributes & FileAttributes.Directory) == FileAttributes.Directory) return true;
            return false;
        }
        #endregion



        #region IRequierMainController Members

        /// <summary>
        /// The value assigned here decides whether clicking a job opens a scan workspace.
        /// </summary>
        public IMainController MainController
        {
            get
            {
                return _main_controller;
            }
            set
            {
                _main_controller = value;
            }
        }

        #endregion
    }
}
