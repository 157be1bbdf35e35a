/*
 * Non-visual component that owns a designer container and releases it on disposal; it holds no
 * other state or behavior.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace SOLRIFEN.Workflow.Components
{
    /// <summary>
    /// GUI Control For Designing Workflow
    /// </summary>
    public partial class WorkflowPanel : Component
    {
        #region constructor[s]
        /// <summary>
        /// Initializes a new instance of the WorkflowPanel class
        /// </summary>
        public WorkflowPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the WorkflowPanel class inside a container
        /// </summary>
        /// <param name="container"></param>
        public WorkflowPanel(IContainer container)
        {
            // Registering with the container first means that disposing the container also
            // disposes this panel.
            container.Add(this);
            InitializeComponent();
        }
        #endregion

        #region methods
        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The owned container is released only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
