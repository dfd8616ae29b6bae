// The drive plug-ins' pages, dialogs and online pages place these controls and derive their own from them. They are
// editor controls: they get the plug-in's service provider and bind to its variables like the EditorSDK controls they
// are built on.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes;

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
        private readonly Panel panel = new Panel { Dock = DockStyle.Fill };
        private readonly Zallevia.EditorSDK.Forms.Label message = new Zallevia.EditorSDK.Forms.Label { Location = new Point(4, 4), Size = new Size(360, 30) };
        private readonly CheckBox editable = new CheckBox { Text = "Edit values", Location = new Point(4, 38), AutoSize = true };
        private readonly Button defaults = new Button { Text = "Defaults", Location = new Point(150, 34), AutoSize = true };
        private bool updating;

        /// <summary>The warning above the switch, the switch that makes the values editable and the defaults button (all in the first child).</summary>
        public EditabilityUserControl()
        {
            Size = new Size(370, 64);
            panel.Controls.AddRange(new Control[] { message, editable, defaults });
            Controls.Add(panel);
            editable.CheckedChanged += (sender, e) =>
            {
                if (updating) return;
                MethodInvoker handler = EditableChanged;
                if (handler != null) handler();
            };
            defaults.Click += (sender, e) =>
            {
                MethodInvoker handler = ResetToDefaults;
                if (handler != null) handler();
            };
        }

        /// <summary>The user switched the editability.</summary>
        public event MethodInvoker EditableChanged;

        /// <summary>The user asked for the default values.</summary>
        public event MethodInvoker ResetToDefaults;

        /// <summary>Whether the values are editable (the switch; setting it raises no event).</summary>
        public bool Editable
        {
            get { return editable.Checked; }
            set
            {
                updating = true;
                editable.Checked = value;
                updating = false;
            }
        }

        /// <summary>The warning shown (a translation key).</summary>
        public string WarningMessageTranslationKey
        {
            get { return message.TranslationKey; }
            set { message.TranslationKey = value; }
        }
    }

    /// <summary>A value panel that shows a variable's value and cannot be edited.</summary>
    public class ReadOnlyValuePanel : Zallevia.EditorSDK.Forms.ValuePanel
    {
        /// <summary>Whether a value without a translation is shown as it is (no error mark).</summary>
        public bool IgnoreTranslationError { get; set; }

        private bool showValueToolTip;

        public ReadOnlyValuePanel()
        {
            Editable = false;
            Control value = Controls["txtValue"];
            if (value != null) value.TextChanged += (sender, e) => UpdateValueToolTip();
        }

        /// <summary>The width of the label (the designers give it as a float).</summary>
        public new float LabelWidth
        {
            get { return base.LabelWidth; }
            set { base.LabelWidth = (int)value; }
        }

        /// <summary>The width of the unit (the designers give it as a float).</summary>
        public new float UnitWidth
        {
            get { return base.UnitWidth; }
            set { base.UnitWidth = (int)value; }
        }

        /// <summary>The font of the unit text.</summary>
        public System.Drawing.Font PanelUnitFont
        {
            get { Control unit = Controls["lblUnit"]; return unit != null ? unit.Font : Font; }
            set { Control unit = Controls["lblUnit"]; if (unit != null) unit.Font = value; }
        }

        /// <summary>The format the value is shown in.</summary>
        public Zallevia.EditorSDK.Data.VariantFormat ValueDisplayFormat
        {
            get { return DisplayFormat; }
            set { DisplayFormat = value; }
        }

        /// <summary>Whether the value's tool tip shows the whole value text (for values wider than the panel).</summary>
        public bool ShowValueToolTip
        {
            get { return showValueToolTip; }
            set { showValueToolTip = value; UpdateValueToolTip(); }
        }

        private void UpdateValueToolTip()
        {
            if (showValueToolTip) ValueToolTip = ValueText;
        }
    }

    /// <summary>An icon with a text beside it (the icon box under the name the pages use).</summary>
    public class Iconbox : IconboxUserControl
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

    /// <summary>
    /// An entry of a tree combo box: a value of the linked variable (Id), or a group (Id -1) of the variable's values
    /// listed in Children; its text is a translation key.
    /// </summary>
    public class Affiliation
    {
        public Affiliation(int id, string translationKey, params int[] children)
        {
            Id = id;
            TranslationKey = translationKey;
            Children = children ?? new int[0];
        }

        public int Id { get; private set; }

        public string TranslationKey { get; private set; }

        public int[] Children { get; private set; }

        /// <summary>Adds a value to the group.</summary>
        public void Add(int child)
        {
            int[] children = new int[Children.Length + 1];
            Children.CopyTo(children, 0);
            children[Children.Length] = child;
            Children = children;
        }
    }

    /// <summary>
    /// A combo box whose choices form a tree: the groups (Affiliations) with the values of the linked variable below
    /// them, as far as the filter lets them through; choosing an entry sets the variable.
    /// </summary>
    public class TreeComboBox : BaseUserControl
    {
        private readonly ComboBox comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
        private readonly List<Entry> entries = new List<Entry>();
        private List<Affiliation> affiliations = new List<Affiliation>();
        private SimpleVar valueVarLink;
        private TreeComboBoxFilter filter;
        private bool filling;

        private class Entry
        {
            public int Value;
            public string Text;
            public override string ToString() { return Text; }
        }

        public TreeComboBox()
        {
            Size = new System.Drawing.Size(200, 21);
            Controls.Add(comboBox);
            comboBox.SelectedIndexChanged += (sender, e) =>
            {
                if (filling || valueVarLink == null) return;
                var entry = comboBox.SelectedItem as Entry;
                if (entry != null && entry.Value >= 0) valueVarLink.Value = entry.Value;
            };
        }

        /// <summary>The groups and values offered.</summary>
        public List<Affiliation> Affiliations
        {
            get { return affiliations; }
            set { affiliations = value ?? new List<Affiliation>(); FillEntries(); }
        }

        /// <summary>The variable the combo box sets (an enumeration of the values).</summary>
        public SimpleVar ValueVarLink
        {
            get { return valueVarLink; }
            set
            {
                if (valueVarLink != null) valueVarLink.ValueChanged -= ValueVarLinkValueChanged;
                valueVarLink = value;
                if (valueVarLink != null) valueVarLink.ValueChanged += ValueVarLinkValueChanged;
                FillEntries();
            }
        }

        /// <summary>Decides which values are offered.</summary>
        public TreeComboBoxFilter TreeComboBoxFilter
        {
            get { return filter; }
            set
            {
                if (filter != null) { filter.Changed -= FilterChanged; filter.Attach(null); }
                filter = value;
                if (filter != null)
                {
                    filter.Changed += FilterChanged;
                    if (ServiceProvider != null) filter.Attach(ServiceProvider);
                }
                FillEntries();
            }
        }

        /// <summary>The height the combo box keeps (0: as laid out).</summary>
        public int AutosizeHeight { get; set; }

        /// <summary>The width the combo box keeps (0: as laid out).</summary>
        public int AutosizeWidth { get; set; }

        /// <summary>Whether the combo box is switched off (shown, not usable).</summary>
        public bool Deactivated
        {
            get { return !comboBox.Enabled; }
            set { comboBox.Enabled = !value; }
        }

        /// <summary>The texts of the entries offered (a group's values indented below it).</summary>
        public string[] EntryTexts
        {
            get { return entries.ConvertAll(e => e.Text).ToArray(); }
        }

        protected override void InitSP()
        {
            base.InitSP();
            if (filter != null) filter.Attach(ServiceProvider);
            FillEntries();
        }

        protected override void CleanupSP()
        {
            if (filter != null) filter.Attach(null);
            base.CleanupSP();
        }

        private void FilterChanged(object sender, EventArgs e)
        {
            FillEntries();
        }

        private void ValueVarLinkValueChanged(object sender, EventArgs e)
        {
            if (InvokeRequired) BeginInvoke(new MethodInvoker(SelectValue));
            else SelectValue();
        }

        private void FillEntries()
        {
            entries.Clear();
            if (valueVarLink != null && valueVarLink.EnumEntries != null)
            {
                foreach (Affiliation affiliation in affiliations)
                {
                    if (affiliation.Id >= 0)
                    {
                        AddValue(affiliation.Id, Translate(affiliation.TranslationKey), string.Empty);
                        continue;
                    }
                    int before = entries.Count;
                    entries.Add(new Entry { Value = -1, Text = Translate(affiliation.TranslationKey) });
                    foreach (int child in affiliation.Children) AddValue(child, null, "    ");
                    if (entries.Count == before + 1) entries.RemoveAt(before);
                }
            }
            filling = true;
            comboBox.Items.Clear();
            foreach (Entry entry in entries) comboBox.Items.Add(entry);
            filling = false;
            SelectValue();
        }

        private void AddValue(int value, string text, string indent)
        {
            Zallevia.Common.Parameter.ParaEnumEntry enumEntry = valueVarLink.EnumEntries.GetEnumEntry(value);
            if (enumEntry == null) return;
            if (filter != null && ServiceProvider != null && !filter.EnumEntryVisible(enumEntry)) return;
            entries.Add(new Entry { Value = value, Text = indent + (text ?? Translate(enumEntry.Text)) });
        }

        private void SelectValue()
        {
            if (valueVarLink == null) return;
            filling = true;
            int value = (int)valueVarLink.Value;
            comboBox.SelectedIndex = entries.FindIndex(e => e.Value == value);
            filling = false;
        }

        private string Translate(string key)
        {
            return ServiceProvider != null && ServiceProvider.TransTable != null ? ServiceProvider.TransTable.Translate(key) : key;
        }
    }
}
