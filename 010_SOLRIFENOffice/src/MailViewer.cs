/*
 * Shows one mail file and its attachments as viewer pages in a navigator, and turns each user
 * action into an event that the hosting code handles. The mail path and the attachment list come
 * in through a constructor. Load then reads the cabinets the user may view, opens the mail page
 * with its toolbar and fills the attachment list. Double-clicking an attachment opens it as
 * another page with its own toolbar. Save, intray, merge and next or previous actions carry the
 * cabinet, the helpers or SelectedItem in their event arguments. On close the mail and attachment
 * files are deleted.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SOLRIFEN.Components;
using SOLRIFEN.Components.Toolkit;
using SOLRIFEN.Core;
using SOLRIFEN.Office.Properties;
using SOLRIFEN.Shared;
using Microsoft.Office.Interop.Outlook;

using CabinetManager = SOLRIFEN.Core.CabinetManager;
using Attachment = Microsoft.Office.Interop.Outlook.Attachment;
using Timer = System.Windows.Forms.Timer;
using ToolStripButton = System.Windows.Forms.ToolStripButton;

namespace SOLRIFEN.Office
{
	/// <summary>
	/// Represents the mail preview window
	/// </summary>
	public class MailViewer : KryptonForm, IDMSUIFunctions
	{
		#region Class Level Variables

		/// <summary>
		/// Raised by the mail's Save button with false and SelectedItem; the form then closes
		/// itself.
		/// </summary>
		internal event GenericObjectStatusEventHandler DocumentSaveRequested;

		/// <summary>
		/// Raised by the mail's Send To Intray button with false and SelectedItem; the form then
		/// closes itself.
		/// </summary>
		internal event GenericObjectStatusEventHandler SendToIntrayRequested;

		/// <summary>
		/// Raised with a single AttachmentHelper from an attachment toolbar, or with a collection
		/// of helpers from the list's context menu.
		/// </summary>
		internal event GenericObjectStatusEventHandler SendAttachmentToTrayRequested;

		internal event GenericObjectStatusEventHandler AttachmentSaveRequested;

		/// <summary>
		/// Raised from a cabinet entry in the mail's Save drop-down with the chosen cabinet and
		/// Filename.
		/// </summary>
		internal event GenericObjectStatusEventHandler DocumentSaveToOtherCabinetRequested;

		/// <summary>
		/// Raised with the cabinet and one helper from an attachment's Save drop-down, or with the
		/// cabinet, the merge result and the helpers from the Save All menu.
		/// </summary>
		internal event GenericObjectStatusEventHandler AttachmentSaveToOtherCabinetRequested;

		/// <summary>
		/// Raised by both Next and Previous; the handler is invoked without a null check, so a
		/// handler has to be attached before either button is clicked.
		/// </summary>
		internal event NextOrPreviousEventHandler NextOrPreviousDocumentRequested;

		private IContainer components = null;

		private System.Windows.Forms.WebBrowser _web_browser;
		private System.Windows.Forms.RichTextBox _txt_textbox;
		private SOLRIFEN.Components.HeaderPanel _hdr_panel;
		private System.Windows.Forms.Panel _pan_unknown;
		private System.Windows.Forms.PictureBox _pic_picture;
		private SOLRIFEN.Components.Toolkit.KryptonButton _btn_view_mail_file;
		private System.Windows.Forms.Panel panel3;
		private SOLRIFEN.Components.Toolkit.KryptonButton _btn_close;
		private SOLRIFEN.Components.Toolkit.KryptonButton _btn_save;
		private SOLRIFEN.Components.Toolkit.KryptonSplitContainer _spl_splitter_1;
		private SOLRIFEN.Components.Toolkit.KryptonButton _btn_next;
		private SOLRIFEN.Components.Toolkit.KryptonButton _btn_back;
		private System.Windows.Forms.ListView _lvw_attachment;
		private System.Windows.Forms.ColumnHeader _col_column;
		private System.Windows.Forms.Label label1;
		private SOLRIFEN.Components.Toolkit.KryptonButton _btn_send_to_tray;
		private SOLRIFEN.Components.Navigator.KryptonNavigator _nav_navigator;
		private SOLRIFEN.Components.ViewSwitch viewSwitch1;
		private System.Windows.Forms.ContextMenuStrip _ctm_attachment;
		private System.Windows.Forms.ToolStripMenuItem _mnu_save_all;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem _mnu_send_all_to_intray;
		private System.Windows.Forms.ImageList _img_list;

		/// <summary>
		/// Windows shell check that returns true when a file type is marked dangerous to open; it
		/// decides whether an unsupported file may be launched externally.
		/// </summary>
		[DllImport("shlwapi.dll", CharSet = CharSet.Unicode)]
		[return: MarshalAs(UnmanagedType.Bool)]
		private static extern bool AssocIsDangerous(string pszAssoc);

		[DllImport("user32.dll", SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		private static extern bool DestroyIcon(IntPtr hIcon);

		/// <summary>
		/// Creates an icon that owns its own copy of the bitmap's icon handle, and releases the
		/// temporary handle.
		/// </summary>
		private static System.Drawing.Icon IconFromBitmap(Bitmap bitmap)
		{
			IntPtr hicon = bitmap.GetHicon();
			try
			{
				using (System.Drawing.Icon icon = System.Drawing.Icon.FromHandle(hicon))
					return (System.Drawing.Icon)icon.Clone();
			}
			finally
			{
				// The handle is a Win32 icon on Windows alone, where user32 is.
				if (Environment.OSVersion.Platform == PlatformID.Win32NT)
					DestroyIcon(hicon);
			}
		}

		/// <summary>
		/// Tag of each attachment list item and of the attachment toolbar buttons; it pairs the
		/// file path with the text to show, and ToString returns that text.
		/// </summary>
		internal class AttachmentHelper
		{
			#region Auto-Properties

			public string Filename { get; set; }

			public string DisplayName { get; set; }

			#endregion

			#region Constructor

			public AttachmentHelper(string filename, string displayname)
			{
				Filename = filename;
				DisplayName = displayname;
			}

			#endregion

			#region Methods

			public override string ToString()
			{
				return DisplayName;
			}

			#endregion
		}

		internal class SelectedFile
		{
			#region AutoProperties

			public string Filename { get; set; }

			public string OrignalFilename { get; set; }
			
			#endregion
		}

		#endregion

		#region Auto-Properties

		private Collection<ICabinet> Cabinets { get; set; }

		/// <summary>
		/// File that the next ShowCurrentFile call opens; it moves between attachments, while
		/// Filename always stays the mail file.
		/// </summary>
		private string CurrentFile { get; set; }

		private String Filename { get; set; }

		/// <summary>
		/// Only one of Attachments and DetailedAttachments is set, depending on the constructor;
		/// Load checks Attachments first.
		/// </summary>
		private Collection<String> Attachments { get; set; }

		private Dictionary<String, Attachment> DetailedAttachments { get; set; }

		/// <summary>
		/// Passed unchanged in the save, intray and next or previous events; nothing in this class
		/// assigns it.
		/// </summary>
		public ListViewItem SelectedItem { get; set; }

		public ListViewItem SelectedAttachmentItem { get; set; }

		public ListView ListView { get; set; }

		public bool ShowNext { get; set; }

		public bool ShowPrevious { get; set; }

		public IResourceManager ResourceManager { get; set; }

		public IFormSetupManager FormSetupManager { get; set; }

		public ISettingManager SettingManager { private get; set; }

		public DMSUIFunctionalities UISideFunctions { get; set; }
		
		#endregion

		#region Constructor

		/// <summary>
		/// Creates an instance of <see cref="MailViewer"/> class.
		/// </summary>
		public MailViewer()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Creates an instance of <see cref="MailViewer"/> class.
		/// </summary>
		/// <param name="filename">Filename of the mail to open.</param>
		/// <param name="attachments">File collection of the files attached to the <paramref name="filename"/>.</param>
		public MailViewer(String filename, Collection<String> attachments)
			: this()
		{
			Filename = filename;
			Attachments = attachments;
			CurrentFile = filename;
			// Load copies these two flags onto the Next and Previous buttons, so a caller must
			// change them before the form loads.
			ShowNext = true;
			ShowPrevious = true;
		}

		/// <summary>
		/// Creates an instance of <see cref="MailViewer"/> class.
		/// </summary>
		/// <param name="filename">Filename of the mail to open.</param>
		/// <param name="attachments">File collection of the files attached to the <paramref name="filename"/>.</param>
		public MailViewer(String filename, Dictionary<String, Attachment> attachments)
			: this()
		{
			Filename = filename;
			DetailedAttachments = attachments;
			CurrentFile = filename;
			ShowNext = true;
			ShowPrevious = true;
		}
		
		#endregion

		#region Designer

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._web_browser = new System.Windows.Forms.WebBrowser();
			this._txt_textbox = new System.Windows.Forms.RichTextBox();
			this._pan_unknown = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this._pic_picture = new System.Windows.Forms.PictureBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this._btn_send_to_tray = new SOLRIFEN.Components.Toolkit.KryptonButton();
			this._btn_next = new SOLRIFEN.Components.Toolkit.KryptonButton();
			this._btn_back = new SOLRIFEN.Components.Toolkit.KryptonButton();
			this._btn_close = new SOLRIFEN.Components.Toolkit.KryptonButton();
			this._btn_save = new SOLRIFEN.Components.Toolkit.KryptonButton();
			this._hdr_panel = new SOLRIFEN.Components.HeaderPanel(this.components);
			this._btn_view_mail_file = new SOLRIFEN.Components.Toolkit.KryptonButton();
			this._spl_splitter_1 = new SOLRIFEN.Components.Toolkit.KryptonSplitContainer();
			this._nav_navigator = new SOLRIFEN.Components.Navigator.KryptonNavigator();
			this._lvw_attachment = new System.Windows.Forms.ListView();
			this._col_column = new System.Windows.Forms.ColumnHeader();
			this._ctm_attachment = new System.Windows.Forms.ContextMenuStrip(this.components);
			this._mnu_save_all = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this._mnu_send_all_to_intray = new System.Windows.Forms.ToolStripMenuItem();
			this.viewSwitch1 = new SOLRIFEN.Components.ViewSwitch();
			this._pan_unknown.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._pic_picture)).BeginInit();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._spl_splitter_1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._spl_splitter_1.Panel1)).BeginInit();
			this._spl_splitter_1.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._spl_splitter_1.Panel2)).BeginInit();
			this._spl_splitter_1.Panel2.SuspendLayout();
			this._spl_splitter_1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._nav_navigator)).BeginInit();
			this._nav_navigator.SuspendLayout();
			this._ctm_attachment.SuspendLayout();
			this.SuspendLayout();
			// 
			// _web_browser
			// 
			this._web_browser.Location = new System.Drawing.Point(0, 0);
			this._web_browser.MinimumSize = new System.Drawing.Size(20, 20);
			this._web_browser.Name = "_web_browser";
			this._web_browser.Size = new System.Drawing.Size(531, 480);
			this._web_browser.TabIndex = 0;
			// 
			// _txt_textbox
			// 
			this._txt_textbox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._txt_textbox.Location = new System.Drawing.Point(0, 0);
			this._txt_textbox.Name = "_txt_textbox";
			this._txt_textbox.Size = new System.Drawing.Size(505, 480);
			this._txt_textbox.TabIndex = 1;
			this._txt_textbox.Text = "";
			// 
			// _pan_unknown
			// 
			this._pan_unknown.Controls.Add(this.label1);
			this._pan_unknown.Location = new System.Drawing.Point(0, 0);
			this._pan_unknown.Name = "_pan_unknown";
			this._pan_unknown.Size = new System.Drawing.Size(531, 480);
			this._pan_unknown.TabIndex = 15;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.Navy;
			this.label1.Location = new System.Drawing.Point(152, 198);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(353, 37);
			this.label1.TabIndex = 0;
			this.label1.Text = "COULD NOT PROCESS FILE";
			// 
			// _pic_picture
			// 
			this._pic_picture.Location = new System.Drawing.Point(0, 0);
			this._pic_picture.Name = "_pic_picture";
			this._pic_picture.Size = new System.Drawing.Size(531, 480);
			this._pic_picture.TabIndex = 2;
			this._pic_picture.TabStop = false;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this._btn_send_to_tray);
			this.panel3.Controls.Add(this._btn_next);
			this.panel3.Controls.Add(this._btn_back);
			this.panel3.Controls.Add(this._btn_close);
			this.panel3.Controls.Add(this._btn_save);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 492);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(847, 55);
			this.panel3.TabIndex = 3;
			this.panel3.Visible = false;
			// 
			// _btn_send_to_tray
			// 
			this._btn_send_to_tray.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._btn_send_to_tray.Location = new System.Drawing.Point(634, 11);
			this._btn_send_to_tray.Name = "_btn_send_to_tray";
			this._btn_send_to_tray.Size = new System.Drawing.Size(94, 35);
			this._btn_send_to_tray.TabIndex = 18;
			this._btn_send_to_tray.Values.Text = "Send To Intray";
			this._btn_send_to_tray.Click += new System.EventHandler(this._btn_send_to_tray_Click);
			// 
			// _btn_next
			// 
			this._btn_next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._btn_next.Location = new System.Drawing.Point(119, 11);
			this._btn_next.Name = "_btn_next";
			this._btn_next.Size = new System.Drawing.Size(101, 35);
			this._btn_next.TabIndex = 3;
			this._btn_next.Values.Text = "Next";
			this._btn_next.Click += new System.EventHandler(this._btn_back_Click);
			// 
			// _btn_back
			// 
			this._btn_back.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._btn_back.Location = new System.Drawing.Point(12, 11);
			this._btn_back.Name = "_btn_back";
			this._btn_back.Size = new System.Drawing.Size(101, 35);
			this._btn_back.TabIndex = 2;
			this._btn_back.Values.Text = "Previous";
			this._btn_back.Click += new System.EventHandler(this._btn_back_Click);
			// 
			// _btn_close
			// 
			this._btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._btn_close.Location = new System.Drawing.Point(734, 11);
			this._btn_close.Name = "_btn_close";
			this._btn_close.Size = new System.Drawing.Size(101, 35);
			this._btn_close.TabIndex = 1;
			this._btn_close.Values.Text = "Close";
			this._btn_close.Click += new System.EventHandler(this._btn_close_Click);
			// 
			// _btn_save
			// 
			this._btn_save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._btn_save.Location = new System.Drawing.Point(499, 11);
			this._btn_save.Name = "_btn_save";
			this._btn_save.Size = new System.Drawing.Size(129, 35);
			this._btn_save.TabIndex = 0;
			this._btn_save.Values.Text = "Save In Mails Cabinet";
			this._btn_save.Click += new System.EventHandler(this._btn_save_Click);
			// 
			// _hdr_panel
			// 
			this._hdr_panel.BackColor = System.Drawing.Color.Green;
			this._hdr_panel.Dock = System.Windows.Forms.DockStyle.Top;
			this._hdr_panel.ForeColor = System.Drawing.Color.White;
			this._hdr_panel.GradientColorOne = System.Drawing.Color.Green;
			this._hdr_panel.GradientColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(187)))), ((int)(((byte)(222)))));
			this._hdr_panel.Location = new System.Drawing.Point(0, 0);
			this._hdr_panel.Name = "_hdr_panel";
			this._hdr_panel.Size = new System.Drawing.Size(847, 52);
			this._hdr_panel.SubTitle = "Processes Emails in Microsoft Outlook with SOLRIFEN";
			this._hdr_panel.TabIndex = 14;
			this._hdr_panel.Title = "Mail Viewer";
			// 
			// _btn_view_mail_file
			// 
			this._btn_view_mail_file.Dock = System.Windows.Forms.DockStyle.Top;
			this._btn_view_mail_file.Location = new System.Drawing.Point(0, 52);
			this._btn_view_mail_file.Name = "_btn_view_mail_file";
			this._btn_view_mail_file.Size = new System.Drawing.Size(847, 27);
			this._btn_view_mail_file.TabIndex = 17;
			this._btn_view_mail_file.Values.Text = "VIEW MAIL ITEM (MAIN FILE)";
			this._btn_view_mail_file.Click += new System.EventHandler(this._btn_view_mail_file_Click);
			// 
			// _spl_splitter_1
			// 
			this._spl_splitter_1.Cursor = System.Windows.Forms.Cursors.Default;
			this._spl_splitter_1.Dock = System.Windows.Forms.DockStyle.Fill;
			this._spl_splitter_1.Location = new System.Drawing.Point(0, 79);
			this._spl_splitter_1.Name = "_spl_splitter_1";
			// 
			// _spl_splitter_1.Panel1
			// 
			this._spl_splitter_1.Panel1.Controls.Add(this._nav_navigator);
			this._spl_splitter_1.Panel1.Controls.Add(this._txt_textbox);
			this._spl_splitter_1.Panel1.Controls.Add(this._web_browser);
			this._spl_splitter_1.Panel1.Controls.Add(this._pan_unknown);
			this._spl_splitter_1.Panel1.Controls.Add(this._pic_picture);
			// 
			// _spl_splitter_1.Panel2
			// 
			this._spl_splitter_1.Panel2.Controls.Add(this._lvw_attachment);
			this._spl_splitter_1.SeparatorStyle = SOLRIFEN.Components.Toolkit.SeparatorStyle.HighProfile;
			this._spl_splitter_1.Size = new System.Drawing.Size(847, 413);
			this._spl_splitter_1.SplitterDistance = 617;
			this._spl_splitter_1.TabIndex = 18;
			// 
			// _nav_navigator
			// 
			this._nav_navigator.Dock = System.Windows.Forms.DockStyle.Fill;
			this._nav_navigator.Location = new System.Drawing.Point(0, 0);
			this._nav_navigator.Name = "_nav_navigator";
			this._nav_navigator.NavigatorMode = SOLRIFEN.Components.Navigator.NavigatorMode.Panel;
			this._nav_navigator.Size = new System.Drawing.Size(617, 413);
			this._nav_navigator.TabIndex = 16;
			this._nav_navigator.Text = "kryptonNavigator1";
			// 
			// _lvw_attachment
			// 
			this._lvw_attachment.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this._col_column});
			this._lvw_attachment.ContextMenuStrip = this._ctm_attachment;
			this._lvw_attachment.Dock = System.Windows.Forms.DockStyle.Fill;
			this._lvw_attachment.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._lvw_attachment.Location = new System.Drawing.Point(0, 0);
			this._lvw_attachment.Name = "_lvw_attachment";
			this._lvw_attachment.Size = new System.Drawing.Size(225, 413);
			this._lvw_attachment.TabIndex = 0;
			this._lvw_attachment.UseCompatibleStateImageBehavior = false;
			this._lvw_attachment.View = System.Windows.Forms.View.Details;
			this._lvw_attachment.DoubleClick += new System.EventHandler(this._lvw_attachment_DoubleClick);
			// 
			// _col_column
			// 
			this._col_column.Text = "Attachment(s)";
			this._col_column.Width = 198;
			// 
			// _ctm_attachment
			// 
			this._ctm_attachment.Font = new System.Drawing.Font("Segoe UI", 9F);
			this._ctm_attachment.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this._mnu_save_all,
			this.toolStripMenuItem1,
			this._mnu_send_all_to_intray});
			this._ctm_attachment.Name = "_ctm_attachment";
			this._ctm_attachment.Size = new System.Drawing.Size(163, 54);
			// 
			// _mnu_save_all
			// 
			this._mnu_save_all.Name = "_mnu_save_all";
			this._mnu_save_all.Size = new System.Drawing.Size(162, 22);
			this._mnu_save_all.Text = "Save To Cabinet ";
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(159, 6);
			// 
			// _mnu_send_all_to_intray
			// 
			this._mnu_send_all_to_intray.Name = "_mnu_send_all_to_intray";
			this._mnu_send_all_to_intray.Size = new System.Drawing.Size(162, 22);
			this._mnu_send_all_to_intray.Text = "Send To Intray";
			this._mnu_send_all_to_intray.Click += new System.EventHandler(this._mnu_send_all_to_intray_Click);
			// 
			// viewSwitch1
			// 
			this.viewSwitch1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.viewSwitch1.ListView = this._lvw_attachment;
			this.viewSwitch1.Location = new System.Drawing.Point(793, 52);
			this.viewSwitch1.Name = "viewSwitch1";
			this.viewSwitch1.ShowView = SOLRIFEN.Components.ViewSwitch.SwitchView.All;
			this.viewSwitch1.Size = new System.Drawing.Size(54, 26);
			this.viewSwitch1.TabIndex = 19;
			// 
			// MailViewer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.ClientSize = new System.Drawing.Size(847, 547);
			this.Controls.Add(this.viewSwitch1);
			this.Controls.Add(this._spl_splitter_1);
			this.Controls.Add(this._btn_view_mail_file);
			this.Controls.Add(this._hdr_panel);
			this.Controls.Add(this.panel3);
			this.MinimumSize = new System.Drawing.Size(592, 406);
			this.Name = "MailViewer";
			this.Text = "Email Manager - MailViewer";
			this.Load += new System.EventHandler(this.MailViewer_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MailViewer_FormClosing);
			this._pan_unknown.ResumeLayout(false);
			this._pan_unknown.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._pic_picture)).EndInit();
			this.panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._spl_splitter_1.Panel1)).EndInit();
			this._spl_splitter_1.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._spl_splitter_1.Panel2)).EndInit();
			this._spl_splitter_1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._spl_splitter_1)).EndInit();
			this._spl_splitter_1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._nav_navigator)).EndInit();
			this._nav_navigator.ResumeLayout(false);
			this._ctm_attachment.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#region Form Events

		private void MailViewer_Load(object sender, EventArgs e)
		{
			_btn_back.Enabled = ShowPrevious;
			_btn_next.Enabled = ShowNext;
			// The column takes 95% of the list width, e.g. 225 pixels gives 213.75, which rounds
			// to 214.
			_lvw_attachment.Columns.Add("", Convert.ToInt32(_lvw_attachment.Width * 0.95), HorizontalAlignment.Left);
			_pic_picture.SizeMode = PictureBoxSizeMode.StretchImage;

			if (ResourceManager != null)
			{
				_img_list = new ImageList();
				// The icon and image list are built only when ResourceManager is set, but
				// SetupMailToolStrip reads its bitmaps in any case.
				_hdr_panel.Icon = IconFromBitmap(ResourceManager.Bitmaps["__mail"]);
				_img_list.Images.Add(IconFromBitmap(ResourceManager.Bitmaps["__document", 32, 32]));
				_lvw_attachment.LargeImageList = _img_list;
			}

			// Cabinets must be loaded before ShowCurrentFile, because the mail toolbar builds its
			// Save drop-down from them.
			LoadCabinets();
			ShowCurrentFile();

			if (Attachments != null)
				LoadAttachments();
			else if (DetailedAttachments != null)
				LoadDetailedAttachments();

			// Fills the context menu's Save To Cabinet entry with one item per cabinet; clicking
			// one merges the selected attachments.
			CreateCabinetContextCabinetMenu(_mnu_save_all, _mnu_save_all_Click);
		}

		private void MailViewer_FormClosing(object sender, FormClosingEventArgs e)
		{
			CleanUp();
		}

		/// <summary>
		/// Opens the mail as "Main File"; when no page comes back (unsupported type) the toolbar is
		/// not built.
		/// </summary>
		private void ShowCurrentFile()
		{
			KryptonPageEx page = ShowCurrentFile("Main File");
			if (page == null) return;
			// Clears any items the page already has, so only the mail buttons below appear.
			page.ToolStrip.Items.Clear();
			SetupMailToolStrip(page.ToolStrip);
		}

		/// <summary>
		/// Setups the <see cref="ToolStrip"/> for the mail file.
		/// </summary>
		private void SetupMailToolStrip(ToolStrip toolstrip)
		{
			//	Previous
			ToolStripButton tsb_previous = new ToolStripButton("", this.ResourceManager.Bitmaps["__previous", 16, 16], null);
			tsb_previous.ToolTipText = "Previous Mail";
			tsb_previous.Text = "Previous Mail";
			tsb_previous.Name = "_tsb_previous";
			tsb_previous.Click += this._btn_back_Click;
			tsb_previous.Tag = null;

			//	Next
			ToolStripButton tsb_next = new ToolStripButton("", this.ResourceManager.Bitmaps["__next", 16, 16], null);
			tsb_next.ToolTipText = "Next Mail";
			tsb_next.Text = "Next Mail";
			tsb_next.Name = "_tsb_next";
			tsb_next.Click += this._btn_back_Click;
			tsb_next.Tag = null;

			//	Separator
			ToolStripSeparator tss_separator = new ToolStripSeparator();

			//	Save
			ToolStripSplitButton tsb_save = new ToolStripSplitButton("", this.ResourceManager.Bitmaps["__save", 16, 16]);
			tsb_save.ToolTipText = "Save To Mails Cabinet";
			tsb_save.Text = "Save To Mails Cabinet";
			tsb_save.Name = "_tsb_save";
			tsb_save.ButtonClick += this._btn_save_Click;
			tsb_save.Tag = null;
			// The Save split button shows only when Globals.MailsCabinetExist is true; its
			// drop-down still lists every cabinet the user may view.
			tsb_save.Visible = Globals.MailsCabinetExist;

			CreateCabinetContextCabinetMenu(tsb_save, this._cabinet_menu_Click);

			//	Send To Tray
			ToolStripButton tsb_intray = new ToolStripButton("", this.ResourceManager.Bitmaps["__intray", 16, 16], null);
			tsb_intray.ToolTipText = "Send To Intray";
			tsb_intray.Text = "Send To Intray";
			tsb_intray.Name = "_tsb_intray";
			tsb_intray.Click += this._btn_send_to_tray_Click;
			tsb_intray.Tag = null;

			//	Close
			ToolStripButton tsb_close = new ToolStripButton("", this.ResourceManager.Bitmaps["__cancel", 16, 16], null);
			tsb_close.ToolTipText = "Close";
			tsb_close.Text = "Close";
			tsb_close.Name = "_tsb_close";
			tsb_close.Click += this._btn_close_Click;
			tsb_close.Tag = null;

			// Every item in the strip, including any added before, then gets the display style
			// from the user's viewer setting.
			toolstrip.Items.AddRange(new ToolStripItem[] 
			{
				tsb_previous,
				tsb_next,
				tss_separator,
				tsb_save,
				tsb_intray,
				tsb_close
			});

			//	Setup Style
			foreach (ToolStripItem tsb in toolstrip.Items)
				tsb.DisplayStyle = SettingManager.GetUserSetting<ToolStripItemDisplayStyle>(UserSettingTitles.Viewer_MailFile_BarDisplayStyle);
		}

		/// <summary>
		/// Setups the <see cref="ToolStrip"/> for the attachment file.
		/// </summary>
		private void SetupAttachmentToolStrip(ToolStrip toolstrip, AttachmentHelper helper)
		{
			//	Save
			ToolStripSplitButton tsb_save = new ToolStripSplitButton("", this.ResourceManager.Bitmaps["__save", 16, 16]);
			tsb_save.ToolTipText = "Save To Mails Cabinet";
			tsb_save.Text = "Save To Mails Cabinet";
			tsb_save.Name = "_tsb_save";
			tsb_save.ButtonClick += this._btn_save_attachment_Click;
			tsb_save.Tag = helper;
			tsb_save.Visible = Globals.MailsCabinetExist;

			CreateCabinetContextCabinetMenu(tsb_save, this._attachment_cabinet_menu_Click);

			//	Send To Tray
			ToolStripButton tsb_intray = new ToolStripButton("", this.ResourceManager.Bitmaps["__cabinet", 16, 16], null);
			tsb_intray.ToolTipText = "Send To Intray";
			tsb_intray.Text = "Send To Intray";
			tsb_intray.Name = "_tsb_intray";
			tsb_intray.Click += this._btn_send_attachment_to_tray_Click;
			tsb_intray.Tag = helper;

			//	Close
			ToolStripButton tsb_close = new ToolStripButton("", this.ResourceManager.Bitmaps["__cancel", 16, 16], null);
			tsb_close.ToolTipText = "Close";
			tsb_close.Text = "Close";
			tsb_close.Name = "_tsb_close";
			tsb_close.Click += this._btn_close_Click;
			tsb_close.Tag = null;

			toolstrip.Items.AddRange(new ToolStripItem[]
			{
				tsb_save,
				tsb_intray,
				tsb_close
			});

			//	Setup Style
			foreach (ToolStripItem tsb in toolstrip.Items)
				tsb.DisplayStyle = SettingManager.GetUserSetting<ToolStripItemDisplayStyle>(UserSettingTitles.Viewer_MailFile_BarDisplayStyle);
		}

		/// <summary>
		/// Unsupported types open no page: the file goes to its associated program when it has an
		/// extension that the shell does not mark as dangerous, and null is returned. Otherwise a
		/// viewer page is created, added and selected, and the form setup manager opens the
		/// document in the control stored in the page's Tag.
		/// </summary>
		private KryptonPageEx ShowCurrentFile(string title)
		{
			IFormSetupManager sm = this.FormSetupManager;
			var path = CurrentFile;
			KryptonPageEx page = null;

			var ext = Path.GetExtension(CurrentFile);
			var _desc = SOLRIFENFileType.GetSupportedFileTypeCategory(ext);

			if (_desc == SupportedFileTypeCategory.Unknown)
			{
				// A file with no extension, or a dangerous one, is never started and nothing is
				// shown.
				if (!String.IsNullOrEmpty(ext) && !AssocIsDangerous(ext))
					System.Diagnostics.Process.Start(path);
				return null;
			}

			page = sm.CreateViewerPage(
				path, title, null, 0, _desc);

			if (page == null) return null;

			_nav_navigator.SuspendLayout();
			_nav_navigator.Pages.Add(page);

			// A single page shows as a plain panel; from the second page on, the navigator
			// switches to tabs, e.g. the mail plus one opened attachment.
			if (_nav_navigator.Pages.Count > 1)
				_nav_navigator.NavigatorMode = global::SOLRIFEN.Components.Navigator.NavigatorMode.BarRibbonTabGroup;

			_nav_navigator.ResumeLayout(true);

			_nav_navigator.SelectedPage = page;
			// Runs after the page is selected, with the control the setup manager put into
			// page.Tag.
			sm.OpenDocument(_desc, (Control)page.Tag);

			return page;
		}

		/// <summary>
		/// Items are named "Attachment 1", "Attachment 2" and so on in list order; an empty or null
		/// list collapses the attachment panel instead.
		/// </summary>
		private void LoadAttachments()
		{
			if (Attachments != null)
			{
				if (Attachments.Count <= 0)
				{
					ShowAttachmentPanel(false);
					return;
				}

				Int32 i = 1;
				_lvw_attachment.Items.Clear();

				foreach (String _file in Attachments)
				{
					// Image index 0 is the document icon added in Load, when ResourceManager was
					// set.
					ListViewItem _item = new ListViewItem("Attachment " + i, 0);
					_item.Tag = new AttachmentHelper(_file, _item.Text);

					_lvw_attachment.Items.Add(_item);
					i++;
				}

				return;
			}

			ShowAttachmentPanel(false);
		}

		/// <summary>
		/// The dictionary key is the file path; the list shows the attachment's DisplayName, while
		/// the helper's display text is its FileName, so the page title can differ from the list
		/// text.
		/// </summary>
		private void LoadDetailedAttachments()
		{
			if (DetailedAttachments != null)
			{
				if (DetailedAttachments.Count <= 0)
				{
					ShowAttachmentPanel(false);
					return;
				}

				_lvw_attachment.Items.Clear();

				foreach (String _key in DetailedAttachments.Keys)
				{
					ListViewItem _item = new ListViewItem(DetailedAttachments[_key].DisplayName, 0);
					_item.Tag = new AttachmentHelper(_key, DetailedAttachments[_key].FileName);

					_lvw_attachment.Items.Add(_item);
				}

				return;
			}

			ShowAttachmentPanel(false);
		}

		/// <summary>
		/// Hide or show the attachment panel on right hand side of the viewer.
		/// </summary>
		private void ShowAttachmentPanel(Boolean show)
		{
			if (show)
			{
				_spl_splitter_1.Panel2Collapsed = false;
				_spl_splitter_1.Panel2MinSize = 200;
				// The list panel gets 15% of the parent width, e.g. 847 pixels puts the splitter
				// at 720 (719.95 rounded).
				_spl_splitter_1.SplitterDistance = Convert.ToInt32(0.85 * _spl_splitter_1.Parent.Width);
			}
			else
			{
				_spl_splitter_1.Panel2Collapsed = true;
				_spl_splitter_1.Panel2MinSize = 0;
			}
		} 

		#endregion

		#region Form Helper Methods

		/// <summary>
		/// Deletes the files for which SOLRIFEN is responsible for.
		/// </summary>
		private void CleanUp()
		{
			// A failing deletion is ignored on its own, so the remaining files are still deleted;
			// both Attachments and DetailedAttachments are walked.
			DeleteFileSilently(Filename);
			if (Attachments != null)
				foreach (String _file in Attachments)
					DeleteFileSilently(_file);
			if (DetailedAttachments != null)
				foreach (String _file in DetailedAttachments.Keys)
					DeleteFileSilently(_file);
		}

		private static void DeleteFileSilently(String file)
		{
			try
			{
				File.Delete(file);
			}
			catch
			{
				//	Ignored
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Event for cabinet context menu "Save To" button.
		/// </summary>
		private void _cabinet_menu_Click(object sender, EventArgs e)
		{
			// The cabinet comes from the clicked item's Tag, set by
			// CreateCabinetContextCabinetMenu; ID 0 raises no event.
			Int32 _cabinet_id = ((ICabinet)((ToolStripMenuItem)sender).Tag).ID;
			ICabinet cabinet = new CabinetManager().Get(_cabinet_id);

			if (_cabinet_id == 0) return;

			if (DocumentSaveToOtherCabinetRequested != null)
				DocumentSaveToOtherCabinetRequested(this, new GenericObjectEventArgs(cabinet, Filename));
		}

		/// <summary>
		/// Event for context menu "Save-To" button
		/// </summary>
		private void _attachment_cabinet_menu_Click(object sender, EventArgs e)
		{
			ToolStripItem sender_item = ((ToolStripMenuItem)sender);

			Int32 _cabinet_id = ((ICabinet)sender_item.Tag).ID;
			ICabinet cabinet = new CabinetManager().Get(_cabinet_id);

			if (_cabinet_id == 0) return;

			// OwnerItem is the attachment's Save split button, whose Tag holds the helper set in
			// SetupAttachmentToolStrip.
			AttachmentHelper _helper = sender_item.OwnerItem.Tag as AttachmentHelper;

			if (AttachmentSaveToOtherCabinetRequested != null)
				AttachmentSaveToOtherCabinetRequested(this, new GenericObjectEventArgs(cabinet, _helper));
		}

		private void InputDocument(ICabinet cabinet)
		{
		}

		private void InputAttachmentDocument(ICabinet cabinet)
		{
		}

		#endregion

		#region Helper Methods

		/// <summary>
		/// Adds one drop-down item per cabinet the user may view, with the cabinet in Tag; handlers
		/// read it back from there, so they must be built after LoadCabinets.
		/// </summary>
		private void CreateCabinetContextCabinetMenu(ToolStripDropDownItem button, EventHandler handler)
		{
			foreach (ICabinet _cabinet in Cabinets)
			{
				if (!CoreSingletonManager.CoreSecurity.HasPermission(CoreSingletonManager.CoreSecurity.ViewCabinet, _cabinet.ID))
					continue;

				var _item = new ToolStripMenuItem();
				// A new delegate wraps the handler, so the item passes itself as sender.
				_item.Click += new EventHandler(handler.Invoke);
				_item.Tag = _cabinet;
				_item.Text = _cabinet.DisplayName + "...";
				_item.Image = CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__cabinet", 16, 16];
				button.DropDownItems.Add(_item);
			}
		}

		/// <summary>
		/// Loads the available cabinets.
		/// </summary>
		private void LoadCabinets()
		{
			// Replaces the list on each call; the false argument goes to GetAll unchanged.
			Cabinets = new CabinetManager().GetAll(false);
		}

		#endregion

		#region Button Events
		#region Close

		private void _btn_close_Click(object sender, EventArgs e)
		{
			Close();
		} 

		#endregion

		#region Back

		/// <summary>
		/// Shared by the Next and Previous buttons on the form and the toolbar; the direction comes
		/// from whether the sender's text contains "next" in any case, so renaming a button changes
		/// its direction.
		/// </summary>
		private void _btn_back_Click(object sender, EventArgs e)
		{
			KryptonButton btn = sender as KryptonButton;
			ToolStripButton tsb = sender as ToolStripButton;

			if (btn != null)
			{
				if (btn.Text.ToLowerInvariant().Contains("next"))
					NextOrPreviousDocumentRequested(this, new NextOrPreviousEventArgs(SelectedItem, MoveType.Next));
				else
					NextOrPreviousDocumentRequested(this, new NextOrPreviousEventArgs(SelectedItem, MoveType.Previous));
			}

			if (tsb != null)
			{
				if (tsb.Text.ToLowerInvariant().Contains("next"))
					NextOrPreviousDocumentRequested(this, new NextOrPreviousEventArgs(SelectedItem, MoveType.Next));
				else
					NextOrPreviousDocumentRequested(this, new NextOrPreviousEventArgs(SelectedItem, MoveType.Previous));
			}
		}

		#endregion

		#region View Main File

		private void _btn_view_mail_file_Click(object sender, EventArgs e)
		{
			// Points back to the mail and opens it as another "Main File" page; the existing pages
			// stay open.
			CurrentFile = Filename;
			ShowCurrentFile();
		}

		#endregion

		#region Save

		private void _btn_save_Click(object sender, EventArgs e)
		{
			if (DocumentSaveRequested != null)
				DocumentSaveRequested(this, new GenericObjectEventArgs(false, SelectedItem));

			// Closing runs CleanUp through FormClosing, so the event handler has to finish its
			// work with the files before it returns.
			Close();
		}

		#endregion

		#region Send To Tray 

		private void _btn_send_to_tray_Click(object sender, EventArgs e)
		{
			if (SendToIntrayRequested != null)
				SendToIntrayRequested(this, new GenericObjectEventArgs(false, SelectedItem));

			Close();
		} 

		#endregion

		#endregion

		#region Attachment

		private void _btn_save_attachment_Click(object sender, EventArgs e)
		{
			// The sender's Tag is the AttachmentHelper attached to the attachment toolbar button.
			if (AttachmentSaveRequested != null)
				AttachmentSaveRequested(this, new GenericObjectEventArgs(((ToolStripItem)sender).Tag));
		}

		private void _btn_send_attachment_to_tray_Click(object sender, EventArgs e)
		{
			if (SendAttachmentToTrayRequested != null)
				SendAttachmentToTrayRequested(this, new GenericObjectEventArgs(((ToolStripItem)sender).Tag));
		}

		#endregion

		#region Events

		private void _lvw_attachment_DoubleClick(object sender, EventArgs e)
		{
			if (_lvw_attachment.SelectedItems.Count > 0)
			{
				AttachmentHelper helper =
					(AttachmentHelper)_lvw_attachment.SelectedItems[0].Tag;

				// Only the first selected item is opened when several are selected.
				SelectedAttachmentItem = _lvw_attachment.SelectedItems[0];

				String _filename = helper.Filename;

				CurrentFile = _filename;

				// The helper's display text becomes the page title; an unsupported attachment gets
				// no page or toolbar.
				KryptonPageEx x = ShowCurrentFile(helper.DisplayName);
				if (x != null)
				{
					x.ToolStrip.Items.Clear();
					SetupAttachmentToolStrip(x.ToolStrip, helper);
				}
			}
		}

		/// <summary>
		/// Saves the all attachements in one document
		/// </summary>
		private void _mnu_save_all_Click(object sender, EventArgs e)
		{
			// The sender is a cabinet item under Save To Cabinet, so its Tag is the target
			// cabinet.
			ToolStripMenuItem mnu = sender as ToolStripMenuItem;
			ICabinet cabinet = mnu.Tag as ICabinet;

			// The array is sized from the selection, so its order and count match the helpers
			// collection.
			String[] _filenames = new String[_lvw_attachment.SelectedItems.Count];
			Int32 i = 0;
			IMergeProcessResult result;
			Collection<AttachmentHelper> helpers = new Collection<AttachmentHelper>();

			foreach (ListViewItem _item in _lvw_attachment.SelectedItems)
			{
				AttachmentHelper _helper = _item.Tag as AttachmentHelper;
				helpers.Add(_helper);
				_filenames[i++] = _helper.Filename;
			}

			// The merge manager is found by the interface's full type name; the selected files are
			// merged into one result, which goes out with the cabinet and the helpers.
			var fm = UISideFunctions.Managers[typeof(IFileMergeManager).ToString()] as IFileMergeManager;
			fm.MergePaths(_filenames, out result);

			if (AttachmentSaveToOtherCabinetRequested != null)
				AttachmentSaveToOtherCabinetRequested(this, new GenericObjectEventArgs(cabinet, result, helpers));
		}

		/// <summary>
		/// Sends all attachments to Intray
		/// </summary>
		private void _mnu_send_all_to_intray_Click(object sender, EventArgs e)
		{
			// Every selected attachment goes into one collection and one event; the form stays
			// open.
			Collection<AttachmentHelper> helpers = new Collection<AttachmentHelper>();

			foreach (ListViewItem _item in _lvw_attachment.SelectedItems)
			{
				AttachmentHelper _helper = _item.Tag as AttachmentHelper;
				helpers.Add(_helper);
			}

			if (SendAttachmentToTrayRequested != null)
				SendAttachmentToTrayRequested(this, new GenericObjectEventArgs(helpers));
		} 
		#endregion
	}
}
