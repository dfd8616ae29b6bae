/*
 * Wraps an item detail service so that every method call, property read and event subscription
 * goes through SafeInvoke on the wrapped service. Nothing is cached, so each property read asks
 * the service again and reflects whatever item the service holds at that moment. The numbered
 * subclasses extend this wrapper one interface version at a time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Documents.Contract.ToolService;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
    [ExcludeFromCodeCoverage]
    public class ItemDetailServiceWrapper : LoggingWrapper<IItemDetailService>, IItemDetailService
    {
        /// <summary>
        ///     Initializes a new instance of the ItemDetailServiceWrapper class.
        /// </summary>
        /// <param name="itemDetailService">The item detail service</param>
        /// <param name="context">The wrapper context.</param>
        /// <exception cref="ArgumentNullException">If any of the non-optional parameters is null.</exception>
        public ItemDetailServiceWrapper(IItemDetailService itemDetailService, WrapperContext context)
            : base(itemDetailService, context)
        {
        }

        public IEnumerable<ImageContainer> PreLoadImageContainer()
        {
            return SafeInvoke<IItemDetailService, IEnumerable<ImageContainer>>(itemDetailService => itemDetailService.PreLoadImageContainer());
        }

        /// <summary>
        /// The title, part numbers, image container and entries are fetched by separate calls. An
        /// ItemChanged between two reads can therefore give values that belong to different items.
        /// </summary>
        public string CurrentItemTitle
        {
            get { return SafeInvoke<IItemDetailService, string>(itemDetailService => itemDetailService.CurrentItemTitle); }
        }
        public IEnumerable<string> CurrentPartNumbers
        {
            get { return SafeInvoke<IItemDetailService, IEnumerable<string>>(itemDetailService => itemDetailService.CurrentPartNumbers); }
        }

        public Guid CurrentImageContainer
        {
            get { return SafeInvoke<IItemDetailService, Guid>(itemDetailService => itemDetailService.CurrentImageContainer); }
        }

        public IEnumerable<ContentEntry> CurrentContentEntries
        {
            get
            {
                return SafeInvoke<IItemDetailService, IEnumerable<ContentEntry>>(
                    itemDetailService =>
                    itemDetailService.CurrentContentEntries);
            }
        }

        public bool CurrentShowDocumentAcess
        {
            get
            {
                return SafeInvoke<IItemDetailService, bool>(
                    itemDetailService =>
                    itemDetailService.CurrentShowDocumentAcess);
            }
        }

        /// <summary>
        /// The handler is attached to the wrapped service itself, so that service raises it.
        /// Removing it needs the same delegate that was added.
        /// </summary>
        public event EventHandler ItemChanged
        {
            add { SafeInvoke(itemDetailService => itemDetailService.ItemChanged += value); }
            remove { SafeInvoke(itemDetailService => itemDetailService.ItemChanged -= value); }
        }
    }
}
