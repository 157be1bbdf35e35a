/*
 * Windows Forms panel that offers a mail tool choice through two radio buttons and also answers
 * the host's plugin queries. It hands out a fresh property bundle on each read, returns a constant
 * ID, accepts a startup path written by the host, and supplies a factory that returns a new
 * OutlookManager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SOLRIFEN.Components.Toolkit;
using SOLRIFEN.Shared;
using SOLRIFEN.Shared.Security;

namespace SOLRIFEN.Office
{
    public partial class ControlPanel : KryptonForm, IPlugin, IPluginWithUI, IDMSUIFunctions
    {
        public ControlPanel()
        {
            InitializeComponent();
        }

		public PluginProperties PluginProperties
		{
			get
			{
                // Built anew on every read, so the version comes from the running assembly and the
                // pass key is encrypted again each time.
                return new PluginProperties
                {
                    Name = ProductSettings.ProductName + " Office Manager",
                    Description = "Tools for Manging Mails, Events, etc.",
                    Version = Assembly.GetExecutingAssembly().GetName().Version,
                    Link = ProductSettings.ProductPluginURL,
                    Author = ProductSettings.ProductCompany,
                    Image = Icon,
                    Type = PluginType.SystemControl,
                    HasUI = true,
                    MenuText = "Office Manager",
                    PassKey = SuperCryptor.Encrypt("PASSKEY_PLACEHOLDER", "ENCRYPTION_KEY_PLACEHOLDER")
                };
			}
		}

        /// <summary>
        /// Only code inside this class can read the value back.
        /// </summary>
        public string HostStartupPath { private get; set; }

        /// <summary>
        /// Set by the host; GO hands it to the OutlookManager it opens.
        /// </summary>
        public DMSUIFunctionalities UISideFunctions { get; set; }

        /// <summary>
        /// The products of the Email Manager it opens.
        /// </summary>
        public HashSet<ProductType> SupportedProducts
        {
            get { return new HashSet<ProductType> { ProductType.ClearView, ProductType.Custodian, ProductType.Desktop, ProductType.Enterprise, ProductType.Express, ProductType.Professional }; }
        }
        
		public string UniqueID
		{
			get
			{
				// A fixed literal, so every read reports the same ID.
				return "{78916B8E-0511-460e-AA0D-01385D7D2619}";
			}
		}

		public object CreateInstance()
		{
            // Each call returns a separate OutlookManager, and nothing is cached on this form.
            return new OutlookManager();
        }
        
        
        private void _btn_go_Click(object sender, EventArgs e)
        {
            // The designer starts with Outlook checked and Other disabled, so this branch is the
            // one normally taken.
            if(_rad_outlook.Checked)
            {
                Form outlookManager = new OutlookManager { UISideFunctions = UISideFunctions, MdiParent = MdiParent };
                outlookManager.Show();
            }
            else
            {

            }
        }

        private void _btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ControlPanel_Load(object sender, EventArgs e)
        {

        }
    }
}
