/*
 * Serializable snapshot of one application element, holding its identity, definition reference,
 * parameter values and links to both its parent and its children, so a whole element tree can be
 * passed as plain data.
 */
using System;

namespace Zallevia.ApplicationModel.Contract
{
    /// <summary>
    /// Application element value transfer object
    /// </summary>
    [Serializable]
    public class CtrApplicationElementData
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string DefinitionID { get; set; }
        public Version DefinitionVersion { get; set; }
        public string UniqueInstanceName { get; set; }
        public CtrParameterData[] Parameters { get; set; }
        public CtrApplicationElementData[] Children { get; set; }
        public CtrApplicationElementData Parent { get; set; }
    }
}
