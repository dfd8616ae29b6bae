/*
 * Attribute that puts a name on a class and can be applied more than once to the same class. A
 * null or empty name is rejected when the attribute is constructed.
 */
using System;

namespace Zallevia.ToolSuite.Rest.Utils
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    internal class MethodGroupAttribute : Attribute
    {
        public string GroupName { get; set; }

        /// <exception cref="ArgumentNullException">
        ///     <c>groupName</c> is <see langword="null" />.
        /// </exception>
        public MethodGroupAttribute(string groupName)
        {
            // An empty name is also rejected, and it raises the same ArgumentNullException as
            // null.
            if (string.IsNullOrEmpty(groupName))
            {
                throw new ArgumentNullException(nameof(groupName));
            }

            GroupName = groupName;
        }
    }
}
