/*
 * Wraps a standard progress bar in a user control whose Visible and Value properties can be bound
 * by name to editor variables. The inner bar fills the control, and both bindings target the inner
 * bar rather than the wrapper. Changing either variable name or the service provider calls
 * UpdateBinding, which refreshes both bindings against the current provider.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;

namespace Zallevia.EditorSDK.Forms
{
  /// <summary>
  /// Summary description for ProgressBar.
  /// </summary>
  [ComVisible(false)]
  public class ProgressBar : System.Windows.Forms.UserControl, IEditorService
  {
    private IEditorServiceProvider serviceProvider; 

    private string visibleVar;

    private System.Windows.Forms.ProgressBar progressBar1;
    /// <summary>
    /// VarBinding.UpdateBinding receives this field by ref, together with visibleVar, on each
    /// update. valueBinding is handled the same way with valueVar.
    /// </summary>
    private VarBinding visibleBinding;
    private string valueVar;
    private VarBinding valueBinding;
    private System.ComponentModel.Container components = null;

    public ProgressBar()
    {
      InitializeComponent();
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
              ServiceProvider = null; // force cleanup of event registrations 
              
              if (components != null)
          components.Dispose();
          
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code
    
        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar1.Location = new System.Drawing.Point(0, 0);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(150, 150);
            this.progressBar1.TabIndex = 0;
            // 
            // ProgressBar
            // 
            this.Controls.Add(this.progressBar1);
            this.Name = "ProgressBar";
            this.ResumeLayout(false);

        }
    #endregion
    
    #region Properties
    /// <summary>
    /// Name of the Variable used for Visible property.
    /// </summary>
    [Category("Editor - Variable Link"),
    DefaultValue(null)]
    public string VisibleVar
    {
      get
      {
        return visibleVar;
      }
      set
      {
        // An empty name is stored as null, so "" and null behave the same and match the designer
        // default of null.
        if (value != null && value.Length == 0)
          value = null;

        visibleVar = value;

        UpdateBinding();
      }
    }


        /// <summary>
        /// Name of the Variable used for Value property.
        /// </summary>
        [Category("Editor - Variable Link"),
        DefaultValue(null)]
        public string ValueVar
        {
            get
            {
                return valueVar; 
            }
            set
            {
                if (value != null && value.Length == 0)
                    value = null;

                valueVar = value;

                UpdateBinding();
            }
        }

        #endregion


    #region VarBinding

    private void UpdateBinding()
    {
      // Both bindings are refreshed on each call, even when only one name changed. The provider
      // passed here may be null, as it is during Dispose.
      VarBinding.UpdateBinding(ref visibleBinding, visibleVar, progressBar1, "Visible",false, ServiceProvider);
            VarBinding.UpdateBinding(ref valueBinding, valueVar, progressBar1, "Value", false, ServiceProvider);
    }

    #endregion

    #region Editor specific code

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    Browsable(false)]
    public IEditorServiceProvider ServiceProvider
    {
      get
      {
        return serviceProvider; 
      }
      set
      {
        if (value != serviceProvider)
        {
          // Rebinding happens only on a real change. In Dispose, the null assignment drives this
          // path.
          serviceProvider = value;
          UpdateBinding();
        }
      }
    }

    #endregion
  }
}
