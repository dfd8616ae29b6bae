/*
 * Describes a service that exposes the current item's title, part numbers, image and content
 * entries, plus an ItemChanged event. Each numbered interface extends the previous one by one
 * member, so implementing a later one means implementing all earlier ones.
 */
using System;
using System.Collections.Generic;
using Zallevia.SuiteUI.Contract;

namespace Zallevia.Documents.Contract.ToolService
{
    public interface IItemDetailService
    {
        IEnumerable<ImageContainer> PreLoadImageContainer();

        event EventHandler ItemChanged;

        string CurrentItemTitle { get; }

        IEnumerable<string> CurrentPartNumbers { get; }

        /// <summary>
        /// A Guid, like ImageContainer.Id, which the ImageContainer constructor sets to a new value
        /// for each instance, so it can be matched against containers from PreLoadImageContainer.
        /// </summary>
        Guid CurrentImageContainer { get; }

        IEnumerable<ContentEntry> CurrentContentEntries { get; }

        bool CurrentShowDocumentAcess { get; }
    }

    public interface IItemDetailService2 : IItemDetailService
    {
        bool AutoFocus { get; }
    }

    public interface IItemDetailService3 : IItemDetailService2
    {
        /// <summary>
        /// Gets the current content entries.
        /// </summary>
        IEnumerable<ContentEntry2> CurrentContentEntries2 { get; }
    }

    public interface IItemDetailService4 : IItemDetailService3
    {
        /// <summary>
        /// Gets the current content entries.
        /// </summary>
        IEnumerable<IBaseContentEntry> CurrentContentEntries3 { get; }
    }
}
