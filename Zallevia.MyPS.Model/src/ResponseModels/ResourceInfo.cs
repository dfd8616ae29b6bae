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
