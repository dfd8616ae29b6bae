/*
 * Response entry carrying a resource URL on top of ModelBase identity.
 */
using System;

namespace Zallevia.Cloud.Interfaces
{
    public sealed class ResourceInfo : ResponseInfoBase
    {
        public Uri ResourceUrl { get; set; }
    }
}
