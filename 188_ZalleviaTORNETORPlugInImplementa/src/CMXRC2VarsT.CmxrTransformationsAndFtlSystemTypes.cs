// Parts of the generated CMXR variable library (CMXRC2VarsT), in the generated style: the Cmxr tree's constructor and
// members, the transformations (DH and tripod axes), the user message texts and languages, the FTL system types and
// the generator's attributes. Variable names are the member names, as in the other parts.
using System;
using System.Collections;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    /// <summary>Marks a generated array type with its variable name and the name of its entries.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class ArrayVarAttribute : Attribute
    {
        public ArrayVarAttribute(string name, string entryName)
        {
            Name = name;
            EntryName = entryName;
        }

        public string Name { get; private set; }
        public string EntryName { get; private set; }
    }

    /// <summary>Marks a generated complex type with its variable name and type.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class ComplexVarAttribute : Attribute
    {
        public ComplexVarAttribute(string name, Type type)
        {
            Name = name;
            Type = type;
        }

        public ComplexVarAttribute(string name, string typeName)
        {
            Name = name;
            TypeName = typeName;
        }

        public string Name { get; private set; }
        public Type Type { get; private set; }
        public string TypeName { get; private set; }
        public bool Fixed { get; set; }
    }

    /// <summary>Marks a generated simple type with the name of its value type.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class VarTypeAttribute : Attribute
    {
        public VarTypeAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public partial class CMXRC2VarsT : DrivesVarsT, ICMXRC2VarsT
    {
        /// <summary>The clone constructor (the drives data manager clones the variables for uploads).</summary>
        protected CMXRC2VarsT(CMXRC2VarsT source, bool beginInit, bool excludeExpressions)
            : base(source, beginInit, excludeExpressions)
        {
        }

        public partial class CmxrT : GenBaseComplexVar, ICmxrT
        {
            private ConfigurationT configuration;
            private HandlingT handling;
            private CoordinatesT coordinates;
            private PathLimitationsT pathLimitations;
            private AxisLinkT axisLink;
            private TransformationsT transformations;
            private PeripheralT peripheral;
            private DynamicValuesT dynamicValues;
            private PatchEditorT patchEditor;
            private UserMessagesT userMessages;
            private FtlSystemsT ftlSystems;
            private ProgramListT programList;
            private TypeDescriptionArrayT descriptions;
            private CodesysT codesys;
            private FtlEncryptionT ftlEncryption;

            public CmxrT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                Add(configuration = new ConfigurationT("Configuration", varFactory));
                configuration.DefaultSaveData = true;
                Add(handling = new HandlingT("Handling", varFactory));
                handling.DefaultSaveData = true;
                Add(coordinates = new CoordinatesT("Coordinates", varFactory));
                coordinates.DefaultSaveData = true;
                Add(pathLimitations = new PathLimitationsT("PathLimitations", varFactory));
                pathLimitations.DefaultSaveData = true;
                Add(axisLink = new AxisLinkT("AxisLink", varFactory));
                axisLink.DefaultSaveData = true;
                Add(transformations = new TransformationsT("Transformations", varFactory));
                transformations.DefaultSaveData = true;
                Add(peripheral = new PeripheralT("Peripheral", varFactory));
                peripheral.DefaultSaveData = true;
                Add(dynamicValues = new DynamicValuesT("DynamicValues", varFactory));
                dynamicValues.DefaultSaveData = true;
                Add(patchEditor = new PatchEditorT("PatchEditor", varFactory));
                patchEditor.DefaultSaveData = true;
                Add(userMessages = new UserMessagesT("UserMessages", varFactory));
                userMessages.DefaultSaveData = true;
                Add(ftlSystems = new FtlSystemsT("FtlSystems", varFactory));
                ftlSystems.DefaultSaveData = true;
                Add(programList = new ProgramListT("ProgramList", varFactory));
                programList.DefaultSaveData = true;
                Add(descriptions = new TypeDescriptionArrayT("Descriptions", varFactory));
                descriptions.DefaultSaveData = true;
                Add(codesys = new CodesysT("Codesys", varFactory));
                codesys.DefaultSaveData = true;
                Add(ftlEncryption = new FtlEncryptionT("FtlEncryption", varFactory));
                ftlEncryption.DefaultSaveData = true;
                Fixed = true;
            }

            public CmxrT(CmxrT source)
                : base(source)
            {
                SetFields();
            }

            protected CmxrT(CmxrT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            private void SetFields()
            {
                configuration = (ConfigurationT)Members["Configuration"];
                handling = (HandlingT)Members["Handling"];
                coordinates = (CoordinatesT)Members["Coordinates"];
                pathLimitations = (PathLimitationsT)Members["PathLimitations"];
                axisLink = (AxisLinkT)Members["AxisLink"];
                transformations = (TransformationsT)Members["Transformations"];
                peripheral = (PeripheralT)Members["Peripheral"];
                dynamicValues = (DynamicValuesT)Members["DynamicValues"];
                patchEditor = (PatchEditorT)Members["PatchEditor"];
                userMessages = (UserMessagesT)Members["UserMessages"];
                ftlSystems = (FtlSystemsT)Members["FtlSystems"];
                programList = (ProgramListT)Members["ProgramList"];
                descriptions = (TypeDescriptionArrayT)Members["Descriptions"];
                codesys = (CodesysT)Members["Codesys"];
                ftlEncryption = (FtlEncryptionT)Members["FtlEncryption"];
            }

            CmxrT.IConfigurationT ICmxrT.Configuration
            {
                get { return configuration; }
            }

            CmxrT.IHandlingT ICmxrT.Handling
            {
                get { return handling; }
            }

            CmxrT.ICoordinatesT ICmxrT.Coordinates
            {
                get { return coordinates; }
            }

            CmxrT.IPathLimitationsT ICmxrT.PathLimitations
            {
                get { return pathLimitations; }
            }

            CmxrT.IAxisLinkT ICmxrT.AxisLink
            {
                get { return axisLink; }
            }

            CmxrT.ITransformationsT ICmxrT.Transformations
            {
                get { return transformations; }
            }

            CmxrT.IPeripheralT ICmxrT.Peripheral
            {
                get { return peripheral; }
            }

            CmxrT.IDynamicValuesT ICmxrT.DynamicValues
            {
                get { return dynamicValues; }
            }

            CmxrT.IPatchEditorT ICmxrT.PatchEditor
            {
                get { return patchEditor; }
            }

            CmxrT.IUserMessagesT ICmxrT.UserMessages
            {
                get { return userMessages; }
            }

            CmxrT.IFtlSystemsT ICmxrT.FtlSystems
            {
                get { return ftlSystems; }
            }

            CmxrT.IProgramListT ICmxrT.ProgramList
            {
                get { return programList; }
            }

            ITypeDescriptionArrayT ICmxrT.Descriptions
            {
                get { return descriptions; }
            }

            CmxrT.ICodesysT ICmxrT.Codesys
            {
                get { return codesys; }
            }

            CmxrT.IFtlEncryptionT ICmxrT.FtlEncryption
            {
                get { return ftlEncryption; }
            }

            CmxrT ICmxrT.GetVar()
            {
                return this;
            }

            public partial class TransformationsT : GenBaseComplexVar, ITransformationsT
            {
                private DHT dH;
                private TripodT tripod;

                public TransformationsT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                    Add(dH = new DHT("DH", varFactory));
                    dH.DefaultSaveData = true;
                    Add(tripod = new TripodT("Tripod", varFactory));
                    tripod.DefaultSaveData = true;
                    Fixed = true;
                }

                public TransformationsT(TransformationsT source)
                    : base(source)
                {
                    SetFields();
                }

                protected TransformationsT(TransformationsT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                private void SetFields()
                {
                    dH = (DHT)Members["DH"];
                    tripod = (TripodT)Members["Tripod"];
                }

                IDHT ITransformationsT.DH
                {
                    get { return dH; }
                }

                ITripodT ITransformationsT.Tripod
                {
                    get { return tripod; }
                }

                TransformationsT ITransformationsT.GetVar()
                {
                    return this;
                }

                public interface IDHT
                {
                    DHT.IMainAxesT MainAxes { get; }
                    DHT.IWristAxesT WristAxes { get; }
                    DHT GetVar();
                }

                /// <summary>The Denavit-Hartenberg parameters of the main and wrist axes (one entry per axis).</summary>
                public class DHT : GenBaseComplexVar, IDHT
                {
                    private MainAxesT mainAxes;
                    private WristAxesT wristAxes;

                    public DHT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        Add(mainAxes = new MainAxesT("MainAxes", varFactory));
                        mainAxes.DefaultSaveData = true;
                        Add(wristAxes = new WristAxesT("WristAxes", varFactory));
                        wristAxes.DefaultSaveData = true;
                        Fixed = true;
                    }

                    public DHT(DHT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    protected DHT(DHT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    private void SetFields()
                    {
                        mainAxes = (MainAxesT)Members["MainAxes"];
                        wristAxes = (WristAxesT)Members["WristAxes"];
                    }

                    IMainAxesT IDHT.MainAxes
                    {
                        get { return mainAxes; }
                    }

                    IWristAxesT IDHT.WristAxes
                    {
                        get { return wristAxes; }
                    }

                    DHT IDHT.GetVar()
                    {
                        return this;
                    }

                    public interface IMainAxesT : IEnumerable
                    {
                        ITypeDHParametersT this[int i] { get; }
                        int GetCount();
                        MainAxesT GetVar();
                    }

                    public class MainAxesT : GenBaseArrayVar, IMainAxesT
                    {
                        /// <summary>Starts with the two main axes of the default handling (KinematicAxesCount 2), as the axis link's.</summary>
                        public MainAxesT(string name, VariantFactory varFactory)
                            : base(name, new TypeDHParametersT("Axis", varFactory))
                        {
                            DefaultSaveData = true;
                            TemplateMember.BeginInit();
                            this.Add(new TypeDHParametersT("Axis0", varFactory));
                            this.Add(new TypeDHParametersT("Axis1", varFactory));
                        }

                        public MainAxesT(MainAxesT source)
                            : base(source)
                        {
                        }

                        protected MainAxesT(MainAxesT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                        }

                        ITypeDHParametersT IMainAxesT.this[int i]
                        {
                            get { return (TypeDHParametersT)Members[i]; }
                        }

                        int IMainAxesT.GetCount()
                        {
                            return Count;
                        }

                        MainAxesT IMainAxesT.GetVar()
                        {
                            return this;
                        }
                    }

                    public interface IWristAxesT : IEnumerable
                    {
                        ITypeDHParametersT this[int i] { get; }
                        int GetCount();
                        WristAxesT GetVar();
                    }

                    public class WristAxesT : GenBaseArrayVar, IWristAxesT
                    {
                        public WristAxesT(string name, VariantFactory varFactory)
                            : base(name, new TypeDHParametersT("Axis", varFactory))
                        {
                            DefaultSaveData = true;
                            TemplateMember.BeginInit();
                        }

                        public WristAxesT(WristAxesT source)
                            : base(source)
                        {
                        }

                        protected WristAxesT(WristAxesT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                        }

                        ITypeDHParametersT IWristAxesT.this[int i]
                        {
                            get { return (TypeDHParametersT)Members[i]; }
                        }

                        int IWristAxesT.GetCount()
                        {
                            return Count;
                        }

                        WristAxesT IWristAxesT.GetVar()
                        {
                            return this;
                        }
                    }
                }

                /// <summary>The transformation parameters of the tripod's main axes.</summary>
                public class TripodT : GenBaseComplexVar, ITripodT
                {
                    private MainAxesT mainAxes;

                    public TripodT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        Add(mainAxes = new MainAxesT("MainAxes", varFactory));
                        mainAxes.DefaultSaveData = true;
                        Fixed = true;
                    }

                    public TripodT(TripodT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    protected TripodT(TripodT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    private void SetFields()
                    {
                        mainAxes = (MainAxesT)Members["MainAxes"];
                    }

                    IMainAxesT ITripodT.MainAxes
                    {
                        get { return mainAxes; }
                    }

                    TripodT ITripodT.GetVar()
                    {
                        return this;
                    }

                    public interface IMainAxesT : IEnumerable
                    {
                        ITypeTripodTransformationsT this[int i] { get; }
                        int GetCount();
                        MainAxesT GetVar();
                    }

                    public class MainAxesT : GenBaseArrayVar, IMainAxesT
                    {
                        /// <summary>The three axes of the tripod (their geometry is read as F1&lt;i&gt; ... LL&lt;i+1&gt;).</summary>
                        public MainAxesT(string name, VariantFactory varFactory)
                            : base(name, new TypeTripodTransformationsT("Axis", varFactory))
                        {
                            DefaultSaveData = true;
                            TemplateMember.BeginInit();
                            this.Add(new TypeTripodTransformationsT("Axis0", varFactory));
                            this.Add(new TypeTripodTransformationsT("Axis1", varFactory));
                            this.Add(new TypeTripodTransformationsT("Axis2", varFactory));
                        }

                        public MainAxesT(MainAxesT source)
                            : base(source)
                        {
                        }

                        protected MainAxesT(MainAxesT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                        }

                        ITypeTripodTransformationsT IMainAxesT.this[int i]
                        {
                            get { return (TypeTripodTransformationsT)Members[i]; }
                        }

                        int IMainAxesT.GetCount()
                        {
                            return Count;
                        }

                        MainAxesT IMainAxesT.GetVar()
                        {
                            return this;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The language of a user message text (the languages of the user message editor); an entry's text ends in the
        /// name of the language's message set after its last underscore.
        /// </summary>
        public class TypeUserErrorMessageLanguageT : IntVar
        {
            public TypeUserErrorMessageLanguageT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                var _enum = new Zallevia.Common.Parameter.ParaEnum(false);
                    _enum.Add("UserMessagesLanguage_Invalid", 0);
                    _enum.Add("UserMessagesLanguage_en", 1);
                    _enum.Add("UserMessagesLanguage_de", 2);
                    _enum.Add("UserMessagesLanguage_fr", 3);
                    _enum.Add("UserMessagesLanguage_es", 4);
                    _enum.Add("UserMessagesLanguage_it", 5);
                EnumEntries = _enum;
                // a language of the editor (the main language can't be Invalid): English
                SetValue("1", null);
            }

            public TypeUserErrorMessageLanguageT(TypeUserErrorMessageLanguageT source)
                : base(source)
            {
            }

            protected TypeUserErrorMessageLanguageT(TypeUserErrorMessageLanguageT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public UserErrorMessageLanguageEnum Value
            {
                get { return (UserErrorMessageLanguageEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        /// <summary>The system an FTL tool or reference system entry stands for; its entries are set from the systems the controller offers.</summary>
        public class TypeFtlSystemIdT : IntVar
        {
            public TypeFtlSystemIdT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                var _enum = new Zallevia.Common.Parameter.ParaEnum(false);
                    _enum.Add("FtlSystemNothing", 0);
                EnumEntries = _enum;
            }

            public TypeFtlSystemIdT(TypeFtlSystemIdT source)
                : base(source)
            {
            }

            protected TypeFtlSystemIdT(TypeFtlSystemIdT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public FtlSystemIdEnum Value
            {
                get { return (FtlSystemIdEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public partial class TypeLanguageUserMessagesT : GenBaseArrayVar, ITypeLanguageUserMessagesT
        {
            /// <summary>One user message text.</summary>
            public class MessageT : StringVar
            {
                public MessageT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                }

                public MessageT(MessageT source)
                    : base(source)
                {
                }

                protected MessageT(MessageT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                }
            }

            public TypeLanguageUserMessagesT(TypeLanguageUserMessagesT source)
                : base(source)
            {
            }

            protected TypeLanguageUserMessagesT(TypeLanguageUserMessagesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            MessageT ITypeLanguageUserMessagesT.this[int index]
            {
                get { return (MessageT)Members[index]; }
            }

            int ITypeLanguageUserMessagesT.GetCount()
            {
                return Count;
            }

            TypeLanguageUserMessagesT ITypeLanguageUserMessagesT.GetVar()
            {
                return this;
            }
        }

        public class TypeFtlSystemT : GenBaseComplexVar, ITypeFtlSystemT
        {
            private TypeFtlSystemIdT systemId;
            private StringVar comment;

            public TypeFtlSystemT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                Add(systemId = new TypeFtlSystemIdT("SystemId", varFactory));
                systemId.DefaultSaveData = true;
                Add(comment = new StringVar("Comment"));
                comment.DefaultSaveData = true;
                Fixed = true;
            }

            public TypeFtlSystemT(TypeFtlSystemT source)
                : base(source)
            {
                SetFields();
            }

            protected TypeFtlSystemT(TypeFtlSystemT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            private void SetFields()
            {
                systemId = (TypeFtlSystemIdT)Members["SystemId"];
                comment = (StringVar)Members["Comment"];
            }

            TypeFtlSystemIdT ITypeFtlSystemT.SystemId
            {
                get { return systemId; }
            }

            StringVar ITypeFtlSystemT.Comment
            {
                get { return comment; }
            }

            TypeFtlSystemT ITypeFtlSystemT.GetVar()
            {
                return this;
            }
        }

        public class TypeFtlSystemInformationPairT : GenBaseComplexVar, ITypeFtlSystemInformationPairT
        {
            private StringVar name;
            private IntVar number;

            public TypeFtlSystemInformationPairT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                Add(this.name = new StringVar("Name"));
                this.name.DefaultSaveData = true;
                Add(number = new IntVar("Number"));
                number.DefaultSaveData = true;
                Fixed = true;
            }

            public TypeFtlSystemInformationPairT(TypeFtlSystemInformationPairT source)
                : base(source)
            {
                SetFields();
            }

            protected TypeFtlSystemInformationPairT(TypeFtlSystemInformationPairT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            private void SetFields()
            {
                name = (StringVar)Members["Name"];
                number = (IntVar)Members["Number"];
            }

            StringVar ITypeFtlSystemInformationPairT.Name
            {
                get { return name; }
            }

            IntVar ITypeFtlSystemInformationPairT.Number
            {
                get { return number; }
            }

            TypeFtlSystemInformationPairT ITypeFtlSystemInformationPairT.GetVar()
            {
                return this;
            }
        }

    }
}
