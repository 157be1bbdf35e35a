/*
 * Shows a fixed-size search dialog for one cabinet. On load it takes the form and setting managers
 * from UISideFunctions, has the form manager build an input panel for the cabinet's fields, sizes
 * the window to fit that panel and hooks every field control. Each field's control is found in
 * ControlsPanel under the name "__cnt_" plus the field name, so clearing, counting and event
 * wiring all depend on that naming. Typing switches the main button between "All" and "Search".
 * Clicking it reads the parameters through the form manager, opens a Record window under the same
 * MDI parent and hides this dialog.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SOLRIFEN.Components;
using SOLRIFEN.Components.Toolkit;
using SOLRIFEN.Core;
using SOLRIFEN.Shared;
using System.Collections.ObjectModel;
using System.Data.Common;
using System.Runtime.InteropServices;


namespace SOLRIFEN.Legacy
{
    public class Search : KryptonForm, ISeachForm, IDMSUIFunctions
    {
        #region Member(s)

        /// <summary>
        /// Stays null only when the parameterless constructor is used. Search_Load and Setup
        /// dereference it, so the dialog has to be built with a cabinet.
        /// </summary>
        private ICabinet _cabinet = null;
        private IFormSetupManager _form_manager;
        private ISettingManager _setting_manager;
        private HeaderPanel _hdp_header;
        private Panel _pan_controls;
        private KryptonButton _btn_cancel;
        private KryptonButton _btn_save_document;
        private ToolTip _tlt_tooltip;
        private KryptonButton _btn_clear;
        private EtchedLine etchedLine1;
        /// <summary>
        /// Defaults to true, but the single-argument constructor passes false. When it is true,
        /// Setup makes the window slightly transparent.
        /// </summary>
        private bool _fromscan = true;
        /// <summary>
        /// Has to be assigned through UISideFunctions before the form loads, because Search_Load
        /// reads both managers from it.
        /// </summary>
        private DMSUIFunctionalities _ui_side_funcs;
        private IContainer components = null;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool DestroyIcon(IntPtr hIcon);
        #endregion
        #region Constructor
        public Search()
        {
            InitializeComponent();
        }

        public Search(ICabinet cabinet)
            : this(cabinet, false)
        {
        }

        public Search(ICabinet cabinet, bool fromscan)
            : this()
        {
            _cabinet = cabinet;
            Tag = cabinet;
            _fromscan = fromscan;
        }
        #endregion
        #region Private Method(s)
        #region Event Handler(s)
        /// <summary>
        /// The order of steps matters: Setup needs both managers, and the loop over MDI children
        /// needs MdiParent to be set.
        /// </summary>
        private void Search_Load(object sender, EventArgs e)
        {
            try
            {
                // Hide the header if required
                //
                if (!_hdp_header.Visible)
                {
                    // With the header hidden, the field panel moves up to 5 pixels from the top
                    // instead of the designer's 58.
                    this._pan_controls.Top = 5;
                }

            }
            catch
            {
            }
            // Set the header's icon
            IntPtr _hicon = SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__search"].GetHicon();
            using (Icon _icon = Icon.FromHandle(_hicon))
            {
                _hdp_header.Icon = (Icon)_icon.Clone();
            }
            // The handle is a Win32 icon on Windows alone, where user32 is.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                DestroyIcon(_hicon);

            // Set the form's start position to centered
            StartPosition = FormStartPosition.CenterScreen;

            //Clear Background Windows
            foreach (Form _child in MdiParent.MdiChildren)
            {
                // Restores every window of the MDI parent to normal size. MdiParent must not be
                // null here, or the loop throws a NullReferenceException.
                _child.WindowState = FormWindowState.Normal;
            }

            // Initialize reference(s)
            //

            _form_manager = UISideFunctions.Managers[typeof(IFormSetupManager).ToString()] as IFormSetupManager;
            // Managers are keyed by the full name of their interface type. An entry of another
            // type becomes null through the as cast, and Setup then fails when it uses it.
            _setting_manager = UISideFunctions.Managers[typeof(ISettingManager).ToString()] as ISettingManager;

            // Call setup
            Setup();
        }

        private void Search_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void Search_Shown(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Builds the field panel and sizes the window around it. It runs once from Search_Load,
        /// after the managers have been set.
        /// </summary>
        private void Setup()
        {
            // Compose the sub-title
            //
            _hdp_header.SubTitle = string.Format(System.Globalization.CultureInfo.InvariantCulture, "Search Documents in {0}", _cabinet.DisplayName);
            // Clear the controls container
            //
            _pan_controls.Controls.Clear();
            Panel _fields_panel;
            // SetUp the controls panel
            //
            if (_fromscan) this.Opacity = 0.95;
            this.Text = _cabinet.DisplayName;
            // Read before the panel is built because the form manager takes it as an argument when
            // it creates the field controls.
            bool _auto_increment = _setting_manager.GetUserSetting<bool>(UserSettingTitles.IsAutoIncrement);
            ProductSettings.Initialize();
            // Picks between the two SetupInputPanel overloads. The longer call adds fixed extra
            // arguments when UseWinControls is set.
            if (ProductSettings.UseWinControls)
                _fields_panel = _form_manager.SetupInputPanel(_cabinet, FormType.Search, _auto_increment, false, "", "", true);
            else
                _fields_panel = _form_manager.SetupInputPanel(_cabinet, FormType.Search, _auto_increment);

            _fields_panel.Dock = DockStyle.Fill;
            _pan_controls.SuspendLayout();
            _pan_controls.Controls.Add(_fields_panel);
            _pan_controls.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            // The window grows to fit the generated fields. For example, a panel bottom of 200 and
            // a 52-pixel header give Height 292, and the next line gives the container 232.
            Height = _fields_panel.Bottom + _hdp_header.Height + 40;
            _pan_controls.Height = Height - 60;

            //Check for screen view
            _pan_controls.AutoScrollMargin = new Size(20, 100);

            // Applies when the window would reach within 100 pixels of the working area's bottom.
            // Scrolling is turned on, the container loses 100 pixels, the window gains 70 pixels
            // of width and loses 250 of height. The window from the example above (292 high) would
            // then shrink to 42.
            if (this.Bottom > Screen.PrimaryScreen.WorkingArea.Bottom - 100)
            {
                _pan_controls.AutoScrollMinSize = new Size(_pan_controls.Width, _pan_controls.Height - 30);
                _pan_controls.AutoScroll = true;
                _pan_controls.Height -= 100;
                Width += 70;
                Height -= 250;
            }
            else
            {
                _pan_controls.AutoScroll = false;
            }

            // Setting the minimum and maximum to the same size keeps the user from resizing the
            // window.
            this.MinimumSize = this.Size;
            this.MaximumSize = this.Size;

            _pan_controls.ResumeLayout(true);

            // Has to come after the panel is added, because PlugEvents finds each field's control
            // through ControlsPanel.
            PlugEvents();
        }

        /// <summary>
        /// Every cabinet field must have a control named "__cnt_" plus its name. Otherwise the
        /// lookup returns null and attaching a handler throws. Calling this twice would attach each
        /// handler twice.
        /// </summary>
        private void PlugEvents()
        {
            // Connect the events handler(s) to the TextChanged event for all controls on the panel
            //
            foreach (Field _field in _cabinet.Fields)
            {
                // Sets the control's name
                //
                Control _ctrl = ControlsPanel.Controls["__cnt_" + _field.Name];

                // TextChanged event
                //
                _ctrl.TextChanged += new EventHandler(Control_TextChanged);

                // KeyDown event
                //
                _ctrl.KeyUp += new KeyEventHandler(Control_KeyUp);
            }
        }


        private Collection<SearchParameter> GetSearchParams()
        {
            Collection<SearchParameter> _parameters = new Collection<SearchParameter>();

            object value = null;
            bool WithLikeComparism = false;
            ComparismType WithComparism = ComparismType.Equal;

            foreach (Field _f in _cabinet.Fields)
            {
                Control _ctrl = ControlsPanel.Controls["__cnt_" + _f.Name];
                if (_ctrl.GetType() == typeof(KryptonTextBox))
                {
                    if (_f.DataType.SystemType == typeof(string))
                        WithComparism = ComparismType.Like;
                    value = _ctrl.Text.Replace("*", "");
                }
                else if (_ctrl.GetType() == typeof(DateTimePicker))
                {
                    value = ((DateTimePicker)_ctrl).Value;
                    WithComparism = ComparismType.Equal;
                    WithLikeComparism = true;
                }
                else if (_ctrl.GetType() == typeof(KryptonMaskedTextBox))
                {
                    value = ((KryptonMaskedTextBox)_ctrl).Text;

                    DateTime _dt;
                    if (!DateTime.TryParse(value.ToString(), out _dt))
                        value = "";

                    WithComparism = ComparismType.Equal;
                    WithLikeComparism = true;
                }
                else if (_ctrl.GetType() == typeof(KryptonComboBox))
                {
                    value = ((KryptonComboBox)_ctrl).SelectedItem;
                    WithComparism = ComparismType.Equal;
                }
                if (value != null)
                {
                    if (value.ToString() != "" && value.ToString() != "(Auto Increment Value)")
                        _parameters.Add(new SearchParameter(new DataColumn(_f.Name), value, WithComparism, WithLikeComparism));
                    WithLikeComparism = false;
                }
            }

            return _parameters;
        }

        #endregion


        #region Event Handler(s)
        private void _btn_save_document_Click(object sender, EventArgs e)
        {
            // The form manager turns the current field values into search parameters. The button
            // reads "All" when every field is empty.
            Collection<SearchParameter> _search_params = _form_manager.ReadSearchParams(ControlsPanel, _cabinet.Fields, FormType.Search);
            Record _recordsearch = new Record(_cabinet, _search_params, false);
            // The Record window shares this dialog's MDI parent and UI functions, so it opens
            // inside the same main window with the same managers.
            _recordsearch.MdiParent = this.MdiParent;
            IDMSUIFunctions x = _recordsearch;
            x.UISideFunctions = this.UISideFunctions;
            _recordsearch.StartPosition = FormStartPosition.Manual;
            _recordsearch.FormClosing += new FormClosingEventHandler(Search_FormClosing);
            _recordsearch.Show();
            // The dialog is hidden rather than closed, so the form object stays alive after the
            // results open.
            this.Hide();
        }

        private void _btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void _btn_clear_Click(object sender, EventArgs e)
        {
            foreach (Field _f in _cabinet.Fields)
            {
                Control _ctrl = ControlsPanel.Controls["__cnt_" + _f.Name];
                // Clearing the text raises TextChanged on every control whose text changes, which
                // sets the main button back to "All".
                _ctrl.Text = "";
            }
        }
        /// <summary>
        /// Recounts all fields on every change rather than tracking the one control that changed.
        /// For example, with three fields of which one is filled, the counter is 1 and the button
        /// reads "Search". With none filled it reads "All".
        /// </summary>
        private void Control_TextChanged(object sender, EventArgs e)
        {
            int _counter = 0;
            foreach (Field _f in _cabinet.Fields)
            {
                Control _ctrl = ControlsPanel.Controls["__cnt_" + _f.Name];
                if (_ctrl.Text != "")
                    _counter++;

            }
            if (_counter > 0)
                this._btn_save_document.Text = "Search";
            else
                this._btn_save_document.Text = "All";
        }

        /// <summary>
        /// Event is fired once the user had released a pressed key
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_KeyUp(object sender, KeyEventArgs e)
        {
            Control ctrl = sender as Control;
            // Is the user pressing the ENTER button
            //
            if (e.KeyCode == Keys.Return)
            {
                //Load Record here
                _btn_save_document.PerformClick();
            }
        }


        #endregion

        #region ISeachForm
        /// <summary>
        /// These properties expose the dialog's buttons and cabinet through ISeachForm.
        /// </summary>
        public Control SearchXButton
        {
            get
            {
                return _btn_save_document;
            }
        }

        public Control ClearXButton
        {
            get
            {
                return _btn_clear;
            }
        }
        public Control CancelXButton
        {
            get
            {
                return _btn_cancel;
            }
        }

        public ICabinet Cabinet
        {
            get
            {
                return _cabinet;
            }
        }

        /// <summary>
        /// Returns the status strip that is used for this form.
        /// </summary>
        public StatusStrip StatusStrip
        {
            get
            {
                // This form has no status strip, so callers always get null.
                return null;
            }
        }

        public Control ControlsPanel
        {
            get
            {
                // Valid only after Setup has run. The first control in _pan_controls is the panel
                // that Setup added after clearing it, and that panel's first child holds the field
                // controls. Before Setup, this lookup fails.
                return (_pan_controls.Controls[0] as Panel).Controls[0] as Control;
            }
        }
        #endregion

        public DMSUIFunctionalities UISideFunctions { get { return _ui_side_funcs; } set { _ui_side_funcs = value; } }

        /// <summary>
        /// Disposes the designer container, which owns the tooltip and the header panel, before the
        /// base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Besides the layout, the designer sets AcceptButton to the search button and CancelButton
        /// to the cancel button, so Enter and Escape trigger them. TopMost keeps the dialog above
        /// other windows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._btn_clear = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._pan_controls = new System.Windows.Forms.Panel();
            this._btn_cancel = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._btn_save_document = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._tlt_tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.etchedLine1 = new SOLRIFEN.Components.EtchedLine();
            this._hdp_header = new SOLRIFEN.Components.HeaderPanel(this.components);
            this.SuspendLayout();
            // 
            // _btn_clear
            // 
            this._btn_clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btn_clear.ButtonStyle = SOLRIFEN.Components.Toolkit.ButtonStyle.Standalone;
            this._btn_clear.Location = new System.Drawing.Point(123, 192);
            this._btn_clear.Margin = new System.Windows.Forms.Padding(2);
            this._btn_clear.Name = "_btn_clear";
            this._btn_clear.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Global;
            this._btn_clear.Size = new System.Drawing.Size(80, 29);
            this._btn_clear.TabIndex = 29;
            this._btn_clear.Text = "Clear";
            this._btn_clear.Values.ExtraText = "";
            this._btn_clear.Values.Image = null;
            this._btn_clear.Values.ImageStates.ImageCheckedNormal = null;
            this._btn_clear.Values.ImageStates.ImageCheckedPressed = null;
            this._btn_clear.Values.ImageStates.ImageCheckedTracking = null;
            this._btn_clear.Values.Text = "Clear";
            this._btn_clear.Click += new System.EventHandler(this._btn_clear_Click);
            // 
            // _pan_controls
            // 
            this._pan_controls.AllowDrop = true;
            this._pan_controls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._pan_controls.AutoScroll = true;
            this._pan_controls.AutoScrollMargin = new System.Drawing.Size(0, 10);
            this._pan_controls.AutoScrollMinSize = new System.Drawing.Size(300, 100);
            this._pan_controls.AutoSize = true;
            this._pan_controls.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this._pan_controls.Location = new System.Drawing.Point(6, 58);
            this._pan_controls.Margin = new System.Windows.Forms.Padding(2, 2, 35, 20);
            this._pan_controls.Name = "_pan_controls";
            this._pan_controls.Size = new System.Drawing.Size(321, 126);
            this._pan_controls.TabIndex = 0;
            // 
            // _btn_cancel
            // 
            this._btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btn_cancel.ButtonStyle = SOLRIFEN.Components.Toolkit.ButtonStyle.Standalone;
            this._btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btn_cancel.Location = new System.Drawing.Point(246, 192);
            this._btn_cancel.Margin = new System.Windows.Forms.Padding(2);
            this._btn_cancel.Name = "_btn_cancel";
            this._btn_cancel.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Global;
            this._btn_cancel.Size = new System.Drawing.Size(80, 29);
            this._btn_cancel.TabIndex = 28;
            this._btn_cancel.Text = "Cancel";
            this._btn_cancel.Values.ExtraText = "";
            this._btn_cancel.Values.Image = null;
            this._btn_cancel.Values.ImageStates.ImageCheckedNormal = null;
            this._btn_cancel.Values.ImageStates.ImageCheckedPressed = null;
            this._btn_cancel.Values.ImageStates.ImageCheckedTracking = null;
            this._btn_cancel.Values.Text = "Cancel";
            this._btn_cancel.Click += new System.EventHandler(this._btn_cancel_Click);
            // 
            // _btn_save_document
            // 
            this._btn_save_document.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btn_save_document.ButtonStyle = SOLRIFEN.Components.Toolkit.ButtonStyle.Standalone;
            this._btn_save_document.Location = new System.Drawing.Point(6, 192);
            this._btn_save_document.Margin = new System.Windows.Forms.Padding(2);
            this._btn_save_document.Name = "_btn_save_document";
            this._btn_save_document.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Global;
            this._btn_save_document.Size = new System.Drawing.Size(80, 29);
            this._btn_save_document.TabIndex = 27;
            this._btn_save_document.Text = "All";
            this._btn_save_document.Values.ExtraText = "";
            this._btn_save_document.Values.Image = null;
            this._btn_save_document.Values.ImageStates.ImageCheckedNormal = null;
            this._btn_save_document.Values.ImageStates.ImageCheckedPressed = null;
            this._btn_save_document.Values.ImageStates.ImageCheckedTracking = null;
            this._btn_save_document.Values.Text = "All";
            this._btn_save_document.Click += new System.EventHandler(this._btn_save_document_Click);
            // 
            // etchedLine1
            // 
            this.etchedLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.etchedLine1.Location = new System.Drawing.Point(8, 184);
            this.etchedLine1.Margin = new System.Windows.Forms.Padding(2);
            this.etchedLine1.Name = "etchedLine1";
            this.etchedLine1.Size = new System.Drawing.Size(318, 3);
            this.etchedLine1.TabIndex = 30;
            // 
            // _hdp_header
            // 
            this._hdp_header.BackColor = System.Drawing.Color.Green;
            this._hdp_header.Dock = System.Windows.Forms.DockStyle.Top;
            this._hdp_header.ForeColor = System.Drawing.Color.White;
            this._hdp_header.GradientColorOne = System.Drawing.Color.Green;
            this._hdp_header.GradientColorTwo = System.Drawing.Color.FromArgb(174, 187, 222);
            this._hdp_header.Location = new System.Drawing.Point(0, 0);
            this._hdp_header.Margin = new System.Windows.Forms.Padding(2);
            this._hdp_header.Name = "_hdp_header";
            this._hdp_header.Size = new System.Drawing.Size(334, 52);
            this._hdp_header.SubTitle = "Search Documents In Cabinet";
            this._hdp_header.TabIndex = 11;
            this._hdp_header.Title = "Search Document";
            // 
            // Search
            // 
            this.AcceptButton = this._btn_save_document;
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.CancelButton = this._btn_cancel;
            this.ClientSize = new System.Drawing.Size(334, 226);
            this.Controls.Add(this._btn_clear);
            this.Controls.Add(this.etchedLine1);
            this.Controls.Add(this._btn_cancel);
            this.Controls.Add(this._btn_save_document);
            this.Controls.Add(this._hdp_header);
            this.Controls.Add(this._pan_controls);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Search";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Search Document";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Search_Load);
            this.Shown += new System.EventHandler(this.Search_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Search_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
