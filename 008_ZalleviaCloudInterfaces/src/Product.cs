/*
 * Public-field product record with numeric Id, type code, part number, tool and product Guids,
 * language, state, group, URL and hash.
 */
using System;

namespace Zallevia.Cloud.Interfaces
{
    public class Product
    {
        public long Id;
        public string TypeCode;
        public string PartNumber;
        public Guid ToolGuid;
        public string Description;
        public string Language;
        public ProductState State;
        public Guid Guid;
        public string ProductGroup;
        public string Url;
        public string Hash;
    }
}
