/*
 * Shows one FlagEdit for each entry of a bound variable's bit-flag enumeration, stacked top to
 * bottom, and sizes itself to fit them. The variable comes from VarName or VarLink through a
 * lazily created VarBinding. Setting either one, or InitSP when no flags exist yet, builds the
 * list; the setters and CleanupSP first unhook and dispose every FlagEdit and clear Controls.
 * flagEditControls is shared by every method. DoAutoSize re-stacks and resizes after font, flag
 * text, AutoSize or Refresh changes, while design mode shows 32 placeholder flags instead of a
 * binding.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

namespace Zallevia.EditorSDK.Forms
{
    public class BitfieldEdit : UserControl
    {
        #region Component Designer generated code

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public BitfieldEdit()
        {
            // Dieser Aufruf ist für den Windows Form-Designer erforderlich.
            InitializeComponent();

            // The defaults match the DefaultValue(true) attributes. The list must be created here
            // because every other method enumerates it without a null check, and the field
            // initializer leaves it null.
            autoSize = true;
            translate = true;
            flagEditControls = new ArrayList();
        }

        /// <summary> 
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region helper functions

        /// <summary>
        /// Does nothing in design mode, so the designer placeholders from OnHandleCreated stay.
        /// Controls.Clear removes every child control, not only the flags.
        /// </summary>
        private void CleanupFlagEditControls()
        {
            if (this.DesignMode)
                return;

            foreach (FlagEdit edit in flagEditControls)
            {
                // Unhooking before disposing means a disposed flag can no longer trigger
                // DoAutoSize on this control.
                edit.TextChanged -= new EventHandler(flagEdit_TextChanged);
                edit.Dispose();
            }
            flagEditControls.Clear();
            this.Controls.Clear();
        }


        #endregion

        #region Supported Value Types

        /// <summary>
        /// Handed to the binding as its SupportedValueTypes when the binding is first created.
        /// </summary>
        private static Type[] supportedValueTypes = new Type[] { typeof(Data.VariantInt) }; // nothing else supported by VarEnums

        #endregion

        #region dynamic properties

        #region Value

        /// <summary>
        /// The binding is created against the property name "Value", so this name must not change.
        /// Pushed values are ignored because each flag is given the variable itself through
        /// CheckedVarLink.
        /// </summary>
        private int Value
        {
            set
            {
                // dummy property to allow Binding to Data.Variable
            }

        }
        #endregion

        #region Binding
        private Zallevia.EditorSDK.Data.VarBinding binding;
        /// <summary>
        /// Created on first access from VarName, VarLink or ServiceProvider, so SupportedValueTypes
        /// is always set before the binding is used.
        /// </summary>
        private Zallevia.EditorSDK.Data.VarBinding Binding
        {
            get
            {
                if (binding == null)
                {
                    binding = new Zallevia.EditorSDK.Data.VarBinding(this, "Value");
                    binding.SupportedValueTypes = supportedValueTypes;
                }
                return binding;
            }
        }
        #endregion

        #region service manager
        /// <summary>
        /// Builds nothing, without an error, in design mode, without a variable, or when the
        /// binding reports a link or type error. It throws VarException when the variable has no
        /// enumeration or the enumeration is not a Flags one. It does not clear existing flags, so
        /// callers run it only on an empty list.
        /// </summary>
        private void InitFlagEditControls()
        {
            if (this.DesignMode)
                return;

            if (Binding.Var == null || Binding.LinkError || Binding.VarTypeError) return;
            Zallevia.Common.Parameter.ParaEnum enums = Binding.Var.EnumEntries;
            if (enums == null || !enums.Flags)
                throw new Data.VarException("BitfieldEdit.InitFlagEditControl(): variable '" + Binding.Var.FullName + "' does not contain a bit enumeration!");
            SuspendLayout();
            int curTop = 0;
            foreach (Zallevia.Common.Parameter.ParaEnumEntry enumEntry in enums)
            {
                FlagEdit edit = new FlagEdit();
                // The count is read before the Add, so a control named "bits" gets "bits_1",
                // "bits_2" and so on.
                edit.Name = this.Name + "_" + (flagEditControls.Count + 1).ToString();
                edit.Top = curTop;
                edit.Text = enumEntry.Text;
                // Every flag receives the entry value as its BitOffset and the same variable as
                // CheckedVarLink.
                edit.BitOffset = enumEntry.Value;
                edit.CheckedVarLink = Binding.Var;
                edit.Translate = Translate;
                edit.ServiceProvider = ServiceProvider;
                // A flag whose text changes, for example through translation, triggers a new
                // layout.
                edit.TextChanged += new EventHandler(flagEdit_TextChanged);
                flagEditControls.Add(edit);
                Controls.Add(edit);
                curTop += edit.Height;
            }
            // When AutoSize is on, this replaces the stacking above. The stacking here only stays
            // in effect when AutoSize is off.
            DoAutoSize();
            ResumeLayout();
        }

        /// <summary>
        /// Returns without changes when there are no flags or AutoSize is off. Otherwise it sets
        /// each flag to AutoSize, stacks the flags, and sizes the control to the widest flag (at
        /// least 20) and the summed heights (at least 10). Example: flags 17 px high and 60, 85 and
        /// 40 px wide give height 51 and width 85. A single 8 px flag gives height 10.
        /// </summary>
        private void DoAutoSize()
        {
            if (flagEditControls.Count == 0)
                return;

            if (autoSize)
            {
                int curTop = 0;
                int maxWidth = 20;
                SuspendLayout();
                foreach (FlagEdit edit in flagEditControls)
                {
                    edit.AutoSize = true;
                    edit.Top = curTop;
                    if (edit.Width > maxWidth) maxWidth = edit.Width;
                    curTop += edit.Height;
                }
                if (curTop < 10) curTop = 10;
                // In the designer only the width follows the flags, so the height set there is
                // kept.
                if (!this.DesignMode)
                {
                    Height = curTop;
                }
                this.Width = maxWidth;
                ResumeLayout();
            }
        }

        /// <summary>
        /// Child controls inherit the font unless they set their own, so auto-sized flags may
        /// change size and need re-stacking.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged (e);
            DoAutoSize();
        }

        public override IEditorServiceProvider ServiceProvider
        {
            get
            {
                return base.ServiceProvider;
            }
            set
            {
                // The binding gets the provider before the base class does, so it already has it
                // whenever the base reacts to the new provider.
                Binding.ServiceProvider = value;
                base.ServiceProvider = value;
            }
        }

        /// <summary>
        /// On the first call this builds the flags. Later calls forward the current provider to
        /// each existing flag and redo the layout instead of rebuilding.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            if (flagEditControls.Count == 0)
            {
                InitFlagEditControls();
            }
            else
            {
                foreach (FlagEdit edit in flagEditControls)
                    edit.ServiceProvider = ServiceProvider;
                DoAutoSize();
            }
        }

        protected override void CleanupSP()
        {
            // Flags are disposed before the base class cleans up its own state.
            CleanupFlagEditControls();
            base.CleanupSP();
        }
        #endregion

        #region Translator
        private bool translate;
        [Category("Editor")]
        [DefaultValue(true)]
        public bool Translate
        {
            get
            {
                return translate;
            }
            set
            {
                // Existing flags are updated here. Flags built later copy the value in
                // InitFlagEditControls.
                translate = value;
                foreach(FlagEdit flag in flagEditControls)
                    flag.Translate = value;
            }
        }
        #endregion

        #region autosize
        private bool autoSize;
        [Category("Behavior")]
        [DefaultValue(true)]
        public bool AutoSize
        {
            get
            {
                return autoSize;
            }
            set
            {
                // Turning AutoSize off keeps the current size and positions, because DoAutoSize
                // then does nothing.
                autoSize = value;
                DoAutoSize();
            }
        }
        #endregion



        #region Variable Link
        [Category("Editor - Variable Link"), DefaultValue((string)null)]
        public string VarName
        {
            get
            {
                return Binding.VarName;
            }
            set
            {
                // Assigning the same name keeps the existing flags. A new name rebuilds them,
                // which can throw VarException if the variable has no bit enumeration.
                if (Binding.VarName == value)
                    return;
                Binding.VarName = value;
                CleanupFlagEditControls();
                InitFlagEditControls();
            }
        }

        [Browsable (false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Data.Variable VarLink
        {
            get
            {
                return Binding.Var;
            }
            set
            {
                // Unlike VarName, this rebuilds even when the same variable is assigned again.
                Binding.Var = value;
                CleanupFlagEditControls();
                InitFlagEditControls();
            }
        }
        #endregion


        #endregion

        private ArrayList flagEditControls = null;

        public override void Refresh()
        {
            // The flags are re-stacked before the repaint, so the repaint shows the current
            // layout.
            DoAutoSize();
            base.Refresh();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Runs only while the list is empty, so recreating the handle does not add a second
            // set. Each placeholder is brought to the front after docking, which makes later
            // placeholders dock below earlier ones: Flag0 is at the top and Flag31 at the bottom.
            if(this.DesignMode && flagEditControls.Count == 0)
            {
                for(int i=0; i < 32 ; i++)
                {
                    FlagEdit edit = new FlagEdit();
                    edit.Text = "DesignMode Flag" + i;
                    this.Controls.Add(edit);
                    flagEditControls.Add (edit);
                    edit.Dock = DockStyle.Top;
                    edit.BringToFront();
                }
            }
        }

        private void InitializeComponent()
        {
            //
            // BitfieldEdit
            //
            this.Name = "BitfieldEdit";
            this.Size = new System.Drawing.Size(160, 192);
        }

        /// <summary>
        /// Shared by every generated flag's TextChanged event.
        /// </summary>
        private void flagEdit_TextChanged(object sender, EventArgs e)
        {
            DoAutoSize();
        }
    }
}
