/*
 * Checks a remote update feed and applies the update it describes to the installed application.
 * RequireUpdate downloads the info.mgu descriptor into the Update folder, deserializes it into
 * Data, compares its version with the version read from SOLRIFEN.exe, and writes an info.txt
 * summary. Update then downloads the patch file, the listed application files and the matching
 * module files into a temporary folder, checking each against its MD5 checksum, and raises events
 * around each file so a UI can follow progress through Status. A patch assembly can be run before
 * or after the downloads, and Update() blocks until the shared _patch_complete flag is set. Data
 * must be loaded, by RequireUpdate or the constructor taking UpdateData, before either Update
 * overload is called.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting;
using System.ComponentModel;
using System.Globalization;

using SOLRIFEN.Shared;
using System.Collections.Generic;

namespace SOLRIFEN.Network
{
	public class UpdateManager
	{
		public event FileDownloadCompletedEventHandler FileDownloading;
		public event FileDownloadStartedEventHandler FileDownloaded;
		public event UpdateCompletedEventHandler UpdateCompleted;
		public event UpdateStartedEventHandler UpdateStarting;

		public event FileCopyStartedEventHandler FileCopyStarted;
		public event FileCopyCompletedEventHandler FileCopyCompleted;

		public event UpdateCompletedEventHandler PatchCompleted;
		public event UpdateStartedEventHandler PatchStarted;
		// Set by the patcher's thread and read by the wait loops in Update().
		volatile bool _patch_complete = false;

		#region private Members

		private string _update_url;
		private string _update_dir;
		private string _update_file;
		private string _startup_path;
		/// <summary>
		/// Recomputed from HostPath on every read, so changing HostPath after construction moves
		/// it, while _update_dir stays under the startup path fixed in the constructor.
		/// </summary>
		private string _download_path
		{
			get
			{
				return Path.Combine(HostPath, "Update");
			}
		}
		private string _solrifen_path;

		private UpdateData _data;

		private UpdateStatus _status;

		#endregion

		#region Public Properties

		public UpdateData Data
		{
			get { return _data; }
			set { _data = value; }
		}

		public UpdateStatus Status { get => _status; set => _status = value; }
		public string HostPath { get; set; }
		public Version CurrentVersion { get; set; }
		public Version UpateVersion { get; private set; }
		public bool UpdateUpdater { get; private set; }
		/// <summary>
		/// Gets bool value if update is available
		/// </summary>
		public bool UpdateAvailable
		{
			get
			{
				// Each read does a full RequireUpdate: a network download, a file write and a
				// replacement of Status.
				return RequireUpdate();
			}
		}
		public bool SeenNewVersion { get; private set; }

		#endregion

		#region Constructor

		public UpdateManager()
		{
			ProductSettings.Initialize();

			_status = new UpdateStatus();
			_update_url = ProductSettings.ProductUpdateURL + "info.mgu";

			_startup_path = Application.StartupPath;
			_update_dir = Path.Combine(_startup_path, "Update");
			_update_file = Path.Combine(_update_dir, "info.mgu");
			_solrifen_path = Path.Combine(_startup_path, "SOLRIFEN.exe");

			HostPath = _startup_path;
			
			CurrentVersion = File.Exists(_solrifen_path) ? Assembly.LoadFile(_solrifen_path).GetName().Version : new Version("0.0.0.0");

			UpateVersion = Data != null ? new Version(Data.Version) : new Version("0.0.0.0");
		}
		public UpdateManager(UpdateData data)
			: this()
		{
			Data = data;
		}

		#endregion

		/// <summary>
		/// Runs the patch file, default file and module file steps into the given directory,
		/// stopping at the first step that returns false; it never runs the patch assembly itself,
		/// and UpdateCompleted is raised only when all three steps succeed.
		/// </summary>
		public bool Update(string directory)
		{
			_status = new UpdateStatus("Starting Update Process", false);
			_status.StatusMax = _data.UpdateFiles.Count;
			_status.StatusValue = 0;

			string _temp_path;

			if (UpdateStarting != null)
				UpdateStarting();

			_temp_path = directory;

			// Returns true when Data.Patch is false or there is no patch source, so the default
			// files step still runs.
			if (ProcessPatchFile(_temp_path))
			{
				if (ProcessDefaultFiles(_temp_path))
				{
					if (ProcessModuleFiles(_temp_path))
					{
						if (UpdateCompleted != null)
							UpdateCompleted();

						return true;
					}
				}
			}


			return false;
		}

		public void Update()
		{
			_status = new UpdateStatus("Starting Update Process", false);
			_status.StatusMax = _data.UpdateFiles.Count;
			_status.StatusValue = 0;

			string _temp_path;

			if (UpdateStarting != null)
				UpdateStarting();

			// Each call uses its own subfolder of HostPath\Update, named by General.GetStamp().
			_temp_path = Path.Combine(_download_path, General.GetStamp());

			#region Patch (Before Update)
			if (Data.Patch)
			{
				// Copies the patch file to its destination before Patch() looks for it under
				// HostPath; unlike the other overload, the results of all steps are ignored here.
				ProcessPatchFile(_temp_path);

				if (PatchBeforeUpdate)
				{
					Patch();

					// Ends only when the patcher's completion callback or one of Patch()'s
					// non-starting paths sets the flag; those paths set it before Patch() returns,
					// so the loop exits at once.
					while (!_patch_complete)
					{
					}

					// Reset so that the after-update wait does not pass immediately on the earlier
					// completion.
					_patch_complete = false;
				}
			}
			#endregion

			ProcessDefaultFiles(_temp_path);
			ProcessModuleFiles(_temp_path);

			#region Patch (After Update)
			// Patch() may have replaced Data by rereading info.mgu, so this check uses the
			// reloaded descriptor.
			if (Data.Patch)
			{
				if (PatchAfterUpdate)
				{
					Patch();

					while (!_patch_complete)
					{
					}

					_patch_complete = false;
				}
			}
			#endregion

			if (UpdateCompleted != null)
				UpdateCompleted();
		}
		/// <summary>
		/// Downloads every UpdateFiles entry from ProductUpdateURL + Source into the temp folder
		/// and reports success only when every file matches its checksum. An exception for one file
		/// is swallowed and that file is simply not counted: with 5 entries and one failed
		/// download, 4 != 5 and the result is false.
		/// </summary>
		private bool ProcessDefaultFiles(string _temp_path)
		{
			string _current_file = "";
			Dictionary<string, string> _list_of_files = new Dictionary<string, string>();

			if (UpdateStarting != null)
				UpdateStarting();

			if (!Directory.Exists(_temp_path))
				Directory.CreateDirectory(_temp_path);

			int _success_files = 0;
			int _file_count = 0;

			using (var webClient = NetworkManager.GetDefaultWebClient())
			{
				foreach (Shared.UpdateFile file in Data.UpdateFiles)
				{
					try
					{
						_status.StatusText = string.Format(CultureInfo.InvariantCulture, "Downloading File {0}", file.Source);
						// Counts files attempted, including ones that later fail, so the progress
						// value still advances on errors.
						_status.StatusValue = ++_file_count;
						_status.StatusMax = Data.UpdateFiles.Count;

                        var updateFileEventArgs = new UpdateEventArgs(file);

                        if (FileDownloading != null)
                            FileDownloading(this, updateFileEventArgs);

                        file.HostPath = HostPath;
                        _current_file = Path.Combine(_temp_path, file.Source);

						webClient.DownloadFile(ProductSettings.ProductUpdateURL + file.Source, _current_file);

						// Two entries with the same Source share one temp path, so the second Add
						// throws after its download; the catch below skips it, and it is left
						// uncounted.
						_list_of_files.Add(_current_file, Path.Combine(file.DestinationFullPath, file.Source));

						if (file.CheckSum == FileSystem.GetMD5Checksum(_current_file))
							_success_files++;

						_status.StatusText = string.Format(CultureInfo.InvariantCulture, "Downloaded File {0}", file.Source);
						_status.StatusValue = _file_count;
						_status.StatusMax = Data.UpdateFiles.Count;

						if (FileDownloaded != null)
							FileDownloaded(this, updateFileEventArgs);
					}
					catch
					{
					}
				}
				
				webClient.Dispose();
			}

			if (_success_files == Data.UpdateFiles.Count)
				return true;

			return false;
		}

		private void SetupAsynWebClient(WebClient webClient)
		{
			webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(_web_client_DownloadProgressChanged);
			webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(_web_client_DownloadFileCompleted);
		}

		/// <summary>
		/// Updates only modules already present in the modules folder, matching file names
		/// case-insensitively. Server products use HostPath\Modules and others use the configured
		/// data source path. With no matches both counters stay 0 and the result is true.
		/// </summary>
		private bool ProcessModuleFiles(string _temp_path)
		{
			string _modules_path;
			if (ProductSettings.ProductType == ProductType.Server)
			{
				_modules_path = Path.Combine(HostPath, "Modules");
			}
			else
			{
				Shared.DataSource _dataSource = DataSourceManager.GetDataSourceConfiguration();
				_modules_path = Path.Combine(_dataSource.Path, "Modules");
			}

			string _file = "";

			Dictionary<string, string> _list_of_files = new Dictionary<string, string>();

			if (!Directory.Exists(_temp_path))
				Directory.CreateDirectory(_temp_path);

			int _success_files = 0;
			int _file_count = 0;
			int _file_count_2 = 0;

			string[] _files = Directory.GetFiles(_modules_path);

			using (var webClient = NetworkManager.GetDefaultWebClient())
			{
				foreach (string file in _files)
				{
					foreach (Shared.UpdateFile updateFile in Data.UpdateModules)
					{
						if (Path.GetFileName(file).ToLowerInvariant() == updateFile.Source.ToLowerInvariant())
						{
							_status.StatusText = string.Format(CultureInfo.InvariantCulture, "Downloading File {0}", updateFile.Source);
							_status.StatusValue = ++_file_count;
							// StatusMax is the count of all files in the folder, not of the
							// matched modules, so the value can stop short of the maximum.
							_status.StatusMax = _files.Length;

							var updateFileEventArgs = new UpdateEventArgs(updateFile);

							if (FileDownloading != null)
								FileDownloading(this, updateFileEventArgs);

							updateFile.HostPath = HostPath;
							_file = Path.Combine(_temp_path, updateFile.Source);

							webClient.DownloadFile(ProductSettings.ProductUpdateURL + updateFile.Source, _file);

							_file_count_2++;
							_list_of_files.Add(_file, Path.Combine(_modules_path, updateFile.Source));

							if (updateFile.CheckSum == FileSystem.GetMD5Checksum(_file))
								_success_files++;

							_status.StatusText = string.Format(CultureInfo.InvariantCulture, "Downloaded File {0}", updateFile.Source);
							_status.StatusValue = _file_count;
							_status.StatusMax = _files.Length;

							if (FileDownloaded != null)
								FileDownloaded(this, updateFileEventArgs);
						}
					}
				}

				webClient.Dispose();
			}
			if (_success_files == _file_count_2)
				return true;
			return false;
		}

		/// <summary>
		/// Works only when Data.Patch is set and PatchAppFile.Source is non-null, and returns true
		/// otherwise. After a download that matches its checksum, any existing destination file is
		/// backed up into _download_path and then overwritten. A mismatch returns false without
		/// copying, and a download error is not caught here.
		/// </summary>
		private bool ProcessPatchFile(string _temp_path)
		{
			string _current_file = "";
			Dictionary<string, string> _list_of_files = new Dictionary<string, string>();

			if (!Directory.Exists(_temp_path))
				Directory.CreateDirectory(_temp_path);

			int _success_files = 0;
			int _file_count = 0;
			int _file_count_2 = 0;

			if (Data.Patch)
			{
				if (Data.PatchAppFile.Source != null)
				{
					_status.StatusText = string.Format(CultureInfo.InvariantCulture, "Downloading File {0}", Data.PatchAppFile.Source);
					_status.StatusValue = ++_file_count;
					_status.StatusMax = 1;

					var updateFileEventArgs = new UpdateEventArgs(Data.PatchAppFile);

					if (FileDownloading != null)
						FileDownloading(this, updateFileEventArgs);

					Data.PatchAppFile.HostPath = HostPath;
					_current_file = Path.Combine(_temp_path, Data.PatchAppFile.Source);

					using (var webClient = NetworkManager.GetDefaultWebClient())
					{
						webClient.DownloadFile(ProductSettings.ProductUpdateURL + Data.PatchAppFile.Source, _current_file);

						webClient.Dispose();
					}

					_file_count_2++;
					_list_of_files.Add(_current_file, Path.Combine(Data.PatchAppFile.DestinationFullPath, Data.PatchAppFile.Source));

					if (Data.PatchAppFile.CheckSum == FileSystem.GetMD5Checksum(_current_file))
						_success_files++;

					_status.StatusText = string.Format(CultureInfo.InvariantCulture, "Downloaded File {0}", Data.PatchAppFile.Source);
					_status.StatusValue = _file_count;
					_status.StatusMax = 1;

					if (FileDownloaded != null)
						FileDownloaded(this, updateFileEventArgs);

					if (_success_files == _file_count_2)
					{
						foreach (string value in _list_of_files.Keys)
						{
							if (File.Exists(value))
							{
								string _file_name = Path.GetFileName(value);

								if (FileCopyStarted != null)
									FileCopyStarted(this, _file_name);

								string RealFile = _list_of_files[value];

								// Backups go flat into HostPath\Update and overwrite an earlier
								// backup that has the same file name.
								if (File.Exists(RealFile))
									File.Copy(RealFile, Path.Combine(_download_path, Path.GetFileName(RealFile)), true);

								// Pumps pending UI messages between the backup and the overwrite
								// so a WinForms host stays responsive.
								Application.DoEvents();

								File.Copy(value, RealFile, true);

								if (FileCopyCompleted != null)
									FileCopyCompleted(this, _file_name);
							}
						}

						return true;
					}
					return false;
				}
			}
			return true; 
		}

		/// <summary>
		/// Both properties are false when Data.Patch is false, and ExecuteTime selects at most one
		/// of the two phases.
		/// </summary>
		private bool PatchBeforeUpdate
		{
			get
			{
				if (Data.Patch)
					if (Data.PatchAppFile.ExecuteTime == PatchExecuteTime.BeforeUpdate)
						return true;

				return false;
			}
		}
		private bool PatchAfterUpdate
		{
			get
			{
				if (Data.Patch)
					if (Data.PatchAppFile.ExecuteTime == PatchExecuteTime.AfterUpdate)
						return true;

				return false;
			}
		}

		/// <summary>
		/// Rereads Data from the info.mgu saved by RequireUpdate, then loads the patch assembly
		/// from HostPath and starts each type in namespace SOLRIFEN.Patcher that implements
		/// IPatcher. Every path that starts no patcher, including any exception, sets
		/// _patch_complete and raises PatchCompleted so the waits in Update() can end.
		/// </summary>
		public void Patch()
		{
			try
			{
				Data = XMLSerializer.ReadXML<UpdateData>(_update_file);

				if (Data.Patch)
				{
					if (Data.PatchAppFile.Source != null)
					{
						string _patch_path = Path.Combine(HostPath, Data.PatchAppFile.Source);

						if (File.Exists(_patch_path))
						{
							try
							{
								if (PatchStarted != null)
									PatchStarted();

								Assembly _assembly = Assembly.LoadFile(_patch_path);
								Type[] _types = _assembly.GetTypes();
								bool _started = false;

								foreach (Type type in _types)
								{
									// The true argument makes the interface name match
									// case-insensitively; if several types match, each is started
									// and the first completion sets the flag.
									if (type.GetInterface("SOLRIFEN.Shared.IPatcher", true) != null)
									{
										if (type.Namespace == "SOLRIFEN.Patcher")
										{
											Shared.IPatcher patcher = (Shared.IPatcher)_assembly.CreateInstance(type.FullName, true, BindingFlags.CreateInstance, null, null, null, null);
											patcher.HostPath = HostPath;
											patcher.StatusChanged += new GenericObjectStatusEventHandler(_patchapp_StatusChanged);
											patcher.RunPatchCompleted += new GenericObjectStatusEventHandler(_patchapp_RunPatchCompleted);
											patcher.RunPatchAsync();
											_started = true;
										}
									}
								}
								// No patcher type in the file: nothing will report completion.
								if (!_started)
								{
									_patch_complete = true;
									if (PatchCompleted != null)
										PatchCompleted();
								}
							}
							catch
							{
								_patch_complete = true;
								if (PatchCompleted != null)
									PatchCompleted();
							}
						}
						else
						{
							_patch_complete = true;
							if (PatchCompleted != null)
								PatchCompleted();
						}
					}
					else
					{
						_patch_complete = true;
						if (PatchCompleted != null)
							PatchCompleted();
					}
				}
				else
				{
					_patch_complete = true;
					if (PatchCompleted != null)
						PatchCompleted();
				}
			}
			catch
			{
				_patch_complete = true;
				if (PatchCompleted != null)
					PatchCompleted();
			}
		}

		public bool RequireUpdate()
		{
			if (!Network.HasInternetConnection)
			{
				_status = new UpdateStatus("NOT OK", false);
				_status.ExtraInfo.Add("TITLE", "ERROR");
				_status.ExtraInfo.Add("FAULT", "INTERNET CONNECTION");
				_status.ExtraInfo.Add("STATUS", "UNAVAILABLE");

				return false;
			}

			try
			{
				if (!Directory.Exists(_update_dir))
					Directory.CreateDirectory(_update_dir);

				using (var webClient = NetworkManager.GetDefaultWebClient())
				{
					webClient.DownloadFile(_update_url, _update_file);

					webClient.Dispose();
				}

				_data = XMLSerializer.ReadXML<UpdateData>(_update_file);

				_status = new UpdateStatus("OK", false);

				UpdateUpdater = _data.UpdateUpdater;
				UpateVersion = new Version(_data.Version);

				bool _require_update = UpateVersion > CurrentVersion;

				_status.ExtraInfo.Add("UPDATE REQUIRED", _require_update ? "YES" : "NO");

				if (_require_update)
				{
					_status.ExtraInfo.Add("TITLE", _data.Title);
					_status.ExtraInfo.Add("DESC", _data.Description);
				}

				_status.ExtraInfo.Add("CURRENT VERSION", CurrentVersion.ToString());
				_status.ExtraInfo.Add("UPDATE VERSION", _data.Version.ToString());

				BuildLegacyUpdateFile();

				return _require_update;
			}
			catch (Exception e)
			{
				_status = new UpdateStatus("NOT OK", true);
				_status.ExtraInfo.Add("UPDATE", "NOT SURE");
				_status.ExtraInfo.Add("ERROR", "DURING CHECK");
				// A 404 is recognised only by the text of the exception message.
				_status.ExtraInfo.Add("CODE", e.Message.Contains("404") ? "- ERROR (404)" : "");

				FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), e, DateTime.Now);
			}

			return false;
		}

		/// <summary>
		/// Writes info.txt with a header "version&gt;UpdateUpdater&gt;title" (the bool prints as
		/// True or False) and then one line per file. For example, Destination "bin" and Source
		/// "a.dll" give "\bin\&gt;a.dll", while an empty Destination gives "\&gt;a.dll". Any error
		/// is swallowed, leaving the file missing or partly written.
		/// </summary>
		public void BuildLegacyUpdateFile(UpdateData data, string destination)
		{
			try
			{
				UpdateData _update_data = data;
				string _update_info_txt_file = Path.Combine(destination, "info.txt");

				using (StreamWriter sw = new StreamWriter(_update_info_txt_file, false))
				{
					sw.WriteLine(string.Format("{0}>{1}>{2}", _update_data.Version, _update_data.UpdateUpdater.ToString(), _update_data.Title));
					foreach (UpdateFile _update_file in _update_data.UpdateFiles)
					{
						sw.WriteLine(string.Format("\\{0}{1}>{2}", _update_file.Destination, _update_file.Destination == string.Empty ? "" : "\\", _update_file.Source));
					}
					sw.Close();
				}
			}
			catch
			{ }
		}
		private void BuildLegacyUpdateFile()
		{
			BuildLegacyUpdateFile(_data, _update_dir);
		}

		#region events

		/// <summary>
		/// Runs on whichever thread the patcher raises completion on; setting the volatile flag is
		/// what releases the wait loops in Update().
		/// </summary>
		private void _patchapp_RunPatchCompleted(object sender, GenericObjectEventArgs e)
		{
			_patch_complete = true;

			if (PatchCompleted != null)
				PatchCompleted();
		}

		private void _patchapp_StatusChanged(object sender, GenericObjectEventArgs e)
		{
		}

		private void _web_client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
		{

		}

		private void _web_client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{

		}

		#endregion
	}
}
