using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.Sys.Persistance;

namespace Zallevia.Scan.Forms.Options
{
    /// <summary>
    /// The settings of one option category, one row each: the setting's description (or key) and an editor
    /// (check box for bool, drop-down for enums, text box otherwise). Edits go straight into the setting;
    /// the options dialog restores the backed-up values on Cancel.
    /// </summary>
    public class OptionPage : UserControl
    {
        private readonly TableLayoutPanel table;
        private readonly List<Label> labels = new List<Label>();

        public OptionPage()
        {
            table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Name = "table" };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Controls.Add(table);
        }

        public IEditorServiceProvider ServiceProvider { get; set; }

        public string Category { get; private set; }

        public void SetCategory(string category)
        {
            Category = category;
            table.SuspendLayout();
            table.Controls.Clear();
            labels.Clear();
            table.RowCount = 0;
            foreach (Setting setting in Settings.GetCategorySettings(category))
            {
                string text = string.IsNullOrEmpty(setting.Description) ? setting.Key : setting.Description;
                if (ServiceProvider != null && ServiceProvider.TransTable != null)
                    text = ServiceProvider.TransTable.Translate(text);
                Label label = new Label { Text = text, AutoSize = false, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
                labels.Add(label);
                table.RowCount++;
                table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                table.Controls.Add(label, 0, table.RowCount - 1);
                table.Controls.Add(CreateEditor(setting), 1, table.RowCount - 1);
            }
            table.ResumeLayout();
        }

        public void SetLabelColumnWidth(int width)
        {
            table.ColumnStyles[0].Width = width;
        }

        private static Control CreateEditor(Setting setting)
        {
            Type type = setting.Type;
            if (type == typeof(bool))
            {
                CheckBox box = new CheckBox { Checked = setting.GetBoolValue(), Dock = DockStyle.Fill };
                box.CheckedChanged += (sender, e) => setting.SetValue(box.Checked);
                return box;
            }
            if (type != null && type.IsEnum)
            {
                ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
                combo.Items.AddRange(Enum.GetNames(type));
                TranslationEnumSetting translated = setting as TranslationEnumSetting;
                if (translated != null)
                {
                    // The enum names are shown in the user's language.
                    combo.FormattingEnabled = true;
                    combo.Format += (sender, e) => e.Value = translated.Translate(Enum.Parse(type, (string)e.ListItem));
                }
                combo.SelectedItem = Convert.ToString(setting.GetValue());
                combo.SelectedIndexChanged += (sender, e) => setting.SetValue(Enum.Parse(type, (string)combo.SelectedItem));
                return combo;
            }
            OpenDirectorySetting directorySetting = setting as OpenDirectorySetting;
            if (directorySetting != null)
            {
                // Directory settings: the path and a button that picks it with the setting's folder dialog.
                TableLayoutPanel panel = new TableLayoutPanel { ColumnCount = 2, Dock = DockStyle.Fill, AutoSize = true };
                panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
                panel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                TextBox path = new TextBox { Text = directorySetting.GetStringValue(), Dock = DockStyle.Fill };
                path.Validated += (sender, e) => directorySetting.SetValue(path.Text);
                Button browse = new Button { Text = "...", Width = 30 };
                browse.Click += (sender, e) =>
                {
                    if (directorySetting.ChooseDirectory(browse.FindForm()))
                        path.Text = directorySetting.GetStringValue();
                };
                panel.Controls.Add(path, 0, 0);
                panel.Controls.Add(browse, 1, 0);
                return panel;
            }
            TextBox textBox = new TextBox { Text = setting.GetStringValue(), Dock = DockStyle.Fill };
            textBox.Validated += (sender, e) =>
            {
                try
                {
                    setting.SetValue(type == null || type == typeof(string) ? (object)textBox.Text : Convert.ChangeType(textBox.Text, type));
                }
                catch (FormatException)
                {
                    textBox.Text = setting.GetStringValue();
                }
            };
            return textBox;
        }
    }
}
