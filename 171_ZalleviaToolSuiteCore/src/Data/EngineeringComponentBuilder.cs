using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.EngineeringData.Contract;

namespace Zallevia.ToolSuite.Core.Data
{
    /// <summary>
    /// A builder pattern class to create <see cref="EngineeringComponent"/> 
    /// objects.
    /// </summary>
    public class EngineeringComponentBuilder
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EngineeringComponentBuilder"/> class.
        /// </summary>
        public EngineeringComponentBuilder()
        {
            // The three lists are never null, so callers can add to them without checking.
            Attributes = new List<EngineeringAttribute>();
            Children = new List<EngineeringComponent>();
            Links = new List<EngineeringLink<EngineeringComponent>>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EngineeringComponentBuilder"/> class.
        /// </summary>
        /// <param name="source">The source component.</param>
        public EngineeringComponentBuilder(EngineeringComponent source)
            : this()
        {
            Id = source.Id;
            Name = source.Name;
            Product = source.Product;
            // Null lists on the source are skipped and leave the builder's list empty.
            if(source.Attributes != null)
            {
                // Only the list is copied; the attribute, child and link objects are shared with
                // the source.
                Attributes.AddRange(source.Attributes);
            }

            if (source.Children != null)
            {
                Children.AddRange(source.Children);
            }

            if (source.Links != null)
            {
                Links.AddRange(source.Links);
            }
        }

        /// <summary>
        /// Gets the attributes list.
        /// </summary>
        /// <value>
        /// The attributes list.
        /// </value>
        public List<EngineeringAttribute> Attributes { get; }

        /// <summary>
        /// Gets the children list.
        /// </summary>
        /// <value>
        /// The children list.
        /// </value>
        public List<EngineeringComponent> Children { get; }

        /// <summary>
        /// Gets the links list.
        /// </summary>
        /// <value>
        /// The links list.
        /// </value>
        public List<EngineeringLink<EngineeringComponent>> Links { get; }

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the product.
        /// </summary>
        /// <value>
        /// The product.
        /// </value>
        public EngineeringProduct? Product { get; set; }

        /// <summary>
        /// Creates the <see cref="EngineeringComponent"/> object from <see cref="EngineeringComponentBuilder"/> object.
        /// </summary>
        /// <returns>a <see cref="EngineeringComponent"/> object.</returns>
        public EngineeringComponent ToEngineeringComponent()
        {
            // Empty lists become null here. A source built with empty arrays comes back with null,
            // and one built with null comes back with null too.
            return new EngineeringComponent(Id, Name, Product, Attributes.Count > 0 ? Attributes.ToArray() : null, Children.Count > 0 ? Children.ToArray() : null, Links.Count > 0 ? Links.ToArray() : null);
        }
    }
}
