/*
 * Public-field project record with timestamps, a visibility string, a product count and
 * engineering results that are null by default.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.Cloud.Interfaces
{
    public class Project
    {
        public string Id;
        public string Name;
        public string Description;
        public DateTime CreatedAt;
        public DateTime ModifiedAt;
        public string Visibility;
        public int NumberOfProducts;
        public List<EngineeringResult> Results;
    }
}
