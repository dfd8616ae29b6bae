/*
 * Extender component that gives every Control a ToolTip and an ErrorIconAlignment property and
 * keeps one ToolTip wrapper per control in a Hashtable. Each wrapper is built with the provider's
 * own tooltip and error provider, which the wrapper treats as external, so one pair serves all
 * controls and no wrapper disposes them. Changes to Translate, ServiceProvider, InnerToolTip and
 * InnerErrorProvider are pushed to every stored wrapper. The static SetToolTip helper creates a
 * provider on demand and disposes it, setting the caller's reference to null, once no controls
 * remain.
 */
namespace Zallevia.EditorSDK.Forms
{
	using System;
	using System.ComponentModel;
	using System.Collections;
	using System.Windows.Forms;


    [ProvideProperty("ToolTip", typeof(System.Windows.Forms.Control))]
	[ProvideProperty("ErrorIconAlignment", typeof(System.Windows.Forms.Control))]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ToolTipProvider : System.ComponentModel.Component, IEditorService, System.ComponentModel.IExtenderProvider 
    {
        #region Private member

		private System.Windows.Forms.ToolTip innerToolTip;
        private bool innerToolTipIsExt;
        /// <summary>
        /// Holds the tooltip made in InitializeComponent, so components.Dispose disposes it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Maps each extended Control to its ToolTip; an entry exists only after a non-empty tip or
        /// an icon alignment was set for that control.
        /// </summary>
        private Hashtable toolTips;

        private IEditorServiceProvider serviceProvider;

		/// <summary>
		/// Copied into each new wrapper and pushed to all existing ones when changed.
		/// </summary>
		private bool translate = true;

		private System.Windows.Forms.ErrorProvider innerErrorProvider;
		private bool innerErrorProviderIsExt;
        #endregion
        #region Constructor

		public ToolTipProvider( IContainer container )
        {
            // Adding to the container lets the container dispose this provider along with its
            // other components.
            if ( container != null )
                container.Add(this);
            InitializeComponent();
            toolTips = new Hashtable();
        }

        /// <summary>
        /// Marked obsolete with error set to true, so any call to it fails to compile.
        /// </summary>
        [Obsolete("Please use constructor \'ToolTipProvider(System.ComponentModel.IContainer container)\' to ensure full functionality", true)]
        public ToolTipProvider()
        {
            InitializeComponent();
            toolTips = new Hashtable();
        }

        #endregion

        #region Helper Funktionen

        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                // Resetting the service provider first passes null to every wrapper before the
                // wrappers are disposed.
                ServiceProvider = null;

				if(components != null)
				{
					components.Dispose();
				}
				// Wrapper Dispose clears each control's tip and error but leaves the shared
				// tooltip and error provider alone; those are disposed below only when owned.
				foreach (ToolTip toolTip in toolTips.Values)
					toolTip.Dispose();
                if ( innerErrorProvider != null && !innerErrorProviderIsExt)
					innerErrorProvider.Dispose();
				if (innerToolTip != null && !innerToolTipIsExt)
					innerToolTip.Dispose();
			}
			base.Dispose( disposing );
		}
        #endregion

		#region Static Helper

		public static string GetToolTip(ToolTipProvider provider, System.Windows.Forms.Control control)
		{
			if (provider != null)
				return provider.GetToolTip(control);
			return null;
		}

		public static void SetToolTip(ref ToolTipProvider provider, Control control, string toolTipText)
		{
			SetToolTip(ref provider, null, control, toolTipText);
		}

		/// <summary>
		/// Example: with provider null and text "Help", a provider is created in container and an
		/// entry added. A later call with "" or null removes that entry, Count drops to 0, and the
		/// provider is disposed and the reference set to null. Empty text with a null provider does
		/// nothing. Entries made by SetErrorIconAlignment keep Count above zero.
		/// </summary>
		public static void SetToolTip(ref ToolTipProvider provider, IContainer container, Control control, string toolTipText)
		{
			if (toolTipText != null && toolTipText.Length == 0)
				toolTipText = null;
			if (toolTipText != null && provider == null)
			{
				provider = new ToolTipProvider(container);
			}

			if (provider != null)
			{
				provider.SetToolTip(control, toolTipText);
				if (provider.toolTips.Count == 0)
				{
					provider.Dispose();
					provider = null;
				}
			}

		}
		#endregion
		#region Public Properties

		[Category("Editor - ToolTipProvider")]
		[DefaultValue((string)null)]
		public string GetToolTip(System.Windows.Forms.Control control)
		{
			// A control with no entry gives a null lookup and a null result.
			ToolTip toolTip = (ToolTip)toolTips[control];
			if ( toolTip != null )
				return toolTip.Text;
			return null;
		}

		public void SetToolTip(Control control, string toolTipText)
		{
			ToolTip toolTip = (ToolTip)toolTips[control];
			if (toolTipText != null && toolTipText.Length > 0)
			{
				if (toolTip == null)
				{
					// Translate and ServiceProvider are set before Text: the Translate setter
					// creates the wrapper's translator, so the ServiceProvider setter can give it
					// a translation table before the key arrives.
					toolTip = new ToolTip(control, innerToolTip, innerErrorProvider);
					toolTip.Translate = Translate;
					toolTip.ServiceProvider = ServiceProvider;
					toolTips[control] = toolTip;
				}
				toolTip.Text = toolTipText;
			}
			else
			{
				if (toolTip != null)
				{
					// Setting Text to null first clears the control's tip before the wrapper
					// leaves the table.
					toolTip.Text = null;
					toolTips.Remove(control);
				}
			}
		}

		[Category("Editor - ToolTipProvider")]
		[DefaultValue(ErrorIconAlignment.MiddleLeft)]
		public ErrorIconAlignment GetErrorIconAlignment(System.Windows.Forms.Control control)
		{
			// A control with no entry reports MiddleLeft, matching the DefaultValue.
			ToolTip toolTip = (ToolTip)toolTips[control];
			if (toolTip != null)
				return toolTip.ErrorIconAlignment;
			return ErrorIconAlignment.MiddleLeft;
		}

		public void SetErrorIconAlignment(Control control, ErrorIconAlignment errorIconAlignment)
		{
			// Creates a wrapper without text if needed; that entry stays in the table and counts
			// toward toolTips.Count.
			ToolTip toolTip = (ToolTip)toolTips[control];
			if (toolTip == null)
			{
				toolTip = new ToolTip(control, innerToolTip, innerErrorProvider);
				toolTip.Translate = Translate;
				toolTip.ServiceProvider = ServiceProvider;
				toolTips[control] = toolTip;
			}
			toolTip.ErrorIconAlignment = errorIconAlignment;
		}



		public System.Windows.Forms.ToolTip InnerToolTip
		{
			get
			{
				return innerToolTip;
			}
			set
			{
				// Null is ignored. The new tooltip is marked external and each wrapper switches to
				// it, clearing its control's text on the old one.
				if (value != null)
				{
					innerToolTip = value;
					innerToolTipIsExt = true;

					foreach (ToolTip toolTip in toolTips.Values)
						toolTip.InnerToolTip = value;
				}
			}
		}

		public System.Windows.Forms.ErrorProvider InnerErrorProvider
		{
			get
			{
				return innerErrorProvider;
			}
			set
			{
				if (value != null)
				{
					// An owned old provider is captured before the swap and disposed only after
					// every wrapper has moved, so each wrapper's setter can first clear its error
					// on the old one.
					System.Windows.Forms.ErrorProvider oldErrorProvider = innerErrorProviderIsExt ? null : innerErrorProvider;
					innerErrorProvider = value;
					innerErrorProviderIsExt = true;
					foreach (ToolTip toolTip in toolTips.Values)
                        toolTip.ErrorProvider = value;
					if (oldErrorProvider != null && oldErrorProvider != value)
						oldErrorProvider.Dispose();
				}
			}
		}

        [Browsable(true)]
		[DefaultValue(true)]
        public bool Translate
        {
            get
            {
				return translate;
            }
            set
            {
				translate = value;
				// Each wrapper reapplies its text under the new setting.
				foreach (ToolTip toolTip in toolTips.Values)
					toolTip.Translate = value;
            }
        }
		#endregion

		
        /// <summary>
        /// The tooltip is created inside components but the error provider is not, so Dispose
        /// handles the error provider on its own.
        /// </summary>
        private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			innerToolTip = new System.Windows.Forms.ToolTip(components);
			innerErrorProvider = new System.Windows.Forms.ErrorProvider();
        }

		[Browsable(false)]
		[DefaultValue((string)null)]
		public IEditorServiceProvider ServiceProvider
		{
			get
			{
				return serviceProvider;
			}
			set
			{
				// No equality check here; each wrapper's setter skips an unchanged value itself.
				serviceProvider = value;
				foreach (ToolTip toolTip in toolTips.Values)
				{
					toolTip.ServiceProvider = value;
				}
			}
		}

		#region IExtenderProvider Members

		/// <summary>
		/// Any Control can be extended.
		/// </summary>
		public bool CanExtend(object extendee)
		{
			if (extendee is System.Windows.Forms.Control)
				return true;
			return false;
		}

		#endregion
	}
}
