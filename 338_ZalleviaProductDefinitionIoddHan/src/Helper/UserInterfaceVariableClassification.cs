using Zallevia.ProductDefinition.IoddHandling.Addresses;
using Zallevia.ProductDefinition.IoddHandling.IODD_generic;

namespace Zallevia.ProductDefinition.IoddHandling.Helper
{
    /// <summary>
    /// Defines the context- role of a <see cref="VariableT"/> in unit handling. 
    /// A user and a variable may have different roles for different subunits.
    /// A variable may have different roles for the same subunit (e.g. StatusWord)
    /// </summary>
    class UserInterfaceVariableClassification
    {
        /// <summary>
        /// Creates a new instance of a variable classification
        /// </summary>
        public UserInterfaceVariableClassification(string menuKey, UIDataItemRefT dataItemRef, IoddRole role, IoddComponentAddress componentAddress, ConditionT conditionT)
        {
            // The menu key, data item reference, role, component and condition are one
            // classification, so one variable can hold several of them, one for each menu or role.
            MenuKey = menuKey;
            // DataItemRef may be null, as for the user classification, so callers must check it
            // before using it.
            DataItemRef = dataItemRef;
            Role = role;
            ComponentAddress = componentAddress;
            // The condition is stored as given and may differ between two classifications of the
            // same variable.
            ConditionT = conditionT;
        }
        /// <summary>
        /// Returns the key of the user interface menu i.e. PA1 or MPA2
        /// </summary>
        public string MenuKey { get; }
        /// <summary>
        /// Returns the unique identifier of the variable once it is used in the menu context. 
        /// This is required in case of referencing the variable in a classification- however it is null in the classification of user.
        /// </summary>
        public UIDataItemRefT DataItemRef { get; }
        /// <summary>
        /// Returns the role of the variable in the given context (user (null), subunit controls, subunit configures)
        /// </summary>
        public IoddRole Role { get; }
        /// <summary>
        /// Returns the component that the dataItemRef language dictionary is applicable of.
        /// </summary>
        public IoddComponentAddress ComponentAddress { get; }
        /// <summary>
        /// Returns the condition that is used by the DataItemRef.
        /// </summary>
        public ConditionT ConditionT { get; }
    }
}
