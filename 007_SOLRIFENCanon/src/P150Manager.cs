/*
 * Hosts a tray-plugin form that writes a scanner's one-touch job settings into the registry and
 * manages a list of intake paths. The host must set HostStartupPath and UISideFunctions before the
 * form loads. Load fills the user list through the user manager, and Shown reads the path list
 * from a file under the startup folder. Saving fills two placeholders in a fixed job template from
 * the radio buttons and the text box, then creates a fixed set of registry keys and writes the job
 * values. The Remove menu deletes the selected path from every listed user's intake record,
 * drops it from the path list and raises the refresh event.
 */
using SOLRIFEN.Shared;
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using SOLRIFEN.Shared.Security;

namespace SOLRIFEN.Canon
{
    public partial class P150Manager : SOLRIFEN.Components.Toolkit.KryptonForm, IPlugin, INotifyIntrayRefresh, IPluginWithUI, IDMSUIFunctions
    {
        /// <summary>
        /// Holds the folder last chosen in the browse dialog and stays null until then.
        /// </summary>
        private string _path;

        /// <summary>
        /// Backing delegate for NotifyIntrayRefresh, kept as a field so _mnu_remove_Click can raise
        /// it directly.
        /// </summary>
        private NotifyTrayRefeshEventHandler _notifyEvent;

        public P150Manager()
        {
            InitializeComponent();
        }

        #region IPlugin Members

        /// <summary>
        /// One registry key path per line, with each parent listed before its children.
        /// SaveRegSettingEx passes the whole block to CreateDirectories before writing any values,
        /// and both keys it writes to, Job11 and Jobs, appear in this list.
        /// </summary>
        private string _folders = @"Canon Electronics Inc.
Canon Electronics Inc.\autorun
Canon Electronics Inc.\Canon Scanner Driver
Canon Electronics Inc.\Canon Scanner Driver\Canon DR-150 and P-150
Canon Electronics Inc.\Canon Scanner Driver\Canon DR-150 and P-150\General
Canon Electronics Inc.\Ceiip
Canon Electronics Inc.\CeiVScan
Canon Electronics Inc.\CeiVScan\CeiVS
Canon Electronics Inc.\CeiVScan\CeiVS\Filter
Canon Electronics Inc.\CeiVScan\CeiVS\General
Canon Electronics Inc.\CScannerCtrl
Canon Electronics Inc.\DR-1610C2-OneTouch
Canon Electronics Inc.\DR-1610C2-OneTouch\Job11
Canon Electronics Inc.\DR-1610C2-OneTouch\Jobs
Canon Electronics Inc.\ExportL
Canon Electronics Inc.\ExportL\General
Canon Electronics Inc.\FileManager
Canon Electronics Inc.\OneTouch
Canon Electronics Inc.\OneTouch\DR-1610C2
Canon Electronics Inc.\OneTouch\FF_Change
Canon Electronics Inc.\PlugAndScan
Canon Electronics Inc.\TouchDRL
Canon Electronics Inc.\TouchDRL\General";

        /// <summary>
        /// Job template written as name=value lines, with typed values in the form type*value. It
        /// goes through string.Format: {0} takes 0 or 1, so mypicture ends as dword*00000000 or
        /// dword*00000001, and {1} becomes save_path. Any literal brace added here must be doubled,
        /// or Format throws FormatException.
        /// </summary>
        private string _job11 = @"CloseApp=dword*00000001
Continue=dword*00000000
SC_AddCount=dword*00000000
SC_AddCountNumber=dword*00000002
SC_AddDay=dword*00000001
SC_AddDayRule=dword*00000001
SC_AddStartNumber=dword*00000001
SC_AddTime=dword*00000000
SC_OrderS0=dword*00000000
SC_OrderS1=dword*00000001
SC_OrderS2=dword*00000002
SC_OrderS3=dword*00000003
SC_OrderS4=dword*00000004
Use_SCDlg=dword*00000001
driv_Hpage=dword*00000000
driv_Textornt=dword*00000000
driv_ddpi=dword*000000c8
driv_deskew=dword*00000001
driv_dfdoption=dword*00000000
driv_dmode=dword*00000803
driv_dpi=dword*00000002
driv_mode=dword*00000001
driv_moire=dword*00000000
driv_page=dword*00000006
driv_sdpi=200 dpi
driv_showUI=dword*00000000
driv_side=dword*00000001
driv_smode=24-bit Color
driv_spage=Auto-detection
driv_sside=Skip blank page
driver0=hex*00
filename=
filename_nonSCDlg=
filetype=dword*00000002
function id=dword*00000000
function id name=ScanToPC
jpeg_Comp=dword*0000004b
mypicture=dword*0000000{0}
overwrite=dword*00000000
password0=hex*00
pdf_AddOCR=dword*00000000
pdf_CompRate=dword*00000000
pdf_CryptLevel=dword*00000080
pdf_Flag=dword*00000000
pdf_MultiPage=dword*00000001
pdf_OCRLangID=dword*00000002
pdf_OwnerPassword0=hex*00
pdf_PageCount=dword*00000000
pdf_UserPassword0=hex*00
save=dword*00000001
tiff_Comp=dword*00000001
tiff_MultiPage=dword*00000001
tiff_PageCount=dword*00000000
title=
username=
save_path={1}";


        /// <summary>
        /// Written to the Jobs key as it stands, without formatting, so every save writes these
        /// same values.
        /// </summary>
        private string _jobs = @"Cfg_MailMsg=dword*00000001
DisplayWarning0=dword*00000000
DisplayWarning1=dword*00000000
DisplayWarning2=dword*00000000
DisplayWarning3=dword*00000000
DisplayWarning4=dword*00000000
LastJobNum=dword*00000001
MailSize=dword*00000005
MonitorOpen=dword*00000001
MonitorPath0=
MonitorPath1=
MonitorPath2=
MonitorPath3=
MonitorPath4=
RegistedJobNo0=dword*00000000
RegistedJobNo1=dword*00000000
RegistedJobNo2=dword*00000000
RegistedJobNo3=dword*00000000
RegistedJobNo4=dword*00000000
SC_AddCountNumber=dword*00000002
SC_AddDay=dword*00000000
SC_AddStartNumber=dword*00000001
SC_AddTime=dword*00000000
SC_OrderS0=dword*00000000
SC_OrderS1=dword*00000001
SC_OrderS2=dword*00000002
SC_OrderS3=dword*00000003
SC_OrderS4=dword*00000004
SMTPServerName=
SMTP_ID=dword*00000000
ScanFirstBtn0=dword*0000000b
ScanFirstBtn1=dword*00000000
ScanFirstBtn2=dword*00000000
ScanFirstBtn3=dword*00000000
ScanFirstBtn4=dword*00000000
WarningSize0=dword*00000000
WarningSize1=dword*00000000
WarningSize2=dword*00000000
WarningSize3=dword*00000000
WarningSize4=dword*00000000
dwIPAddress=dword*00000000
filename=
password0=hex*00
username=
POP3_PortNum=dword*0000006e
POPServerName=
SMTP_PortNum=dword*00000019";


        public PluginProperties PluginProperties
        {
            get
            {
                // A new object is built on every read, and Version comes from the running
                // assembly.
                PluginProperties prop = new PluginProperties
                {
                    Name = ProductSettings.ProductName + " Canon P150",
                    Description = "Canon P150 Management Tool",
                    Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version,
                    Link = ProductSettings.ProductPluginURL,
                    Author = ProductSettings.ProductCompany,
                    Image = SOLRIFEN.Canon.Properties.Resources.canon,
                    Type = PluginType.TrayPlugin,
                    HasUI = true,
                    MenuText = "Canon(P150)",
                    PassKey = SuperCryptor.Encrypt("PASSKEY_PLACEHOLDER", "PASSKEY_SECRET_PLACEHOLDER"),
                    GroupID = "{14965349-4044-4b05-A091-7A7F5DFDCF6F}",
                    GroupName = "Canon P150"
                };
                return prop;
            }
        }

        public string HostStartupPath
        {
            // Only this class reads the value, when LoadPaths combines it with the config file
            // path.
            private get; set;
        }

        public string UniqueID
        {
            get { return "{E32A95C3-7F37-4bc2-B560-BE27CD32545A}"; }
        }

        public System.Collections.Generic.HashSet<SOLRIFEN.Shared.ProductType> SupportedProducts
        {
            get
            {
                // A new set is returned on each read, so a caller that changes it does not affect
                // later reads.
                System.Collections.Generic.HashSet<SOLRIFEN.Shared.ProductType> pros = new System.Collections.Generic.HashSet<SOLRIFEN.Shared.ProductType>();
                pros.Add(ProductType.Enterprise);
                pros.Add(ProductType.Secured);
                pros.Add(ProductType.Corporate);
                pros.Add(ProductType.Professional);
                pros.Add(ProductType.Silver);
                pros.Add(ProductType.Others);
                return pros;
            }
        }

        public object CreateInstance()
        {
            // Returns a fresh form rather than this one, so each instance loads its own users and
            // paths, from the host's startup folder given to this one.
            return new P150Manager { HostStartupPath = HostStartupPath };
        }

        public DMSUIFunctionalities UISideFunctions
        {
            get;
            set;
        }

        public event NotifyTrayRefeshEventHandler NotifyIntrayRefresh
        {
            add
            {
                _notifyEvent += value;
            }
            remove
            {
                _notifyEvent -= value;
            }
        }

        #endregion

        private void _btn_close_Click(object sender, EventArgs e)
        {
            // Hides instead of closing, so the form and its lists stay in memory for the next
            // show.
            this.Hide();

        }

        private void _btn_save_Click(object sender, EventArgs e)
        {
            // Settings are written before Close, so the registry gets the radio and text box
            // values as they stand at that moment.
            SaveRegSettingEx();
            this.Close();
        }

        private void _bsa_browse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog ofd = new FolderBrowserDialog())
            {
                ofd.ShowNewFolderButton = true;
                if (ofd.ShowDialog() != DialogResult.OK)
                    return;
                // The chosen folder feeds both the text box, which SaveRegSettingEx writes as
                // save_path, and _path.
                _path = ofd.SelectedPath;
                _txt_shared_path.Text = _path;
                ofd.Dispose();
            }
        }

        private void _chk_remove_path_CheckedChanged(object sender, EventArgs e)
        {
            if (_chk_remove_path.Checked)
            {
                // At designer size the path list sits at y 201 inside a group only 194 high, so it
                // is out of view. The group and the list are anchored to the bottom, so the taller
                // form stretches them into sight.
                Height = 480 - 6;

                try
                {
                    // Any exception from recentering is ignored; the height change has already
                    // been applied by this point.
                    CenterToScreen();
                }
                catch { }
            }
            else
                Height = 320;
        }

        private void _mnu_remove_Click(object sender, EventArgs e)
        {
            // The manager is looked up using the interface's full type name as the key.
            IUserIntrayPathManager upathmgr = (IUserIntrayPathManager)UISideFunctions.Managers[typeof(IUserIntrayPathManager).ToString()];
            string _path = Convert.ToString(_lst_paths.SelectedItem, CultureInfo.InvariantCulture);
            // Every user in the list gets a delete, whether or not the user is checked.
            foreach (IUser item in _lst_users.Items)
            {
                IUserIntrayPath up = upathmgr.CreateUserIntrayPath();
                up.Path = _path;
                up.Types = "";
                up.UserID = item.ID;
                upathmgr.Delete(up);
            }
            // Walks backwards so that removing an entry does not shift the indexes still to visit,
            // and every duplicate of _path is removed. With entries A, B, A and _path A, index 2
            // goes first, then index 0, leaving B.
            for (int i = _lst_paths.Items.Count - 1; i >= 0; i--)
            {
                if (_lst_paths.Items[i].ToString() == _path)
                    _lst_paths.Items.Remove(_lst_paths.Items[i]);
            }
            // Raised only after both the stored records and the list have changed, so listeners
            // refresh against the final state.
            if (_notifyEvent != null)
                _notifyEvent(this);
        }

        private void Plugin_Load(object sender, EventArgs e)
        {
            // UISideFunctions must already be set at Load; the path list is not filled until
            // Shown.
            LoadUsers();
            SetMyPicturesFolder();
        }

        private void Plugin_Shown(object sender, EventArgs e)
        {
            LoadPaths();
        }

        private void _rad_users_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void _rad_shared_CheckedChanged(object sender, EventArgs e)
        {
            // The three panels share one spot in groupBox2, and BringToFront decides which one is
            // visible.
            _pan_shared.BringToFront();
        }

        private void _rad_my_pictures_CheckedChanged(object sender, EventArgs e)
        {
            _pan_my_pictures.BringToFront();
        }

        private void _lnk_my_documents_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                // Any failure to start Explorer is ignored.
                System.Diagnostics.Process.Start("explorer.exe", _lnk_my_documents.Text);
            }
            catch { }
        }

        #region Private Methods

        private void SaveRegSettingEx()
        {
            RegAccess reg = new RegAccess();
            reg.CreateDirectories(_folders);

            // Convert.ToInt32 turns the radio state into 0 or 1 for {0}. The text box, not _path,
            // supplies save_path, so a path loaded from the file is saved too. With My Pictures
            // checked and the text D:\Scans, the result holds mypicture=dword*00000001 and
            // save_path=D:\Scans.
            string x = string.Format(CultureInfo.InvariantCulture, _job11, Convert.ToInt32(_rad_my_pictures.Checked), _txt_shared_path.Text);

            reg.SetValues(@"Canon Electronics Inc.\DR-1610C2-OneTouch\Job11", x);
            reg.SetValues(@"Canon Electronics Inc.\DR-1610C2-OneTouch\Jobs", _jobs);
        }

        private void SetMyPicturesFolder()
        {
            // The label text is also the path that Explorer opens when the link is clicked.
            _lnk_my_documents.Text = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
        }

        private void LoadUsers()
        {
            IUserManager mgr = (IUserManager)UISideFunctions.Managers[typeof(IUserManager).ToString()];
            System.Collections.ObjectModel.Collection<IUser> users = mgr.GetAll();

            foreach (IUser item in users)
            {

                // Both names are lowercased with the invariant culture, so the admin is skipped
                // regardless of case, but only while HideInbuiltUser is on.
                if (ProductSettings.HideInbuiltUser &&
                    item.Username.ToLowerInvariant() == InbuiltAccess.Admin.ToString().ToLowerInvariant())
                    continue;

                // The IUser object itself is stored, and _mnu_remove_Click casts each item back to
                // IUser.
                _lst_users.Items.Add(item);
            }
        }

        private void LoadPaths()
        {
            // Path.Combine throws ArgumentNullException if HostStartupPath was never set.
            string path = Path.Combine(HostStartupPath, @"Config\PATHS.MGF");
            if (File.Exists(path))
            {
                using (StreamReader sr = new StreamReader(path))
                {
                    string spath = "";
                    // The list is cleared only when the file exists; otherwise it keeps whatever
                    // it held.
                    this._lst_paths.Items.Clear();
                    while (sr.Peek() != -1)
                    {
                        spath = sr.ReadLine();
                        this._lst_paths.Items.Add(spath);
                    }
                    // The text box takes the last line read, so lines C:\A and C:\B leave C:\B. An
                    // empty file sets it to an empty string.
                    this._txt_shared_path.Text = spath;
                }
            }
        }

        /// <summary>
        /// Compares each entry's text with ordinal, case-sensitive equality; the parameter hides
        /// the _path field inside this method.
        /// </summary>
        private bool PathExist(string _path)
        {
            bool found = false;
            foreach (object item in _lst_paths.Items)
            {
                if (item.ToString() == _path)
                {
                    found = true;
                    break;
                }
            }
            return found;
        }

        #endregion
    }
}
