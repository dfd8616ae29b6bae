using System;
using System.Xml.Serialization;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
    /// <summary>
    /// One variable table row, written as XML attributes for serialization.
    /// </summary>
    public class VariableTableItem
    {
        /// <summary>
        /// Comment to VAT item.
        /// </summary>
        [XmlAttribute]
        public String Comment;

        /// <summary>
        /// Control Value as encoded text.
        /// </summary>
        [XmlAttribute]
        public String ControlValue;

        /// <summary>
        /// DataStyle as datastyle id.
        /// </summary>
        [XmlAttribute]
        public Int32 DataStyle;

        /// <summary>
        /// VAT index.
        /// </summary>
        [XmlAttribute]
        public Int32 Index;

        /// <summary>
        /// VAT PNU.
        /// </summary>
        [XmlAttribute]
        public Int32 PNU;

        /// <summary>
        /// Status Value as encoded text.
        /// </summary>
        [XmlAttribute]
        public String StatusValue;

        /// <summary>
        /// Creates a new VAT item from the given editor serviceprovider and variable table item.
        /// </summary>
        /// <param name="serviceProvider">Service Provider.</param>
        /// <param name="vatItem">VAT item.</param>
        /// <returns>new VariableTableItem.</returns>
        public static VariableTableItem CreateVariableTableItem(IEditorServiceProvider serviceProvider, CMAXVarsT.IVariableTableItemT vatItem)
        {
            // Copies each field's current value; later changes to the source item are not seen.
            VariableTableItem newVariableTableItem = new VariableTableItem();
            newVariableTableItem.PNU = vatItem.PNU.Value;
            newVariableTableItem.Index = vatItem.Index.Value;
            // The data style is stored as its integer value so it serializes as a number.
            newVariableTableItem.DataStyle = (int) vatItem.DataStyle.Value;
            newVariableTableItem.StatusValue = vatItem.StatusValue.Value;
            newVariableTableItem.ControlValue = vatItem.ControlValue.Value;
            newVariableTableItem.Comment = vatItem.Comment.Value;
            return newVariableTableItem;
        }
    }

    /// <summary>
    /// Typed list of variable table rows; Add returns the new item's index.
    /// </summary>
    public class VariableTableItemCollection : System.Collections.CollectionBase
    {
        public VariableTableItem this[int index]
        {
            get
            {
                return (VariableTableItem)this.List[index];
            }
        }

        public int Add(VariableTableItem value)
        {
            return this.List.Add(value);
        }
    }




 
}
