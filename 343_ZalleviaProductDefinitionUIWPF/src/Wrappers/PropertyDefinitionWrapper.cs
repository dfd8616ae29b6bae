namespace Zallevia.ProductDefinition.UI.WPF.Wrappers
{
    using System;
    using System.Linq;
    using Commissioning.Common.UI.WPF.ViewModels;
    using Zallevia.ProductDefinition.Interfaces;
    using Merge.Interfaces.MergedDefinitions;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;

    /// <summary>
    /// The <see cref="PropertyDefinitionWrapper"/> class.
    /// </summary>
    /// <seealso cref="ViewModelBase" />
    /// <seealso cref="IMergeResult" />
    public abstract class PropertyDefinitionWrapper : ViewModelBase, IMergeResult
    {
        /// <summary>
        /// The definition is held as the general interface; the merge flags read merge info only
        /// when it is also a merged definition, otherwise they report false.
        /// </summary>
        private readonly IPropertyDefinition _definition;
        private readonly Guid? _highestPriorityId;

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyDefinitionWrapper"/> class.
        /// </summary>
        /// <param name="highestPriorityId">The highest priority Id.</param>
        /// <param name="definition">The definition.</param>
        protected PropertyDefinitionWrapper(
            Guid? highestPriorityId,
            IPropertyDefinition definition)
        {
            _highestPriorityId = highestPriorityId;
            _definition = definition;
        }

        /// <summary>
        /// Gets a value indicating whether this instance has conflict.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has conflict; otherwise, <c>false</c>.
        /// </value>
        public bool HasConflict => (_definition as IMergedPropertyDefinition)?.MergeMetaInfo.HasConflict ?? false;

        /// <summary>
        /// Gets a value indicating whether the definition is only in the product definition in the highest priority.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance was added; otherwise, <c>false</c>.
        /// </value>
        public bool IsOnlyInHighestPriorityDefinition
        {
            get
            {
                // Null when the definition is not merged, and then the method returns false.
                var originInfos = (_definition as IMergedPropertyDefinition)?.MergeMetaInfo.ProductDefinitionOriginMergeInfos;

                // A single origin means nothing was merged, so the definition is not flagged as
                // added even if that origin is the top-priority one.
                if (originInfos?.Count == 1)
                {
                    return false;
                }

                // True only if the top-priority definition contains it and every other origin
                // lacks it. With two origins, that is top-priority contained and the other not
                // contained. An empty list also gives true, since All holds on no items.
                return originInfos != null && originInfos.All(x => x.ProductDefinitionId == _highestPriorityId && x.IsContained || x.ProductDefinitionId != _highestPriorityId && !x.IsContained);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the definition is only in a product definition that has a lower priority than the current.
        /// </summary>
        public bool IsNotInHighestPriorityDefinition
        {
            get
            {
                // Unlike the check above, a single origin is not excluded here.
                var originInfos = (_definition as IMergedPropertyDefinition)?.MergeMetaInfo.ProductDefinitionOriginMergeInfos;

                // True when no origin is the top-priority one with the item contained. An empty
                // origin list gives true, and a null highest-priority Id matches only origins
                // whose Id is also null.
                return originInfos != null && originInfos.All(x => x.ProductDefinitionId != _highestPriorityId || x.IsContained == false);
            }
        }
    }
}
