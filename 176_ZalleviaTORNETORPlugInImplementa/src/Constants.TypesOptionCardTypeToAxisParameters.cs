/*
 * Typed accessors map editor variables onto enum values and onto structured axis settings, so
 * callers read and write entries of a VariableCollection without handling raw ints. Each enum
 * wrapper finds its variable by Fullname, stores the enum as its int, and casts the int back when
 * reading; the overloads that take an IEditorServiceProvider forward to its GlobalVariables. A
 * SuspendedVariableTable overload writes through SuspendVariable instead of the live collection.
 * GetValueFrom copies the variable of another wrapper of the same class into this wrapper's
 * variable, either within one collection or across two. The two complex wrappers create their
 * child wrappers in their constructors and pass themselves as parent, so the children exist as
 * soon as the parent does.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives.Hardware;
using Zallevia.TORNETOR.PlugInBase.Drives.Defaults;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
  public partial class Constants
  {
    /// <summary>
    /// This class wraps all global variabels.
    /// </summary>
    public partial class Types
    {							
				/// <summary>
				/// Wrapper for a variable holding an Enums.OptionCardType. Its members set the
				/// pattern that every enum wrapper below repeats with only the enum type changed,
				/// so the notes here apply to all of them.
				/// </summary>
				public class TypeOptionCardType : SimpleType
				{
					/// <summary>
					/// Reads from the provider's global variables and gives the same result as
					/// calling the collection overload with serviceProvider.GlobalVariables.
					/// </summary>
					public Enums.OptionCardType GetValue(IEditorServiceProvider serviceProvider) { return GetValue(serviceProvider.GlobalVariables); }
					/// <summary>
					/// Looks up the variable by Fullname, takes its integer value and casts it to
					/// the enum. A C# enum cast does not check membership, so a stored int with no
					/// matching member does not throw; for example, a stored 42 with no member 42
					/// comes back as (Enums.OptionCardType)42.
					/// </summary>
					public Enums.OptionCardType GetValue(VariableCollection variableCollection) { return (Enums.OptionCardType)variableCollection[Fullname].Value.IntValue; }
					/// <summary>
					/// Writes into the provider's global variables through the collection overload
					/// below.
					/// </summary>
					public void SetValue(IEditorServiceProvider serviceProvider, Enums.OptionCardType value) { SetValue(serviceProvider.GlobalVariables, value); }
					/// <summary>
					/// Stores the enum as its underlying int, which is exactly what GetValue casts
					/// back. Changing the cast here or the IntValue read there breaks the round
					/// trip.
					/// </summary>
					public void SetValue(VariableCollection variableCollection, Enums.OptionCardType value) { variableCollection[Fullname].Value = (int)value; }
					/// <summary>
					/// Writes to the entry that SuspendVariable returns for this Fullname rather
					/// than to a VariableCollection directly. When the suspended value reaches the
					/// live variables is up to SuspendedVariableTable.
					/// </summary>
					public void SetValue(SuspendedVariableTable suspendTable, Enums.OptionCardType value) { suspendTable.SuspendVariable(Fullname).Value = (int)value; }
					/// <summary>
					/// Copies within the provider's global variables by forwarding to the
					/// collection overload.
					/// </summary>
					public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeOptionCardType source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
					/// <summary>
					/// Passes the same collection as both target and source. The copy therefore
					/// runs between two variables of one collection, from source.Fullname to this
					/// wrapper's Fullname.
					/// </summary>
					public void GetValueFrom(VariableCollection variableCollection, TypeOptionCardType source) { GetValueFrom(variableCollection, source, variableCollection); }
					/// <summary>
					/// Arguments come in the order target collection, source wrapper, source
					/// collection. The target entry is found by this wrapper's Fullname in the
					/// first collection and the source entry by source.Fullname in the last one,
					/// and then the entry's own GetValueFrom does the copy. Passing this wrapper as
					/// its own source with the same collection copies a variable onto itself.
					/// </summary>
					public void GetValueFrom(VariableCollection targetVariableCollection, TypeOptionCardType source, VariableCollection sourceVariableCollection) { targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }

					/// <summary>
					/// Parent and name go straight to SimpleType. This class adds no state of its
					/// own, so its place in the collection is whatever Fullname the base builds
					/// from them.
					/// </summary>
					public TypeOptionCardType(BaseType parent, string name) : base(parent, name) { }
				}
				/// <summary>
				/// Same pattern as TypeOptionCardType, typed to Enums.ControllerInterface. Values
				/// are stored as int and cast back without a membership check.
				/// </summary>
				public class TypeControllerInterface : SimpleType
				{
					public Enums.ControllerInterface GetValue(IEditorServiceProvider serviceProvider) { return GetValue(serviceProvider.GlobalVariables); }
					/// <summary>
					/// The returned value is only as valid as the int stored under Fullname.
					/// </summary>
					public Enums.ControllerInterface GetValue(VariableCollection variableCollection) { return (Enums.ControllerInterface)variableCollection[Fullname].Value.IntValue; }
					public void SetValue(IEditorServiceProvider serviceProvider, Enums.ControllerInterface value) { SetValue(serviceProvider.GlobalVariables, value); }
					public void SetValue(VariableCollection variableCollection, Enums.ControllerInterface value) { variableCollection[Fullname].Value = (int)value; }
					public void SetValue(SuspendedVariableTable suspendTable, Enums.ControllerInterface value) { suspendTable.SuspendVariable(Fullname).Value = (int)value; }
					public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeControllerInterface source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
					public void GetValueFrom(VariableCollection variableCollection, TypeControllerInterface source) { GetValueFrom(variableCollection, source, variableCollection); }
					public void GetValueFrom(VariableCollection targetVariableCollection, TypeControllerInterface source, VariableCollection sourceVariableCollection) { targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }

					public TypeControllerInterface(BaseType parent, string name) : base(parent, name) { }
				}
				/// <summary>
				/// Enum wrapper for Enums.NameListEntryType, with the same int storage,
				/// suspended-table write and copy overloads.
				/// </summary>
				public class TypeNameListEntryType : SimpleType
				{
					public Enums.NameListEntryType GetValue(IEditorServiceProvider serviceProvider) { return GetValue(serviceProvider.GlobalVariables); }
					public Enums.NameListEntryType GetValue(VariableCollection variableCollection) { return (Enums.NameListEntryType)variableCollection[Fullname].Value.IntValue; }
					public void SetValue(IEditorServiceProvider serviceProvider, Enums.NameListEntryType value) { SetValue(serviceProvider.GlobalVariables, value); }
					public void SetValue(VariableCollection variableCollection, Enums.NameListEntryType value) { variableCollection[Fullname].Value = (int)value; }
					public void SetValue(SuspendedVariableTable suspendTable, Enums.NameListEntryType value) { suspendTable.SuspendVariable(Fullname).Value = (int)value; }
					public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeNameListEntryType source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
					public void GetValueFrom(VariableCollection variableCollection, TypeNameListEntryType source) { GetValueFrom(variableCollection, source, variableCollection); }
					public void GetValueFrom(VariableCollection targetVariableCollection, TypeNameListEntryType source, VariableCollection sourceVariableCollection) { targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }

					public TypeNameListEntryType(BaseType parent, string name) : base(parent, name) { }
				}
				/// <summary>
				/// Enum wrapper for Enums.AnalogEntryType. Its source parameters accept only
				/// another TypeAnalogEntryType, so copying from a differently typed wrapper does
				/// not compile even if both hold ints.
				/// </summary>
				public class TypeAnalogEntryType : SimpleType
				{
					public Enums.AnalogEntryType GetValue(IEditorServiceProvider serviceProvider) { return GetValue(serviceProvider.GlobalVariables); }
					public Enums.AnalogEntryType GetValue(VariableCollection variableCollection) { return (Enums.AnalogEntryType)variableCollection[Fullname].Value.IntValue; }
					public void SetValue(IEditorServiceProvider serviceProvider, Enums.AnalogEntryType value) { SetValue(serviceProvider.GlobalVariables, value); }
					public void SetValue(VariableCollection variableCollection, Enums.AnalogEntryType value) { variableCollection[Fullname].Value = (int)value; }
					public void SetValue(SuspendedVariableTable suspendTable, Enums.AnalogEntryType value) { suspendTable.SuspendVariable(Fullname).Value = (int)value; }
					public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeAnalogEntryType source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
					public void GetValueFrom(VariableCollection variableCollection, TypeAnalogEntryType source) { GetValueFrom(variableCollection, source, variableCollection); }
					public void GetValueFrom(VariableCollection targetVariableCollection, TypeAnalogEntryType source, VariableCollection sourceVariableCollection) { targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }

					public TypeAnalogEntryType(BaseType parent, string name) : base(parent, name) { }
				}
				/// <summary>
				/// Enum wrapper for Enums.AnalogModeVoltage. It sits beside the current-mode
				/// wrapper below as a separate class, so the two enums cannot be passed for each
				/// other.
				/// </summary>
				public class TypeAnalogModeVoltage : SimpleType
				{
					public Enums.AnalogModeVoltage GetValue(IEditorServiceProvider serviceProvider) { return GetValue(serviceProvider.GlobalVariables); }
					public Enums.AnalogModeVoltage GetValue(VariableCollection variableCollection) { return (Enums.AnalogModeVoltage)variableCollection[Fullname].Value.IntValue; }
					public void SetValue(IEditorServiceProvider serviceProvider, Enums.AnalogModeVoltage value) { SetValue(serviceProvider.GlobalVariables, value); }
					public void SetValue(VariableCollection variableCollection, Enums.AnalogModeVoltage value) { variableCollection[Fullname].Value = (int)value; }
					public void SetValue(SuspendedVariableTable suspendTable, Enums.AnalogModeVoltage value) { suspendTable.SuspendVariable(Fullname).Value = (int)value; }
					public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeAnalogModeVoltage source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
					public void GetValueFrom(VariableCollection variableCollection, TypeAnalogModeVoltage source) { GetValueFrom(variableCollection, source, variableCollection); }
					public void GetValueFrom(VariableCollection targetVariableCollection, TypeAnalogModeVoltage source, VariableCollection sourceVariableCollection) { targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }

					public TypeAnalogModeVoltage(BaseType parent, string name) : base(parent, name) { }
				}
				/// <summary>
				/// Enum wrapper for Enums.AnalogModeCurrent, following the same read, write and
				/// copy pattern.
				/// </summary>
				public class TypeAnalogModeCurrent : SimpleType
				{
					public Enums.AnalogModeCurrent GetValue(IEditorServiceProvider serviceProvider) { return GetValue(serviceProvider.GlobalVariables); }
					public Enums.AnalogModeCurrent GetValue(VariableCollection variableCollection) { return (Enums.AnalogModeCurrent)variableCollection[Fullname].Value.IntValue; }
					public void SetValue(IEditorServiceProvider serviceProvider, Enums.AnalogModeCurrent value) { SetValue(serviceProvider.GlobalVariables, value); }
					public void SetValue(VariableCollection variableCollection, Enums.AnalogModeCurrent value) { variableCollection[Fullname].Value = (int)value; }
					public void SetValue(SuspendedVariableTable suspendTable, Enums.AnalogModeCurrent value) { suspendTable.SuspendVariable(Fullname).Value = (int)value; }
					public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeAnalogModeCurrent source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
					public void GetValueFrom(VariableCollection variableCollection, TypeAnalogModeCurrent source) { GetValueFrom(variableCollection, source, variableCollection); }
					public void GetValueFrom(VariableCollection targetVariableCollection, TypeAnalogModeCurrent source, VariableCollection sourceVariableCollection) { targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }

					public TypeAnalogModeCurrent(BaseType parent, string name) : base(parent, name) { }
				}
				/// <summary>
				/// Enum wrapper for Enums.ProfibusInterface.
				/// </summary>
				public class TypeProfibusInterface : SimpleType
				{
					public Enums.ProfibusInterface GetValue(IEditorServiceProvider serviceProvider) { return GetValue(serviceProvider.GlobalVariables); }
					/// <summary>
					/// Returns the stored int cast to the Profibus enum. As in the other wrappers,
					/// an out-of-range stored value is not rejected.
					/// </summary>
					public Enums.ProfibusInterface GetValue(VariableCollection variableCollection) { return (Enums.ProfibusInterface)variableCollection[Fullname].Value.IntValue; }
					public void SetValue(IEditorServiceProvider serviceProvider, Enums.ProfibusInterface value) { SetValue(serviceProvider.GlobalVariables, value); }
					public void SetValue(VariableCollection variableCollection, Enums.ProfibusInterface value) { variableCollection[Fullname].Value = (int)value; }
					public void SetValue(SuspendedVariableTable suspendTable, Enums.ProfibusInterface value) { suspendTable.SuspendVariable(Fullname).Value = (int)value; }
					public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeProfibusInterface source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
					public void GetValueFrom(VariableCollection variableCollection, TypeProfibusInterface source) { GetValueFrom(variableCollection, source, variableCollection); }
					public void GetValueFrom(VariableCollection targetVariableCollection, TypeProfibusInterface source, VariableCollection sourceVariableCollection) { targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }

					public TypeProfibusInterface(BaseType parent, string name) : base(parent, name) { }
				}
        /// <summary>
        /// Enum wrapper for Enums.EncoderType.
        /// </summary>
        public class TypeEncoderType : SimpleType
				{
					public Enums.EncoderType GetValue(IEditorServiceProvider serviceProvider) { return GetValue(serviceProvider.GlobalVariables); }
					public Enums.EncoderType GetValue(VariableCollection variableCollection) { return (Enums.EncoderType)variableCollection[Fullname].Value.IntValue; }
					public void SetValue(IEditorServiceProvider serviceProvider, Enums.EncoderType value) { SetValue(serviceProvider.GlobalVariables, value); }
					public void SetValue(VariableCollection variableCollection, Enums.EncoderType value) { variableCollection[Fullname].Value = (int)value; }
					public void SetValue(SuspendedVariableTable suspendTable, Enums.EncoderType value) { suspendTable.SuspendVariable(Fullname).Value = (int)value; }
					public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeEncoderType source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
					public void GetValueFrom(VariableCollection variableCollection, TypeEncoderType source) { GetValueFrom(variableCollection, source, variableCollection); }
					/// <summary>
					/// The source parameter's type restricts copies to another TypeEncoderType,
					/// although the lookup itself goes only by the two Fullnames.
					/// </summary>
					public void GetValueFrom(VariableCollection targetVariableCollection, TypeEncoderType source, VariableCollection sourceVariableCollection) { targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }

					public TypeEncoderType(BaseType parent, string name) : base(parent, name) { }
				}
        /// <summary>
        /// Enum wrapper for Enums.EncoderEvaluation, with the same overload set as the other
        /// encoder wrapper.
        /// </summary>
        public class TypeEncoderEvaluation : SimpleType
				{
					public Enums.EncoderEvaluation GetValue(IEditorServiceProvider serviceProvider) { return GetValue(serviceProvider.GlobalVariables); }
					public Enums.EncoderEvaluation GetValue(VariableCollection variableCollection) { return (Enums.EncoderEvaluation)variableCollection[Fullname].Value.IntValue; }
					public void SetValue(IEditorServiceProvider serviceProvider, Enums.EncoderEvaluation value) { SetValue(serviceProvider.GlobalVariables, value); }
					public void SetValue(VariableCollection variableCollection, Enums.EncoderEvaluation value) { variableCollection[Fullname].Value = (int)value; }
					public void SetValue(SuspendedVariableTable suspendTable, Enums.EncoderEvaluation value) { suspendTable.SuspendVariable(Fullname).Value = (int)value; }
					public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeEncoderEvaluation source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
					public void GetValueFrom(VariableCollection variableCollection, TypeEncoderEvaluation source) { GetValueFrom(variableCollection, source, variableCollection); }
					public void GetValueFrom(VariableCollection targetVariableCollection, TypeEncoderEvaluation source, VariableCollection sourceVariableCollection) { targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }

					public TypeEncoderEvaluation(BaseType parent, string name) : base(parent, name) { }
				}
        /// <summary>
        /// Project + Program Name
        /// </summary>
        public class TypeProjectNames : SimpleType
        {
          public Enums.ProjectNames GetValue(IEditorServiceProvider serviceProvider) { return GetValue(serviceProvider.GlobalVariables); }
          /// <summary>
          /// The value read is an Enums.ProjectNames member cast from the stored int, not text.
          /// </summary>
          public Enums.ProjectNames GetValue(VariableCollection variableCollection) { return (Enums.ProjectNames)variableCollection[Fullname].Value.IntValue; }
          public void SetValue(IEditorServiceProvider serviceProvider, Enums.ProjectNames value) { SetValue(serviceProvider.GlobalVariables, value); }
          public void SetValue(VariableCollection variableCollection, Enums.ProjectNames value) { variableCollection[Fullname].Value = (int)value; }
          public void SetValue(SuspendedVariableTable suspendTable, Enums.ProjectNames value) { suspendTable.SuspendVariable(Fullname).Value = (int)value; }
          public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeProjectNames source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
          public void GetValueFrom(VariableCollection variableCollection, TypeProjectNames source) { GetValueFrom(variableCollection, source, variableCollection); }
          public void GetValueFrom(VariableCollection targetVariableCollection, TypeProjectNames source, VariableCollection sourceVariableCollection) { targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }

          public TypeProjectNames(BaseType parent, string name) : base(parent, name) { }
        }

        /// <summary>
        /// Program-name counterpart to TypeProjectNames. Here too GetValue returns an
        /// Enums.ProgramNames member cast from the stored int, not a string.
        /// </summary>
        public class TypeProgramNames : SimpleType
        {
          public Enums.ProgramNames GetValue(IEditorServiceProvider serviceProvider) { return GetValue(serviceProvider.GlobalVariables); }
          public Enums.ProgramNames GetValue(VariableCollection variableCollection) { return (Enums.ProgramNames)variableCollection[Fullname].Value.IntValue; }
          public void SetValue(IEditorServiceProvider serviceProvider, Enums.ProgramNames value) { SetValue(serviceProvider.GlobalVariables, value); }
          /// <summary>
          /// Writing stores only the enum's int, so the variable under Fullname holds a number.
          /// </summary>
          public void SetValue(VariableCollection variableCollection, Enums.ProgramNames value) { variableCollection[Fullname].Value = (int)value; }
          public void SetValue(SuspendedVariableTable suspendTable, Enums.ProgramNames value) { suspendTable.SuspendVariable(Fullname).Value = (int)value; }
          public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeProgramNames source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
          public void GetValueFrom(VariableCollection variableCollection, TypeProgramNames source) { GetValueFrom(variableCollection, source, variableCollection); }
          public void GetValueFrom(VariableCollection targetVariableCollection, TypeProgramNames source, VariableCollection sourceVariableCollection) { targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }

          public TypeProgramNames(BaseType parent, string name) : base(parent, name) { }
        }

        /// <summary>
        /// AxisType
        /// </summary>
        public class TypeAxisType : SimpleType
        {
          /// <summary>
          /// Same accessors as the other enum wrappers. TypeAxisParameters creates one of these as
          /// its AxisType child, so reads through that child return Enums.AxisType.
          /// </summary>
          public Enums.AxisType GetValue(IEditorServiceProvider serviceProvider) { return GetValue(serviceProvider.GlobalVariables); }
          public Enums.AxisType GetValue(VariableCollection variableCollection) { return (Enums.AxisType)variableCollection[Fullname].Value.IntValue; }
          public void SetValue(IEditorServiceProvider serviceProvider, Enums.AxisType value) { SetValue(serviceProvider.GlobalVariables, value); }
          public void SetValue(VariableCollection variableCollection, Enums.AxisType value) { variableCollection[Fullname].Value = (int)value; }
          public void SetValue(SuspendedVariableTable suspendTable, Enums.AxisType value) { suspendTable.SuspendVariable(Fullname).Value = (int)value; }
          public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeAxisType source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
          public void GetValueFrom(VariableCollection variableCollection, TypeAxisType source) { GetValueFrom(variableCollection, source, variableCollection); }
          public void GetValueFrom(VariableCollection targetVariableCollection, TypeAxisType source, VariableCollection sourceVariableCollection) { targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }

          public TypeAxisType(BaseType parent, string name) : base(parent, name) { }
        }

        /// <summary>
        /// Enum wrapper for Enums.PeripheralDeviceType.
        /// </summary>
        public class TypePeripheralDeviceType : SimpleType
				{
					public Enums.PeripheralDeviceType GetValue(IEditorServiceProvider serviceProvider) { return GetValue(serviceProvider.GlobalVariables); }
					public Enums.PeripheralDeviceType GetValue(VariableCollection variableCollection) { return (Enums.PeripheralDeviceType)variableCollection[Fullname].Value.IntValue; }
					public void SetValue(IEditorServiceProvider serviceProvider, Enums.PeripheralDeviceType value) { SetValue(serviceProvider.GlobalVariables, value); }
					public void SetValue(VariableCollection variableCollection, Enums.PeripheralDeviceType value) { variableCollection[Fullname].Value = (int)value; }
					public void SetValue(SuspendedVariableTable suspendTable, Enums.PeripheralDeviceType value) { suspendTable.SuspendVariable(Fullname).Value = (int)value; }
					public void GetValueFrom(IEditorServiceProvider serviceProvider, TypePeripheralDeviceType source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
					public void GetValueFrom(VariableCollection variableCollection, TypePeripheralDeviceType source) { GetValueFrom(variableCollection, source, variableCollection); }
					public void GetValueFrom(VariableCollection targetVariableCollection, TypePeripheralDeviceType source, VariableCollection sourceVariableCollection) { targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }

					public TypePeripheralDeviceType(BaseType parent, string name) : base(parent, name) { }
				}
        /// <summary>
        /// Despite the name, the value is an Enums.PeripheralIOCount member stored as its int.
        /// GetValue returns that enum, not a plain number.
        /// </summary>
        public class TypePeripheralIOCount : SimpleType
				{
					public Enums.PeripheralIOCount GetValue(IEditorServiceProvider serviceProvider) { return GetValue(serviceProvider.GlobalVariables); }
					public Enums.PeripheralIOCount GetValue(VariableCollection variableCollection) { return (Enums.PeripheralIOCount)variableCollection[Fullname].Value.IntValue; }
					public void SetValue(IEditorServiceProvider serviceProvider, Enums.PeripheralIOCount value) { SetValue(serviceProvider.GlobalVariables, value); }
					public void SetValue(VariableCollection variableCollection, Enums.PeripheralIOCount value) { variableCollection[Fullname].Value = (int)value; }
					public void SetValue(SuspendedVariableTable suspendTable, Enums.PeripheralIOCount value) { suspendTable.SuspendVariable(Fullname).Value = (int)value; }
					public void GetValueFrom(IEditorServiceProvider serviceProvider, TypePeripheralIOCount source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
					public void GetValueFrom(VariableCollection variableCollection, TypePeripheralIOCount source) { GetValueFrom(variableCollection, source, variableCollection); }
					public void GetValueFrom(VariableCollection targetVariableCollection, TypePeripheralIOCount source, VariableCollection sourceVariableCollection) { targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }

					public TypePeripheralIOCount(BaseType parent, string name) : base(parent, name) { }
				}
        /// <summary>
        /// This class wraps the complex type TypeGearRatio
        /// </summary>
        public class TypeGearRatio : ComplexType
        {
          /// <summary>
          /// Bool child that the constructor creates beside the two integer terms.
          /// </summary>
          public SimpleTypeBool ValidDummy;
          /// <summary>
          /// No relation between Numerator and Denominator is enforced here. A Denominator of 0 is
          /// stored like any other int, so code that divides by it has to handle that case itself.
          /// </summary>
          public SimpleTypeInt Numerator;
          public SimpleTypeInt Denominator;
          public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeGearRatio source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
          public void GetValueFrom(VariableCollection variableCollection, TypeGearRatio source) { GetValueFrom(variableCollection, source, variableCollection); }
          /// <summary>
          /// Copies at the level of this complex variable's Fullname. Unlike the enum wrappers,
          /// this class has no GetValue or SetValue, so single terms are read and written through
          /// the Numerator, Denominator and ValidDummy children.
          /// </summary>
          public void GetValueFrom(VariableCollection targetVariableCollection, TypeGearRatio source, VariableCollection sourceVariableCollection) { targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }

          /// <summary>
          /// Children are created here with this as parent, so none of them is null after
          /// construction and each belongs to this instance. The name strings match the field
          /// names.
          /// </summary>
          public TypeGearRatio(BaseType parent, string name) : base(parent, name)
          {
            ValidDummy = new SimpleTypeBool(this, "ValidDummy");
            Numerator = new SimpleTypeInt(this, "Numerator");
            Denominator = new SimpleTypeInt(this, "Denominator");
          }
        }
				/// <summary>
				/// This class wraps the complex type TypeAxisParameters
				/// </summary>
				public class TypeAxisParameters : ComplexType
				{
					
          /// <summary>
          /// Every child field is assigned once in the constructor, under the name string passed to
          /// that child's constructor.
          /// </summary>
          public SimpleTypeString Name;
					
          public SimpleTypeInt CanID;
					
          /// <summary>
          /// Enum-backed child using TypeAxisType from above, so reads return Enums.AxisType.
          /// </summary>
          public TypeAxisType AxisType;

          public SimpleTypeBool Simulated;
          
          
          /// <summary>
          /// Typed child created in the constructor like the others. Its accessors come from
          /// TypeControllerType.
          /// </summary>
          public TypeControllerType ControllerType;
					
					
					/// <summary>
					/// PositionMinimum and PositionMaximum are separate doubles. No ordering
					/// between them is enforced in this class, so a minimum above the maximum is
					/// stored as given.
					/// </summary>
					public SimpleTypeDouble PositionMinimum;
					
					
					public SimpleTypeDouble PositionMaximum;
					
					
					/// <summary>
					/// The motion limits are plain double children with no range checks here. Their
					/// units and sign are whatever callers write.
					/// </summary>
					public SimpleTypeDouble VelocityMaximum;
					
					
					public SimpleTypeDouble AccelerationMaximum;
					
					
					public SimpleTypeDouble JerkMaximum;
					
					
					public SimpleTypeDouble FeedFactor;
					
					
					/// <summary>
					/// GearRatioInternal and GearRatioExternal are separate TypeGearRatio
					/// instances, each with its own Numerator, Denominator and ValidDummy, so the
					/// two ratios are set independently.
					/// </summary>
					public TypeGearRatio GearRatioInternal;
					
					
					public TypeGearRatio GearRatioExternal;
					
					
          /// <summary>
          /// ReducedVelocity is its own double, and nothing here ties it to VelocityMaximum.
          /// </summary>
          public SimpleTypeDouble ReducedVelocity;
          public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeAxisParameters source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
					public void GetValueFrom(VariableCollection variableCollection, TypeAxisParameters source) { GetValueFrom(variableCollection, source, variableCollection); }
					/// <summary>
					/// Uses the same target-first argument order as the enum wrappers. The copy is
					/// issued once, for the whole axis entry found by Fullname.
					/// </summary>
					public void GetValueFrom(VariableCollection targetVariableCollection, TypeAxisParameters source, VariableCollection sourceVariableCollection) { targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }
					
					/// <summary>
					/// Children are built in field order with this as parent, and every field is
					/// assigned, so none is null after construction. A new field needs its creation
					/// added here too; otherwise it stays null and any access through it throws
					/// NullReferenceException.
					/// </summary>
					public TypeAxisParameters(BaseType parent, string name) : base(parent, name) {
						Name = new SimpleTypeString(this, "Name");
						CanID = new SimpleTypeInt(this, "CanID");
						AxisType = new TypeAxisType(this, "AxisType");
            Simulated = new SimpleTypeBool(this, "Simulated");
            ControllerType = new TypeControllerType(this, "ControllerType");
						PositionMinimum = new SimpleTypeDouble(this, "PositionMinimum");
						PositionMaximum = new SimpleTypeDouble(this, "PositionMaximum");
						VelocityMaximum = new SimpleTypeDouble(this, "VelocityMaximum");
						AccelerationMaximum = new SimpleTypeDouble(this, "AccelerationMaximum");
						JerkMaximum = new SimpleTypeDouble(this, "JerkMaximum");
						FeedFactor = new SimpleTypeDouble(this, "FeedFactor");
						// Each gear ratio builds its own three children in its constructor, so one
						// TypeAxisParameters creates two nested subtrees at this point.
						GearRatioInternal = new TypeGearRatio(this, "GearRatioInternal");
						GearRatioExternal = new TypeGearRatio(this, "GearRatioExternal");
            ReducedVelocity = new SimpleTypeDouble(this, "ReducedVelocity");
          }
				}
    }					
  }
}
