/*
 * Contract for an item that exposes a version text and a version date.
 */
using System;

namespace Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions
{
    public interface IVersionedItem
    {
        string Version { get; }
        DateTime VersionDate { get; }
    }
}
