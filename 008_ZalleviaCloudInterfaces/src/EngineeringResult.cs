/*
 * Public-field record of one result with identity, summary, tool name, timestamps, product count
 * and file list, and no behaviour.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.Cloud.Interfaces
{
    public class EngineeringResult
    {
        public string Id;
        public string Summary;
        public string ToolName;
        public DateTime CreatedAt;
        public DateTime ModifiedAt;
        public int NumberOfProducts;
        public List<FileInformation> Files;
    }
}
