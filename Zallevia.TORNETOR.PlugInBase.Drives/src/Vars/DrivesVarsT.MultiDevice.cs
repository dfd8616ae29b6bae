// The drive plug-ins read the data and state of each drive unit of a device and the plug-in settings per unit under
// Drives.MultiDevice[i] and Drives.MultiPlugin[i]. In the form of the generated variable sets.
using System.Collections;
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInBase.Drives
{
    public partial class DrivesVarsT
    {
        /// <summary>The mode of operation of a drive unit as a value of ModeOfOperationIndexEnum (shown by its name).</summary>
        public class TypeModeOfOperationIndexT : IntVar
        {
            public TypeModeOfOperationIndexT(string name)
                : base(name)
            {
                DefaultSaveData = true;
                var entries = new ParaEnum(false);
                foreach (ModeOfOperationIndexEnum value in System.Enum.GetValues(typeof(ModeOfOperationIndexEnum)))
                {
                    entries.Add("ModeOfOperationIndex_" + value, (int)value);
                }
                EnumEntries = entries;
            }

            public TypeModeOfOperationIndexT(TypeModeOfOperationIndexT source)
                : base(source)
            {
            }

            protected TypeModeOfOperationIndexT(TypeModeOfOperationIndexT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new ModeOfOperationIndexEnum Value
            {
                get { return (ModeOfOperationIndexEnum)base.Value; }
                set { base.Value = (int)value; }
            }
        }

        public partial class DrivesT
        {
            public interface IMultiDeviceT : System.Collections.Generic.IEnumerable<DrivesVarsT.DrivesT.MultiDeviceT.IItemT>
            {
                DrivesVarsT.DrivesT.MultiDeviceT.IItemT this[int i] { get; }
                int GetCount();
                MultiDeviceT GetVar();
            }

            public partial class MultiDeviceT : GenBaseArrayVar, DrivesVarsT.DrivesT.IMultiDeviceT
            {
                public MultiDeviceT(string name, VariantFactory varFactory)
                    : base(name, new ItemT("Item", varFactory))
                {
                    DefaultSaveData = true;
                    TemplateMember.BeginInit();
                    for (int i = 0; i < 1; i++)
                    {
                        Add(new ItemT("Item" + i, varFactory));
                    }
                }

                public MultiDeviceT(MultiDeviceT source)
                    : base(source)
                {
                }

                protected MultiDeviceT(MultiDeviceT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                }

                DrivesVarsT.DrivesT.MultiDeviceT.IItemT DrivesVarsT.DrivesT.IMultiDeviceT.this[int i]
                {
                    get { return (DrivesVarsT.DrivesT.MultiDeviceT.IItemT)Members[i]; }
                }

                int DrivesVarsT.DrivesT.IMultiDeviceT.GetCount()
                {
                    return Count;
                }

                MultiDeviceT DrivesVarsT.DrivesT.IMultiDeviceT.GetVar()
                {
                    return this;
                }

                IEnumerator IEnumerable.GetEnumerator()
                {
                    return Members.GetEnumerator();
                }

                System.Collections.Generic.IEnumerator<DrivesVarsT.DrivesT.MultiDeviceT.IItemT> System.Collections.Generic.IEnumerable<DrivesVarsT.DrivesT.MultiDeviceT.IItemT>.GetEnumerator()
                {
                    foreach (Variable item in Members) yield return (DrivesVarsT.DrivesT.MultiDeviceT.IItemT)item;
                }

                public interface IItemT
                {
                    DrivesVarsT.DrivesT.MultiDeviceT.ItemT.IDataT Data { get; }
                    DrivesVarsT.DrivesT.MultiDeviceT.ItemT.IStatusT Status { get; }
                    ItemT GetVar();
                }

                public partial class ItemT : GenBaseComplexVar, DrivesVarsT.DrivesT.MultiDeviceT.IItemT
                {
                    private DataT data;
                    private StatusT status;

                    public ItemT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        Add(data = new DataT("Data", varFactory));
                        Add(status = new StatusT("Status", varFactory));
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
                        data = (DataT)Members["Data"];
                        status = (StatusT)Members["Status"];
                    }

                    DrivesVarsT.DrivesT.MultiDeviceT.ItemT.IDataT DrivesVarsT.DrivesT.MultiDeviceT.IItemT.Data
                    {
                        get { return data; }
                    }

                    DrivesVarsT.DrivesT.MultiDeviceT.ItemT.IStatusT DrivesVarsT.DrivesT.MultiDeviceT.IItemT.Status
                    {
                        get { return status; }
                    }

                    ItemT DrivesVarsT.DrivesT.MultiDeviceT.IItemT.GetVar()
                    {
                        return this;
                    }

                    public interface IDataT
                    {
                        IntVar DigitalInputs { get; }
                        IntVar DigitalOutputs { get; }
                        IntVar ErrorCode { get; }
                        IntVar WarningCode { get; }
                        IntVar IOControl { get; }
                        IntVar ModeOfOperation { get; }
                        IntVar StatusCode { get; }
                        DataT GetVar();
                    }

                    public partial class DataT : GenBaseComplexVar, DrivesVarsT.DrivesT.MultiDeviceT.ItemT.IDataT
                    {
                        private IntVar digitalInputs;
                        private IntVar digitalOutputs;
                        private IntVar errorCode;
                        private IntVar warningCode;
                        private IntVar iOControl;
                        private IntVar modeOfOperation;
                        private IntVar statusCode;

                        public DataT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            Add(digitalInputs = new IntVar("DigitalInputs"));
                            digitalInputs.DefaultSaveData = true;
                            Add(digitalOutputs = new IntVar("DigitalOutputs"));
                            digitalOutputs.DefaultSaveData = true;
                            Add(errorCode = new IntVar("ErrorCode"));
                            errorCode.DefaultSaveData = true;
                            Add(warningCode = new IntVar("WarningCode"));
                            warningCode.DefaultSaveData = true;
                            Add(iOControl = new IntVar("IOControl"));
                            iOControl.DefaultSaveData = true;
                            Add(modeOfOperation = new IntVar("ModeOfOperation"));
                            modeOfOperation.DefaultSaveData = true;
                            Add(statusCode = new IntVar("StatusCode"));
                            statusCode.DefaultSaveData = true;
                            Fixed = true;
                        }

                        public DataT(DataT source)
                            : base(source)
                        {
                            SetFields();
                        }

                        protected DataT(DataT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        private void SetFields()
                        {
                            digitalInputs = (IntVar)Members["DigitalInputs"];
                            digitalOutputs = (IntVar)Members["DigitalOutputs"];
                            errorCode = (IntVar)Members["ErrorCode"];
                            warningCode = (IntVar)Members["WarningCode"];
                            iOControl = (IntVar)Members["IOControl"];
                            modeOfOperation = (IntVar)Members["ModeOfOperation"];
                            statusCode = (IntVar)Members["StatusCode"];
                        }

                        IntVar DrivesVarsT.DrivesT.MultiDeviceT.ItemT.IDataT.DigitalInputs
                        {
                            get { return digitalInputs; }
                        }

                        IntVar DrivesVarsT.DrivesT.MultiDeviceT.ItemT.IDataT.DigitalOutputs
                        {
                            get { return digitalOutputs; }
                        }

                        IntVar DrivesVarsT.DrivesT.MultiDeviceT.ItemT.IDataT.ErrorCode
                        {
                            get { return errorCode; }
                        }

                        IntVar DrivesVarsT.DrivesT.MultiDeviceT.ItemT.IDataT.WarningCode
                        {
                            get { return warningCode; }
                        }

                        IntVar DrivesVarsT.DrivesT.MultiDeviceT.ItemT.IDataT.IOControl
                        {
                            get { return iOControl; }
                        }

                        IntVar DrivesVarsT.DrivesT.MultiDeviceT.ItemT.IDataT.ModeOfOperation
                        {
                            get { return modeOfOperation; }
                        }

                        IntVar DrivesVarsT.DrivesT.MultiDeviceT.ItemT.IDataT.StatusCode
                        {
                            get { return statusCode; }
                        }

                        DataT DrivesVarsT.DrivesT.MultiDeviceT.ItemT.IDataT.GetVar()
                        {
                            return this;
                        }
                    }

                    public interface IStatusT
                    {
                        BoolVar EnableOperation { get; }
                        BoolVar Error { get; }
                        StringVar ErrorDescription { get; }
                        BoolVar Warning { get; }
                        StringVar WarningDescription { get; }
                        TypeModeOfOperationIndexT ModeOfOperationIndex { get; }
                        BoolVar MotionComplete { get; }
                        BoolVar Ready { get; }
                        BoolVar Stop { get; }
                        BoolVar TORNETORControl { get; }
                        BoolVar TORNETORControlAndEnableOperation { get; }
                        StatusT GetVar();
                    }

                    public partial class StatusT : GenBaseComplexVar, DrivesVarsT.DrivesT.MultiDeviceT.ItemT.IStatusT
                    {
                        private BoolVar enableOperation;
                        private BoolVar error;
                        private StringVar errorDescription;
                        private BoolVar warning;
                        private StringVar warningDescription;
                        private TypeModeOfOperationIndexT modeOfOperationIndex;
                        private BoolVar motionComplete;
                        private BoolVar ready;
                        private BoolVar stop;
                        private BoolVar tORNETORControl;
                        private BoolVar tORNETORControlAndEnableOperation;

                        public StatusT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            Add(enableOperation = new BoolVar("EnableOperation"));
                            enableOperation.DefaultSaveData = true;
                            Add(error = new BoolVar("Error"));
                            error.DefaultSaveData = true;
                            Add(errorDescription = new StringVar("ErrorDescription"));
                            errorDescription.DefaultSaveData = true;
                            Add(warning = new BoolVar("Warning"));
                            warning.DefaultSaveData = true;
                            Add(warningDescription = new StringVar("WarningDescription"));
                            warningDescription.DefaultSaveData = true;
                            Add(modeOfOperationIndex = new TypeModeOfOperationIndexT("ModeOfOperationIndex"));
                            modeOfOperationIndex.DefaultSaveData = true;
                            Add(motionComplete = new BoolVar("MotionComplete"));
                            motionComplete.DefaultSaveData = true;
                            Add(ready = new BoolVar("Ready"));
                            ready.DefaultSaveData = true;
                            Add(stop = new BoolVar("Stop"));
                            stop.DefaultSaveData = true;
                            Add(tORNETORControl = new BoolVar("TORNETORControl"));
                            tORNETORControl.DefaultSaveData = true;
                            Add(tORNETORControlAndEnableOperation = new BoolVar("TORNETORControlAndEnableOperation"));
                            tORNETORControlAndEnableOperation.DefaultSaveData = true;
                            Fixed = true;
                        }

                        public StatusT(StatusT source)
                            : base(source)
                        {
                            SetFields();
                        }

                        protected StatusT(StatusT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        private void SetFields()
                        {
                            enableOperation = (BoolVar)Members["EnableOperation"];
                            error = (BoolVar)Members["Error"];
                            errorDescription = (StringVar)Members["ErrorDescription"];
                            warning = (BoolVar)Members["Warning"];
                            warningDescription = (StringVar)Members["WarningDescription"];
                            modeOfOperationIndex = (TypeModeOfOperationIndexT)Members["ModeOfOperationIndex"];
                            motionComplete = (BoolVar)Members["MotionComplete"];
                            ready = (BoolVar)Members["Ready"];
                            stop = (BoolVar)Members["Stop"];
                            tORNETORControl = (BoolVar)Members["TORNETORControl"];
                            tORNETORControlAndEnableOperation = (BoolVar)Members["TORNETORControlAndEnableOperation"];
                        }

                        BoolVar DrivesVarsT.DrivesT.MultiDeviceT.ItemT.IStatusT.EnableOperation
                        {
                            get { return enableOperation; }
                        }

                        BoolVar DrivesVarsT.DrivesT.MultiDeviceT.ItemT.IStatusT.Error
                        {
                            get { return error; }
                        }

                        StringVar DrivesVarsT.DrivesT.MultiDeviceT.ItemT.IStatusT.ErrorDescription
                        {
                            get { return errorDescription; }
                        }

                        BoolVar DrivesVarsT.DrivesT.MultiDeviceT.ItemT.IStatusT.Warning
                        {
                            get { return warning; }
                        }

                        StringVar DrivesVarsT.DrivesT.MultiDeviceT.ItemT.IStatusT.WarningDescription
                        {
                            get { return warningDescription; }
                        }

                        TypeModeOfOperationIndexT DrivesVarsT.DrivesT.MultiDeviceT.ItemT.IStatusT.ModeOfOperationIndex
                        {
                            get { return modeOfOperationIndex; }
                        }

                        BoolVar DrivesVarsT.DrivesT.MultiDeviceT.ItemT.IStatusT.MotionComplete
                        {
                            get { return motionComplete; }
                        }

                        BoolVar DrivesVarsT.DrivesT.MultiDeviceT.ItemT.IStatusT.Ready
                        {
                            get { return ready; }
                        }

                        BoolVar DrivesVarsT.DrivesT.MultiDeviceT.ItemT.IStatusT.Stop
                        {
                            get { return stop; }
                        }

                        BoolVar DrivesVarsT.DrivesT.MultiDeviceT.ItemT.IStatusT.TORNETORControl
                        {
                            get { return tORNETORControl; }
                        }

                        BoolVar DrivesVarsT.DrivesT.MultiDeviceT.ItemT.IStatusT.TORNETORControlAndEnableOperation
                        {
                            get { return tORNETORControlAndEnableOperation; }
                        }

                        StatusT DrivesVarsT.DrivesT.MultiDeviceT.ItemT.IStatusT.GetVar()
                        {
                            return this;
                        }
                    }
                }
            }

            public interface IMultiPluginT : System.Collections.Generic.IEnumerable<DrivesVarsT.DrivesT.MultiPluginT.IItemT>
            {
                DrivesVarsT.DrivesT.MultiPluginT.IItemT this[int i] { get; }
                int GetCount();
                MultiPluginT GetVar();
            }

            public partial class MultiPluginT : GenBaseArrayVar, DrivesVarsT.DrivesT.IMultiPluginT
            {
                public MultiPluginT(string name, VariantFactory varFactory)
                    : base(name, new ItemT("Item", varFactory))
                {
                    DefaultSaveData = true;
                    TemplateMember.BeginInit();
                    for (int i = 0; i < 1; i++)
                    {
                        Add(new ItemT("Item" + i, varFactory));
                    }
                }

                public MultiPluginT(MultiPluginT source)
                    : base(source)
                {
                }

                protected MultiPluginT(MultiPluginT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                }

                DrivesVarsT.DrivesT.MultiPluginT.IItemT DrivesVarsT.DrivesT.IMultiPluginT.this[int i]
                {
                    get { return (DrivesVarsT.DrivesT.MultiPluginT.IItemT)Members[i]; }
                }

                int DrivesVarsT.DrivesT.IMultiPluginT.GetCount()
                {
                    return Count;
                }

                MultiPluginT DrivesVarsT.DrivesT.IMultiPluginT.GetVar()
                {
                    return this;
                }

                IEnumerator IEnumerable.GetEnumerator()
                {
                    return Members.GetEnumerator();
                }

                System.Collections.Generic.IEnumerator<DrivesVarsT.DrivesT.MultiPluginT.IItemT> System.Collections.Generic.IEnumerable<DrivesVarsT.DrivesT.MultiPluginT.IItemT>.GetEnumerator()
                {
                    foreach (Variable item in Members) yield return (DrivesVarsT.DrivesT.MultiPluginT.IItemT)item;
                }

                public interface IItemT
                {
                    DrivesVarsT.DrivesT.MultiPluginT.ItemT.IConfigurationT Configuration { get; }
                    ItemT GetVar();
                }

                public partial class ItemT : GenBaseComplexVar, DrivesVarsT.DrivesT.MultiPluginT.IItemT
                {
                    private ConfigurationT configuration;

                    public ItemT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        Add(configuration = new ConfigurationT("Configuration", varFactory));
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
                        configuration = (ConfigurationT)Members["Configuration"];
                    }

                    DrivesVarsT.DrivesT.MultiPluginT.ItemT.IConfigurationT DrivesVarsT.DrivesT.MultiPluginT.IItemT.Configuration
                    {
                        get { return configuration; }
                    }

                    ItemT DrivesVarsT.DrivesT.MultiPluginT.IItemT.GetVar()
                    {
                        return this;
                    }

                    public interface IConfigurationT
                    {
                        BoolVar EnableOperationDesired { get; }
                        ConfigurationT GetVar();
                    }

                    public partial class ConfigurationT : GenBaseComplexVar, DrivesVarsT.DrivesT.MultiPluginT.ItemT.IConfigurationT
                    {
                        private BoolVar enableOperationDesired;

                        public ConfigurationT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            Add(enableOperationDesired = new BoolVar("EnableOperationDesired"));
                            enableOperationDesired.DefaultSaveData = true;
                            Fixed = true;
                        }

                        public ConfigurationT(ConfigurationT source)
                            : base(source)
                        {
                            SetFields();
                        }

                        protected ConfigurationT(ConfigurationT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        private void SetFields()
                        {
                            enableOperationDesired = (BoolVar)Members["EnableOperationDesired"];
                        }

                        BoolVar DrivesVarsT.DrivesT.MultiPluginT.ItemT.IConfigurationT.EnableOperationDesired
                        {
                            get { return enableOperationDesired; }
                        }

                        ConfigurationT DrivesVarsT.DrivesT.MultiPluginT.ItemT.IConfigurationT.GetVar()
                        {
                            return this;
                        }
                    }
                }
            }
        }
    }
}
