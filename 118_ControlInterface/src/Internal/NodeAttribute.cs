/*
 * Holds one attribute of a node: its server description, the node it belongs to, and a union-typed
 * data value with read and change timestamps and a quality. GetValueAttribute builds it and then
 * fills the value, times and quality through the internal setters. The stored value is only
 * visible through Value and ValueType while the union's kind matches the type fixed at
 * construction.
 */
using System;
using ControlInterface;
using Evvario.Communication.Sdr;

namespace ControlInterface.Internal
{

    internal class NodeAttribute : IAttribute
    {
        private INode mNode;
        private SDRVarSvr_AttribInfo mAttributeResult;

        private SDRVarSvr_DataValue mValue;
        private SDRVarSvr_TimeStamp mReadTime;
        private SDRVarSvr_TimeStamp mChangeTime;
        private int mQuality;
        private uint mValueType;

        public NodeAttribute(SDRVarSvr_AttribInfo AttributeResult, INode Node)
        {
            mAttributeResult = AttributeResult;
            mNode = Node;

            mValue = new SDRVarSvr_DataValue();
            mReadTime = new SDRVarSvr_TimeStamp();
            mChangeTime = new SDRVarSvr_TimeStamp();
            // Quality starts at 2 until a read sets it.
            mQuality = 2;
            // The value type is fixed from the attribute info here and selects the union member
            // for every later get and set.
            mValueType = mAttributeResult.attrType;
        }

        internal SDRVarSvr_NodeId NodeId
        {
            get
            {
                // Needs the owning node to be an Internal.Node; any other INode makes this cast
                // throw.
                return ((Node)mNode).NodeId;
            }
        }

        internal int AttrId
        {
            get
            {
                return mAttributeResult.attrId;
            }
        }

        internal SDRVarSvr_TimeStamp ReadTime
        {
            set
            {
                mReadTime = value;
            }
        }

        internal SDRVarSvr_TimeStamp ChangeTime
        {
            set
            {
                mChangeTime = value;
            }
        }

        internal int Quality
        {
            set
            {
                mQuality = value;
            }
        }

        internal uint ValueTypeEnum
        {
            get
            {
                return mValueType;
            }
        }

#region IAttribute Members
        public string Name
        {
            get
            {
                return mAttributeResult.attrName;
            }
        }

        public INode Node
        {
            get
            {
                return mNode;
            }
        }

        /// <summary>
        /// Returns the runtime type of the stored member, or null while that member is still
        /// null.
        /// </summary>
        public System.Type ValueType
        {
            get
            {
                if (mValue != null && mValue.UnionKind == mValueType && mValue[mValueType] != null)
                {
                    return mValue[mValueType].GetType();
                }
                return null;
            }
        }

        public object Value
        {
            get
            {
                // Returns null unless the union's current kind is the attribute's type and that
                // member holds a value.
                if (mValue.UnionKind == mValueType && mValue[mValueType] != null)
                {
                    return mValue[mValueType];
                }
                return null;
            }
            set
            {
                // Writes into the union member chosen by the attribute's fixed type, whatever
                // value is passed.
                mValue[mValueType] = value;
            }
        }
#endregion
    }
}
