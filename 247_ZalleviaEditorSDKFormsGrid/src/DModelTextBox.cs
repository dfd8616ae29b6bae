/*
 * Provides a grid data model whose editor is a borderless text box bound to a variable link. When
 * editing starts, SetupEditControl styles the box from the cell's visual model, wraps the cell's
 * current value in a SimpleVar and copies the cell's edit format. It then either seeds the text
 * from a typed start string or selects the existing text. GetEditedValue later parses the box text
 * back into a value of the linked variable's type, so it must run after SetupEditControl, for the
 * same edit position.
 */
using System;
using Zallevia.EditorSDK.Data;
using SourceGrid2;
using SourceGrid2.Cells;
using SourceGrid2.VisualModels;
using TextBox = Zallevia.EditorSDK.Forms.Grid.Controls.TextBox;

namespace Zallevia.EditorSDK.Forms.Grid
{
    /// <summary>
    /// A data model that allows editing of the cell's value with a <see cref="TextBox"/>
    /// bound to a variable link.
    /// </summary>
    public class DModelTextBox : DModelControlBase
    {
        public DModelTextBox(Type type) : base(type) {}

        public override System.Windows.Forms.Control CreateEditorControl()
        {
            TextBox tb = new TextBox();
            tb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            return tb;
        }

        [Obsolete("Use GetEditorTextBox(GridSubPanel)")]
        public virtual TextBox GetEditorTextBox(GridVirtual p_Grid)
        {
            return (TextBox)GetEditorControl(p_Grid);
        }

        /// <summary>
        /// The control returned for the panel is cast to TextBox, so an editor control of any other
        /// type throws InvalidCastException here.
        /// </summary>
        public virtual TextBox GetEditorTextBox(GridSubPanel p_GridSubPanel)
        {
            return (TextBox)GetEditorControl(p_GridSubPanel);
        }

        protected override void SetupEditControl(ICellVirtual cell, Position position, object startEditValue)
        {
            VModelText visual = cell.VisualModel as VModelText;
            SimpleVar simpleVar = null;
            base.SetupEditControl(cell, position, startEditValue);

            // The editor is fetched for the panel that contains the edited position;
            // GetEditedValue repeats the same lookup to find the same box.
            TextBox textBox = this.GetEditorTextBox(cell.Grid.PanelAtPosition(position));

            // With editing disabled the control keeps only the base setup: no styling, no value
            // link and no start text.
            if (!this.EnableEdit) return;
            textBox.WordWrap = cell.VisualModel.WordWrap;
            textBox.TextAlign = Utility.ContentToHorizontalAlignment(cell.VisualModel.TextAlignment);
            textBox.Font = cell.VisualModel.GetCellFont(cell);
            textBox.ForeColor = cell.VisualModel.ForeColor;
            textBox.BackColor = cell.VisualModel.BackColor;
            textBox.SelectionStart = 0;
            textBox.SelectionLength = 0;

            // The link always gets a variant: the cell's value when the factory can wrap it,
            // otherwise an empty-string variant, so a null or unsupported value is edited as text.
            object cellValue = cell.GetValue(position);
            if (cellValue != null && Variant.Factory.CanCreate(cellValue))
                simpleVar = new SimpleVar(Variant.Factory.Create(cellValue));
            else
                simpleVar = new SimpleVar(Variant.Factory.Create(""));

            // Only data cells supply a format, and their edit format is used both for display and
            // for editing.
            DataCell dataCell = cell as DataCell;
            if (dataCell != null)
            {
                textBox.DisplayFormat = dataCell.GetEditFormat();
                textBox.EditFormat = dataCell.GetEditFormat();
            }

            textBox.ValueVarLink = simpleVar;

            // A string start value replaces the content: a non-empty one is parsed into the linked
            // value's type, an empty one resets it to that type's default, and IP address formats
            // skip both.
            if (startEditValue is string)
            {
                string str = (string) startEditValue;
                // If a parse throws, the rest of this block is skipped, so the start text is not
                // put into the box.
                try
                {
                    if (!textBox.CurrentFormat.IPAddress)
                    {
                        if (str.Length > 0)
                        {
                            textBox.ValueVarLink.Value =
                                Variant.Parse(str, textBox.CurrentFormat, textBox.ValueVarLink.Value.GetType());
                        }
                        else
                        {
                            textBox.ValueVarLink.Value = Variant.Factory.Create(textBox.ValueVarLink.Value.GetType());
                        }
                    }

                    // Start text for a non-string value is lowercased; e.g. a typed "A" on a
                    // numeric cell starts as "a".
                    if (!simpleVar.Value.IsString)
                        str = str.ToLower();

                    textBox.Text = str;
                    textBox.SelectionStart = textBox.Text.Length;
                    textBox.SelectionLength = 0;
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // Without a start string the whole current text is selected.
                textBox.SelectionStart = 0;
                textBox.SelectionLength = textBox.Text.Length;
            }
        }

        public override object GetEditedValue()
        {
            TextBox textBox = this.GetEditorTextBox(EditCell.Grid.PanelAtPosition(EditPosition));
            Variable variable = textBox.ValueVarLink;
            if (variable != null)
            {
                // Empty text gives the default value of the linked variable's type instead of a
                // parse; with no link the raw text is returned.
                if (textBox.Text.Length > 0)
                    return Variant.Parse(textBox.Text, textBox.CurrentFormat, variable.Value.GetType()).Value;
                else
                    return Variant.Factory.Create(variable.Value.GetType()).Value;
            }
            else
            {
                return textBox.Text;
            }
        }

        public object ObjectToValue(object o)
        {
            // When the base conversion yields null for a non-null input, a string is returned as
            // it is and any other object as its ToString(); otherwise the base result stands.
            object ret = base.ObjectToValue(o);
            if (ret == null && o != null)
                if (o is string)
                    return o;
                else return o.ToString();
            return ret;
        }
    }
}
