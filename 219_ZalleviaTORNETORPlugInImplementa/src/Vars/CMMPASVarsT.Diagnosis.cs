// The diagnosis memory controls read the device's entries of the permanent and the transient diagnosis memory and fill
// the lists they show: the list types of the parameter library, in the form of
// its generated arrays. An array starts empty; the controls add their entries (AddNew).
using System.Collections;
using System.Collections.Generic;
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs
{
    public partial class CMMPASVarsT
    {
        /// <summary>The kind of an entry of the permanent diagnosis memory.</summary>
        public class PermanentEntryTypeT : IntVar
        {
            public PermanentEntryTypeT(string name)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public PermanentEntryTypeT(PermanentEntryTypeT source)
                : base(source)
            {
            }

            protected PermanentEntryTypeT(PermanentEntryTypeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new PermanentEntryTypeEnum Value
            {
                get { return (PermanentEntryTypeEnum)base.Value; }
                set { base.Value = (int)value; }
            }
        }

        public interface ITypePermanentDiagnosisDataT : IEnumerable<TypePermanentDiagnosisDataT.IItemT>
        {
            TypePermanentDiagnosisDataT.IItemT this[int i] { get; }
            int GetCount();
            TypePermanentDiagnosisDataT GetVar();
        }

        public class TypePermanentDiagnosisDataT : GenBaseArrayVar, ITypePermanentDiagnosisDataT
        {
            public interface IItemT
            {
                IntVar FaultNumber { get; }
                StringVar AdditionalInformation { get; }
                IntVar Timestamp { get; }
                CMMPASVarsT.PermanentEntryTypeT EntryType { get; }
                IntVar FormatVersion { get; }
                IntVar Index { get; }
                ItemT GetVar();
            }

            public class ItemT : GenBaseComplexVar, IItemT
            {
                public ItemT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    Add(new IntVar("FaultNumber"));
                    Add(new StringVar("AdditionalInformation"));
                    Add(new IntVar("Timestamp"));
                    Add(new CMMPASVarsT.PermanentEntryTypeT("EntryType"));
                    Add(new IntVar("FormatVersion"));
                    Add(new IntVar("Index"));
                    Fixed = true;
                }

                public ItemT(ItemT source)
                    : base(source)
                {
                }

                protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                }

                IntVar IItemT.FaultNumber
                {
                    get { return (IntVar)Members["FaultNumber"]; }
                }

                StringVar IItemT.AdditionalInformation
                {
                    get { return (StringVar)Members["AdditionalInformation"]; }
                }

                IntVar IItemT.Timestamp
                {
                    get { return (IntVar)Members["Timestamp"]; }
                }

                CMMPASVarsT.PermanentEntryTypeT IItemT.EntryType
                {
                    get { return (CMMPASVarsT.PermanentEntryTypeT)Members["EntryType"]; }
                }

                IntVar IItemT.FormatVersion
                {
                    get { return (IntVar)Members["FormatVersion"]; }
                }

                IntVar IItemT.Index
                {
                    get { return (IntVar)Members["Index"]; }
                }

                ItemT IItemT.GetVar()
                {
                    return this;
                }
            }

            public TypePermanentDiagnosisDataT(string name, VariantFactory varFactory)
                : base(name, new ItemT("Item", varFactory))
            {
                DefaultSaveData = false;
                TemplateMember.BeginInit();
            }

            public TypePermanentDiagnosisDataT(TypePermanentDiagnosisDataT source)
                : base(source)
            {
            }

            protected TypePermanentDiagnosisDataT(TypePermanentDiagnosisDataT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            TypePermanentDiagnosisDataT.IItemT ITypePermanentDiagnosisDataT.this[int i]
            {
                get { return (IItemT)Members[i]; }
            }

            int ITypePermanentDiagnosisDataT.GetCount()
            {
                return Count;
            }

            TypePermanentDiagnosisDataT ITypePermanentDiagnosisDataT.GetVar()
            {
                return this;
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return Members.GetEnumerator();
            }

            IEnumerator<IItemT> IEnumerable<IItemT>.GetEnumerator()
            {
                foreach (object member in Members) yield return (IItemT)member;
            }
        }

        public interface ITypePermanentDiagnosisListT : IEnumerable<TypePermanentDiagnosisListT.IItemT>
        {
            TypePermanentDiagnosisListT.IItemT this[int i] { get; }
            int GetCount();
            TypePermanentDiagnosisListT GetVar();
        }

        public class TypePermanentDiagnosisListT : GenBaseArrayVar, ITypePermanentDiagnosisListT
        {
            public interface IItemT
            {
                IntVar Id { get; }
                StringVar FaultText { get; }
                StringVar AdditionalInformation { get; }
                StringVar Timestamp { get; }
                CMMPASVarsT.PermanentEntryTypeT EntryType { get; }
                IntVar FormatVersion { get; }
                IntVar Index { get; }
                BoolVar DisplayEnable { get; }
                ItemT GetVar();
            }

            public class ItemT : GenBaseComplexVar, IItemT
            {
                public ItemT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    Add(new IntVar("Id"));
                    Add(new StringVar("FaultText"));
                    Add(new StringVar("AdditionalInformation"));
                    Add(new StringVar("Timestamp"));
                    Add(new CMMPASVarsT.PermanentEntryTypeT("EntryType"));
                    Add(new IntVar("FormatVersion"));
                    Add(new IntVar("Index"));
                    Add(new BoolVar("DisplayEnable"));
                    Fixed = true;
                }

                public ItemT(ItemT source)
                    : base(source)
                {
                }

                protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                }

                IntVar IItemT.Id
                {
                    get { return (IntVar)Members["Id"]; }
                }

                StringVar IItemT.FaultText
                {
                    get { return (StringVar)Members["FaultText"]; }
                }

                StringVar IItemT.AdditionalInformation
                {
                    get { return (StringVar)Members["AdditionalInformation"]; }
                }

                StringVar IItemT.Timestamp
                {
                    get { return (StringVar)Members["Timestamp"]; }
                }

                CMMPASVarsT.PermanentEntryTypeT IItemT.EntryType
                {
                    get { return (CMMPASVarsT.PermanentEntryTypeT)Members["EntryType"]; }
                }

                IntVar IItemT.FormatVersion
                {
                    get { return (IntVar)Members["FormatVersion"]; }
                }

                IntVar IItemT.Index
                {
                    get { return (IntVar)Members["Index"]; }
                }

                BoolVar IItemT.DisplayEnable
                {
                    get { return (BoolVar)Members["DisplayEnable"]; }
                }

                ItemT IItemT.GetVar()
                {
                    return this;
                }
            }

            public TypePermanentDiagnosisListT(string name, VariantFactory varFactory)
                : base(name, new ItemT("Item", varFactory))
            {
                DefaultSaveData = false;
                TemplateMember.BeginInit();
            }

            public TypePermanentDiagnosisListT(TypePermanentDiagnosisListT source)
                : base(source)
            {
            }

            protected TypePermanentDiagnosisListT(TypePermanentDiagnosisListT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            TypePermanentDiagnosisListT.IItemT ITypePermanentDiagnosisListT.this[int i]
            {
                get { return (IItemT)Members[i]; }
            }

            int ITypePermanentDiagnosisListT.GetCount()
            {
                return Count;
            }

            TypePermanentDiagnosisListT ITypePermanentDiagnosisListT.GetVar()
            {
                return this;
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return Members.GetEnumerator();
            }

            IEnumerator<IItemT> IEnumerable<IItemT>.GetEnumerator()
            {
                foreach (object member in Members) yield return (IItemT)member;
            }
        }

        public interface ITypeDiagnosisDataT : IEnumerable<TypeDiagnosisDataT.IItemT>
        {
            TypeDiagnosisDataT.IItemT this[int i] { get; }
            int GetCount();
            TypeDiagnosisDataT GetVar();
        }

        public class TypeDiagnosisDataT : GenBaseArrayVar, ITypeDiagnosisDataT
        {
            public interface IItemT
            {
                IntVar FaultNumber { get; }
                StringVar AdditionalInformation { get; }
                IntVar Timestamp { get; }
                IntVar Diagnosis { get; }
                ItemT GetVar();
            }

            public class ItemT : GenBaseComplexVar, IItemT
            {
                public ItemT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    Add(new IntVar("FaultNumber"));
                    Add(new StringVar("AdditionalInformation"));
                    Add(new IntVar("Timestamp"));
                    Add(new IntVar("Diagnosis"));
                    Fixed = true;
                }

                public ItemT(ItemT source)
                    : base(source)
                {
                }

                protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                }

                IntVar IItemT.FaultNumber
                {
                    get { return (IntVar)Members["FaultNumber"]; }
                }

                StringVar IItemT.AdditionalInformation
                {
                    get { return (StringVar)Members["AdditionalInformation"]; }
                }

                IntVar IItemT.Timestamp
                {
                    get { return (IntVar)Members["Timestamp"]; }
                }

                IntVar IItemT.Diagnosis
                {
                    get { return (IntVar)Members["Diagnosis"]; }
                }

                ItemT IItemT.GetVar()
                {
                    return this;
                }
            }

            public TypeDiagnosisDataT(string name, VariantFactory varFactory)
                : base(name, new ItemT("Item", varFactory))
            {
                DefaultSaveData = false;
                TemplateMember.BeginInit();
            }

            public TypeDiagnosisDataT(TypeDiagnosisDataT source)
                : base(source)
            {
            }

            protected TypeDiagnosisDataT(TypeDiagnosisDataT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            TypeDiagnosisDataT.IItemT ITypeDiagnosisDataT.this[int i]
            {
                get { return (IItemT)Members[i]; }
            }

            int ITypeDiagnosisDataT.GetCount()
            {
                return Count;
            }

            TypeDiagnosisDataT ITypeDiagnosisDataT.GetVar()
            {
                return this;
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return Members.GetEnumerator();
            }

            IEnumerator<IItemT> IEnumerable<IItemT>.GetEnumerator()
            {
                foreach (object member in Members) yield return (IItemT)member;
            }
        }

        public interface ITypeDiagnosisListT : IEnumerable<TypeDiagnosisListT.IItemT>
        {
            TypeDiagnosisListT.IItemT this[int i] { get; }
            int GetCount();
            TypeDiagnosisListT GetVar();
        }

        public class TypeDiagnosisListT : GenBaseArrayVar, ITypeDiagnosisListT
        {
            public interface IItemT
            {
                IntVar Id { get; }
                StringVar FaultText { get; }
                StringVar AdditionalInformation { get; }
                StringVar Timestamp { get; }
                IntVar Diagnosis { get; }
                BoolVar DisplayEnable { get; }
                ItemT GetVar();
            }

            public class ItemT : GenBaseComplexVar, IItemT
            {
                public ItemT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    Add(new IntVar("Id"));
                    Add(new StringVar("FaultText"));
                    Add(new StringVar("AdditionalInformation"));
                    Add(new StringVar("Timestamp"));
                    Add(new IntVar("Diagnosis"));
                    Add(new BoolVar("DisplayEnable"));
                    Fixed = true;
                }

                public ItemT(ItemT source)
                    : base(source)
                {
                }

                protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                }

                IntVar IItemT.Id
                {
                    get { return (IntVar)Members["Id"]; }
                }

                StringVar IItemT.FaultText
                {
                    get { return (StringVar)Members["FaultText"]; }
                }

                StringVar IItemT.AdditionalInformation
                {
                    get { return (StringVar)Members["AdditionalInformation"]; }
                }

                StringVar IItemT.Timestamp
                {
                    get { return (StringVar)Members["Timestamp"]; }
                }

                IntVar IItemT.Diagnosis
                {
                    get { return (IntVar)Members["Diagnosis"]; }
                }

                BoolVar IItemT.DisplayEnable
                {
                    get { return (BoolVar)Members["DisplayEnable"]; }
                }

                ItemT IItemT.GetVar()
                {
                    return this;
                }
            }

            public TypeDiagnosisListT(string name, VariantFactory varFactory)
                : base(name, new ItemT("Item", varFactory))
            {
                DefaultSaveData = false;
                TemplateMember.BeginInit();
            }

            public TypeDiagnosisListT(TypeDiagnosisListT source)
                : base(source)
            {
            }

            protected TypeDiagnosisListT(TypeDiagnosisListT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            TypeDiagnosisListT.IItemT ITypeDiagnosisListT.this[int i]
            {
                get { return (IItemT)Members[i]; }
            }

            int ITypeDiagnosisListT.GetCount()
            {
                return Count;
            }

            TypeDiagnosisListT ITypeDiagnosisListT.GetVar()
            {
                return this;
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return Members.GetEnumerator();
            }

            IEnumerator<IItemT> IEnumerable<IItemT>.GetEnumerator()
            {
                foreach (object member in Members) yield return (IItemT)member;
            }
        }

    }
}
