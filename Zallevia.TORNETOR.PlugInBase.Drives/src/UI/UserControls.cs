// Written for this build from their callers (the drive plug-ins' pages, dialogs and online pages place these controls
// and derive their own from them): the first commit holds no declaration. They are editor controls: they get the
// plug-in's service provider and bind to its variables like the EditorSDK controls they are built on.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls
{
    /// <summary>The base of the drive plug-ins' user controls: an editor user control.</summary>
    public class BaseUserControl : Zallevia.EditorSDK.Forms.UserControl
    {
        /// <summary>Sets up the control once it has a service provider: help, then bindings, units, texts and tool tips.</summary>
        private readonly Zallevia.EditorSDK.Forms.ToolTipProvider tooltipProvider = new Zallevia.EditorSDK.Forms.ToolTipProvider((System.ComponentModel.IContainer)null);

        /// <summary>Gives the control's children their tool tips (translation keys of the plug-in's table).</summary>
        protected Zallevia.EditorSDK.Forms.ToolTipProvider TooltipProvider
        {
            get { return tooltipProvider; }
        }

        protected override void InitSP()
        {
            TooltipProvider.ServiceProvider = ServiceProvider;
            SetupHelp();
            base.InitSP();
            SetupDataBinding();
            SetupUnitTypes();
            SetupTranslations();
            SetupToolTips();
        }

        protected virtual void SetupDataBinding() { }
        protected virtual void SetupUnitTypes() { }
        protected virtual void SetupTranslations() { }
        protected virtual void SetupHelp() { }
        protected virtual void SetupToolTips() { }
    }

    /// <summary>A user control whose contents can be edited only with write access to the plug-in.</summary>
    public class EditabilityUserControl : BaseUserControl
    {
    }

    /// <summary>A value panel that shows a variable's value and cannot be edited.</summary>
    public class ReadOnlyValuePanel : Zallevia.EditorSDK.Forms.ValuePanel
    {
        public ReadOnlyValuePanel()
        {
            Editable = false;
        }
    }

    /// <summary>An icon with a text beside it.</summary>
    public class Iconbox : BaseUserControl
    {
        private System.Drawing.Icon icon;

        public System.Drawing.Icon Icon
        {
            get { return icon; }
            set
            {
                icon = value;
                Invalidate();
            }
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            if (icon != null) e.Graphics.DrawIcon(icon, new System.Drawing.Rectangle(0, 0, Width, Height));
        }
    }

    /// <summary>An entry of a tree combo box: a value, its text and the entries below it.</summary>
    public class Affiliation
    {
    }

    /// <summary>A combo box whose choices form a tree.</summary>
    public class TreeComboBox : BaseUserControl
    {
    }
}
