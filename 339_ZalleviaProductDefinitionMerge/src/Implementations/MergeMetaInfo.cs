/*
 * Records whether a merge had a conflict and keeps at most one origin entry per product definition
 * id, exposed read-only through ProductDefinitionOriginMergeInfos. Entries are added through
 * AddDeviceDefinitionOriginMergeInfo and looked up by id with GetDeviceDefinitionOriginMergeInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Localization;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;

namespace Zallevia.ProductDefinition.Merge.Implementations
{
    class MergeMetaInfo : IMergeMetaInfo
    {
        private readonly List<ProductDefinitionOriginMergeInfo> _deviceDefinitionOriginMergeInfos = new List<ProductDefinitionOriginMergeInfo>();

        public MergeMetaInfo(bool hasConflict)
        {
            this.HasConflict = hasConflict;
        }

        public bool HasConflict { get; }

        public IReadOnlyList<IProductDefinitionOriginMergeInfo> ProductDefinitionOriginMergeInfos => this._deviceDefinitionOriginMergeInfos;


        public ProductDefinitionOriginMergeInfo GetDeviceDefinitionOriginMergeInfo(Guid deviceDefinitionId)
        {
           // Returns null when no entry has the id. The cast holds because the list only ever
           // receives ProductDefinitionOriginMergeInfo objects.
           return (ProductDefinitionOriginMergeInfo)this.ProductDefinitionOriginMergeInfos.FirstOrDefault(x=>x.ProductDefinitionId == deviceDefinitionId);
        }

        public void AddDeviceDefinitionOriginMergeInfo(ProductDefinitionOriginMergeInfo originMergeInfo)
        {
            // An entry whose id is already present is dropped silently, so the first one added for
            // an id wins.
            if(this.ProductDefinitionOriginMergeInfos.Any(x=>x.ProductDefinitionId == originMergeInfo.ProductDefinitionId))
                return;

            this._deviceDefinitionOriginMergeInfos.Add(originMergeInfo);
        }
    }
}
