/*
 * A condition that ties a variable id and an optional subindex to a byte value. The subindex has a
 * separate flag, so an unset subindex can be told apart from an explicit zero.
 */
using System.Xml.Serialization;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    public class ConditionT {
        
        private byte subindex;
        
        private bool subindexSpecified;
        
        private byte valueField;
        
        private string variableId;
        
        public string VariableId
        {
            get
            {
                return variableId;
            }
            set
            {
                variableId = value;
            }
        }
        
        public byte Subindex
        {
            get
            {
                return subindex;
            }
            set
            {
                subindex = value;
                // Any assignment marks the subindex as present. Setting Subindex = 0 therefore
                // gives 0 with the flag true, unlike a new instance, which has 0 with the flag
                // false.
                subindexSpecified = true;
            }
        }
        
        public bool SubindexSpecified {
            get {
                return subindexSpecified;
            }
            // Clearing the flag keeps the stored byte; only the flag changes.
            set {
                subindexSpecified = value;
            }
        }
        
        public byte Value {
            get {
                return valueField;
            }
            set {
                valueField = value;
            }
        }
        
        public ConditionT() {
        }
    }
}
