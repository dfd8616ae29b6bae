// The drive plug-ins' variable sets hold the data of the test mode and CI terminal controls; the online pages add
// test steps and the plug-ins send the CI macro. In the form of the generated variable sets.
using System.Collections;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInBase.Drives
{
    public partial class DrivesVarsT
    {
        /// <summary>The drive's mode of operation as shown in the device state.</summary>
        public enum ModeOfOperationIndexEnum
        {
            Off,
            ControlCurrent,
            ControlVelocity,
            Linear,
            Rotary,
            Motion
        }
        public interface ITestModeUserControlDataT
        {
            DrivesVarsT.TestModeUserControlDataT.IListT List { get; }
            IntVar DelayTime { get; }
            TestModeUserControlDataT GetVar();
        }

        public partial class TestModeUserControlDataT : GenBaseComplexVar, DrivesVarsT.ITestModeUserControlDataT
        {
            private ListT list;
            private IntVar delayTime;

            public TestModeUserControlDataT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                Add(list = new ListT("List", varFactory));
                Add(delayTime = new IntVar("DelayTime"));
                delayTime.DefaultSaveData = true;
                Fixed = true;
            }

            public TestModeUserControlDataT(TestModeUserControlDataT source)
                : base(source)
            {
                SetFields();
            }

            protected TestModeUserControlDataT(TestModeUserControlDataT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            private void SetFields()
            {
                list = (ListT)Members["List"];
                delayTime = (IntVar)Members["DelayTime"];
            }

            DrivesVarsT.TestModeUserControlDataT.IListT DrivesVarsT.ITestModeUserControlDataT.List
            {
                get { return list; }
            }

            IntVar DrivesVarsT.ITestModeUserControlDataT.DelayTime
            {
                get { return delayTime; }
            }

            TestModeUserControlDataT DrivesVarsT.ITestModeUserControlDataT.GetVar()
            {
                return this;
            }

            public interface IListT : IEnumerable
            {
                DrivesVarsT.TestModeUserControlDataT.ListT.IItemT this[int i] { get; }
                int GetCount();
                ListT GetVar();
            }

            public partial class ListT : GenBaseArrayVar, DrivesVarsT.TestModeUserControlDataT.IListT
            {
                public ListT(string name, VariantFactory varFactory)
                    : base(name, new ItemT("Item", varFactory))
                {
                    DefaultSaveData = true;
                    TemplateMember.BeginInit();
                }

                public ListT(ListT source)
                    : base(source)
                {
                }

                protected ListT(ListT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                }

                DrivesVarsT.TestModeUserControlDataT.ListT.IItemT DrivesVarsT.TestModeUserControlDataT.IListT.this[int i]
                {
                    get { return (DrivesVarsT.TestModeUserControlDataT.ListT.IItemT)Members[i]; }
                }

                int DrivesVarsT.TestModeUserControlDataT.IListT.GetCount()
                {
                    return Count;
                }

                ListT DrivesVarsT.TestModeUserControlDataT.IListT.GetVar()
                {
                    return this;
                }

                IEnumerator IEnumerable.GetEnumerator()
                {
                    return Members.GetEnumerator();
                }

                public interface IItemT
                {
                    IntVar Index { get; }
                    IntVar DelayTime { get; }
                    StringVar Comment { get; }
                    ItemT GetVar();
                }

                public partial class ItemT : GenBaseComplexVar, DrivesVarsT.TestModeUserControlDataT.ListT.IItemT
                {
                    private IntVar index;
                    private IntVar delayTime;
                    private StringVar comment;

                    public ItemT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        Add(index = new IntVar("Index"));
                        index.DefaultSaveData = true;
                        Add(delayTime = new IntVar("DelayTime"));
                        delayTime.DefaultSaveData = true;
                        Add(comment = new StringVar("Comment"));
                        comment.DefaultSaveData = true;
                        Fixed = true;
                    }

                    public ItemT(ItemT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    private void SetFields()
                    {
                        index = (IntVar)Members["Index"];
                        delayTime = (IntVar)Members["DelayTime"];
                        comment = (StringVar)Members["Comment"];
                    }

                    IntVar DrivesVarsT.TestModeUserControlDataT.ListT.IItemT.Index
                    {
                        get { return index; }
                    }

                    IntVar DrivesVarsT.TestModeUserControlDataT.ListT.IItemT.DelayTime
                    {
                        get { return delayTime; }
                    }

                    StringVar DrivesVarsT.TestModeUserControlDataT.ListT.IItemT.Comment
                    {
                        get { return comment; }
                    }

                    ItemT DrivesVarsT.TestModeUserControlDataT.ListT.IItemT.GetVar()
                    {
                        return this;
                    }
                }
            }
        }

        public interface ICITerminalUserControlDataT
        {
            DrivesVarsT.CITerminalUserControlDataT.IListT List { get; }
            BoolVar MacroActive { get; }
            CITerminalUserControlDataT GetVar();
        }

        public partial class CITerminalUserControlDataT : GenBaseComplexVar, DrivesVarsT.ICITerminalUserControlDataT
        {
            private ListT list;
            private BoolVar macroActive;

            public CITerminalUserControlDataT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                Add(list = new ListT("List", varFactory));
                Add(macroActive = new BoolVar("MacroActive"));
                macroActive.DefaultSaveData = true;
                Fixed = true;
            }

            public CITerminalUserControlDataT(CITerminalUserControlDataT source)
                : base(source)
            {
                SetFields();
            }

            protected CITerminalUserControlDataT(CITerminalUserControlDataT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            private void SetFields()
            {
                list = (ListT)Members["List"];
                macroActive = (BoolVar)Members["MacroActive"];
            }

            DrivesVarsT.CITerminalUserControlDataT.IListT DrivesVarsT.ICITerminalUserControlDataT.List
            {
                get { return list; }
            }

            BoolVar DrivesVarsT.ICITerminalUserControlDataT.MacroActive
            {
                get { return macroActive; }
            }

            CITerminalUserControlDataT DrivesVarsT.ICITerminalUserControlDataT.GetVar()
            {
                return this;
            }

            public interface IListT : IEnumerable
            {
                StringVar this[int i] { get; }
                int GetCount();
                ListT GetVar();
            }

            public partial class ListT : GenBaseArrayVar, DrivesVarsT.CITerminalUserControlDataT.IListT
            {
                public ListT(string name, VariantFactory varFactory)
                    : base(name, new ItemT("Item"))
                {
                    DefaultSaveData = true;
                    TemplateMember.BeginInit();
                }

                public ListT(ListT source)
                    : base(source)
                {
                }

                protected ListT(ListT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                }

                StringVar DrivesVarsT.CITerminalUserControlDataT.IListT.this[int i]
                {
                    get { return (StringVar)Members[i]; }
                }

                int DrivesVarsT.CITerminalUserControlDataT.IListT.GetCount()
                {
                    return Count;
                }

                ListT DrivesVarsT.CITerminalUserControlDataT.IListT.GetVar()
                {
                    return this;
                }

                IEnumerator IEnumerable.GetEnumerator()
                {
                    return Members.GetEnumerator();
                }

                public class ItemT : StringVar
                {
                    public ItemT(string name)
                        : base(name)
                    {
                        DefaultSaveData = true;
                    }

                    public ItemT(ItemT source)
                        : base(source)
                    {
                    }

                    protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                    }
                }
            }
        }
    }
}
