// Zallevia.MyPS.Model is not in the checkout: these types are written from their callers (parts 125, 281, 291, 087, 150).
using System;

namespace Zallevia.MyPS.Model.ResponseModels
{
    /// <summary>
    /// Address of a resource made by the service (a content URL, an upload URL).
    /// </summary>
    public sealed class ResourceInfo : ResponseInfoBase
    {
        public Uri ResourceUrl { get; set; }
    }
}
