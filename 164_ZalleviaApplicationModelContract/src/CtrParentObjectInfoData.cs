/*
 * Names the parent object of an export file and its node kind.
 */
using System;

namespace Zallevia.ApplicationModel.Contract
{
    [Serializable]
    public class CtrParentObjectInfoData
    {
        public string ParentObjectName { get; set; }

        public CtrParentNodeType ParentNodeType { get; set; }
    }
}
