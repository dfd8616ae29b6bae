using System;

namespace Zallevia.Tool.Drives.UIBase.Attributes
{
    /// <summary>
    /// This attribute tells the Page what categoryContext is used if this property is the selected property in information overview
    ///
    /// if your property needs to have a special context, you can collect your context into this attribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class NeedsHelpPageAttribute : Attribute
    {
        /// <summary>
        /// Constructor for the NeedsHelpPageAttribute
        /// </summary>
        /// <param name="categoryContext">helppage categoryContext</param>
        public NeedsHelpPageAttribute(string categoryContext)
        {
            // The context is stored unchecked, so null or empty values are accepted as given.
            CategoryContext = categoryContext;
        }

        /// <summary>
        /// The context, which will be used for the categoryContext
        /// </summary>
        public string CategoryContext { get; }
    }
}
