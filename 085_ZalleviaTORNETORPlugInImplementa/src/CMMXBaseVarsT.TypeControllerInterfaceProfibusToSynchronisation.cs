/*
 * Builds fixed trees of named configuration variables for a drive controller's interface settings:
 * Profibus address and baud rate, the digital inputs and outputs with their mode selection, and
 * the synchronisation encoder settings, plus read-only access to setpoint acceleration values.
 * Each class that has a factory constructor adds its child variables under string names and then
 * sets Fixed. Its copy constructors let the base class copy the tree and then call SetFields,
 * which looks each child up again by the same name. Callers reach the children through explicit
 * interface properties, and GetVar hands back the concrete object. The name strings in the factory
 * constructor and in SetFields must stay identical.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
	public partial class CMMXBaseVarsT : DrivesVarsT, ICMMXBaseVarsT
	{
        #region - Global class CMMXBaseVarsT declarations;

        public partial class TypeControllerT : GenBaseComplexVar, ITypeControllerT
        {
            #region - Global class TypeControllerT declarations;

            #region - class Interface declarations;

            public partial class InterfaceT : GenBaseComplexVar, IInterfaceT
            {
                #region - class SetpointSelection declarations;
                public partial class SetpointSelectionT : GenBaseComplexVar, ISetpointSelectionT
                {
                    /// <summary>
                    /// Explicit interface getters return the stored acceleration variables as they
                    /// are, with no copy and no null check, so callers share the same instances the
                    /// tree holds.
                    /// </summary>
                    TypeAccelerationT ISetpointSelectionT.PositiveDeceleration
                    {
                        get { return positiveDeceleration; }
                    }
                    TypeAccelerationT ISetpointSelectionT.NegativeAcceleration
                    {
                        get { return negativeAcceleration; }
                    }
                    TypeAccelerationT ISetpointSelectionT.NegativeDeceleration
                    {
                        get { return negativeDeceleration; }
                    }

                    /// <summary>
                    /// Returns this object, so code that holds only the interface can reach the
                    /// concrete SetpointSelectionT without a cast.
                    /// </summary>
                    SetpointSelectionT ISetpointSelectionT.GetVar()
                    {
                        return this;
                    }

                }
                #endregion;

                #region - class Profibus declarations;
                /// <summary>
                /// Holds the two Profibus fieldbus settings, the station address and the baud rate,
                /// as a fixed group inside the interface settings.
                /// </summary>
                public class ProfibusT : GenBaseComplexVar, IProfibusT
                {
                    /// <summary>
                    /// Child variable registered under the name "Address"; the field is a shortcut
                    /// to the entry in Members and is bound again by SetFields after a copy.
                    /// </summary>
                    private IntVar address ;
                    /// <summary>
                    /// Child variable registered under the name "Baudrate"; the same binding rule
                    /// as address applies.
                    /// </summary>
                    private TypeBaudrateProfibusT baudrate ;

                    /// <summary>
                    /// Factory constructor: it creates both children, registers them through Add so
                    /// that they become part of Members, and marks them as not loaded from offline
                    /// files.
                    /// </summary>
                    public ProfibusT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        // The group itself is saved by default, and this is set before any child
                        // is added.
                        DefaultSaveData = true;

                        // The string passed here is the key that SetFields later uses; renaming it
                        // here alone would break the lookup in copied instances.
                        Add(address = new IntVar("Address"));
                        Add(baudrate = new TypeBaudrateProfibusT("Baudrate", varFactory));
                        // Neither child is taken from offline files when they are loaded; only the
                        // address also gets DefaultSaveData, so the baud rate keeps its type's own
                        // default for that setting.
                        baudrate.SaveMode = SaveModes.NotLoadedInOfflineFiles;
                        address.DefaultSaveData = true;
                        address.SaveMode = SaveModes.NotLoadedInOfflineFiles;

                        // Fixed is set only after every Add, so any new child must be added above
                        // this line.
                        Fixed = true;
                    }

                    /// <summary>
                    /// Copy constructor: the base copies the member tree, and SetFields then points
                    /// the private fields at the copied children instead of leaving them null.
                    /// </summary>
                    public ProfibusT(ProfibusT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Copy variant that passes the begin-initialisation and expression-exclusion
                    /// flags on to the base; field binding afterwards is the same as in the public
                    /// copy constructor.
                    /// </summary>
                    protected ProfibusT(ProfibusT source, Boolean beginInit, Boolean excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Adds nothing of its own and only hands initialisation to the base with the
                    /// given calculator factory.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    /// <summary>
                    /// Binds the fields by name from Members; a cast fails if the entry under a
                    /// name is of another type than the field.
                    /// </summary>
                    private void SetFields()
                    {
                        address = (IntVar)Members["Address"];
                        baudrate = (TypeBaudrateProfibusT)Members["Baudrate"];
                    }


                    /// <summary>
                    /// Explicit interface getters return the bound child variables, which after a
                    /// copy are the copied instances found by SetFields.
                    /// </summary>
                    IntVar IProfibusT.Address
                    {
                        get { return address; }
                    }
                    TypeBaudrateProfibusT IProfibusT.Baudrate
                    {
                        get { return baudrate; }
                    }

                    /// <summary>
                    /// Returns this object as its concrete type for holders of IProfibusT.
                    /// </summary>
                    ProfibusT IProfibusT.GetVar()
                    {
                        return this;
                    }
                }
                #endregion;

                #region - class Digital declarations;
                /// <summary>
                /// Groups the digital I/O configuration: a mode-selection switch, the online and
                /// offline selected modes, fourteen input functions and fourteen output entries in
                /// three kinds.
                /// </summary>
                public class DigitalT : GenBaseComplexVar, IDigitalT
                {
                    /// <summary>
                    /// Flag that the constructor saves by default and starts as true.
                    /// </summary>
                    private BoolVar enableModeSelection;

                    /// <summary>
                    /// Mode variables for online and offline use; both are marked as not loaded
                    /// from offline files.
                    /// </summary>
                    private TypeInterfaceDigitalModeT selectedMode;
                    private TypeInterfaceDigitalModeT selectedOfflineMode;
                    /// <summary>
                    /// Input function slots, numbered Input0 to Input13, which makes fourteen
                    /// entries.
                    /// </summary>
                    private TypeDigitalInputFunctionT input0;
                    private TypeDigitalInputFunctionT input1;
                    private TypeDigitalInputFunctionT input2;
                    private TypeDigitalInputFunctionT input3;
                    private TypeDigitalInputFunctionT input4;
                    private TypeDigitalInputFunctionT input5;
                    private TypeDigitalInputFunctionT input6;
                    private TypeDigitalInputFunctionT input7;
                    private TypeDigitalInputFunctionT input8;
                    private TypeDigitalInputFunctionT input9;
                    private TypeDigitalInputFunctionT input10;
                    private TypeDigitalInputFunctionT input11;
                    private TypeDigitalInputFunctionT input12;
                    private TypeDigitalInputFunctionT input13;
                    /// <summary>
                    /// Output entries: three general outputs, two sync outputs, one teach output
                    /// and eight option-card outputs numbered 0 to 7.
                    /// </summary>
                    private TypeDigitalOutFunctionT output1;
                    private TypeDigitalOutFunctionT output2;
                    private TypeDigitalOutFunctionT output3;
                    private TypeDigitalOutFunctionSyncT outputSync1;
                    private TypeDigitalOutFunctionSyncT outputSync2;
                    private TypeDigitalOutFunctionT outputTeach2;
                    private TypeDigitalOutOptionCardT outputOptionCard0;
                    private TypeDigitalOutOptionCardT outputOptionCard1;
                    private TypeDigitalOutOptionCardT outputOptionCard2;
                    private TypeDigitalOutOptionCardT outputOptionCard3;
                    private TypeDigitalOutOptionCardT outputOptionCard4;
                    private TypeDigitalOutOptionCardT outputOptionCard5;
                    private TypeDigitalOutOptionCardT outputOptionCard6;
                    private TypeDigitalOutOptionCardT outputOptionCard7;

                    /// <summary>
                    /// Factory constructor: it adds all thirty-one children under fixed names, sets
                    /// save modes on the modes and inputs, and gives the mode-selection flag its
                    /// starting value.
                    /// </summary>
                    public DigitalT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;

                        // Added first; its starting value is set further down, after every child
                        // exists.
                        Add(enableModeSelection = new BoolVar("EnableModeSelection"));

                        // Each Add name is the key that SetFields uses later, so any name or type
                        // change must be made in both places.
                        Add(selectedMode = new TypeInterfaceDigitalModeT("SelectedMode", varFactory));
                        Add(selectedOfflineMode = new TypeInterfaceDigitalModeT("SelectedOfflineMode", varFactory));
                        Add(input0 = new TypeDigitalInputFunctionT("Input0", varFactory));
                        Add(input1 = new TypeDigitalInputFunctionT("Input1", varFactory));
                        Add(input2 = new TypeDigitalInputFunctionT("Input2", varFactory));
                        Add(input3 = new TypeDigitalInputFunctionT("Input3", varFactory));
                        Add(input4 = new TypeDigitalInputFunctionT("Input4", varFactory));
                        Add(input5 = new TypeDigitalInputFunctionT("Input5", varFactory));
                        Add(input6 = new TypeDigitalInputFunctionT("Input6", varFactory));
                        Add(input7 = new TypeDigitalInputFunctionT("Input7", varFactory));
                        Add(input8 = new TypeDigitalInputFunctionT("Input8", varFactory));
                        Add(input9 = new TypeDigitalInputFunctionT("Input9", varFactory));
                        Add(input10 = new TypeDigitalInputFunctionT("Input10", varFactory));
                        Add(input11 = new TypeDigitalInputFunctionT("Input11", varFactory));
                        Add(input12 = new TypeDigitalInputFunctionT("Input12", varFactory));
                        Add(input13 = new TypeDigitalInputFunctionT("Input13", varFactory));
                        Add(output1 = new TypeDigitalOutFunctionT("Output1", varFactory));
                        Add(output2 = new TypeDigitalOutFunctionT("Output2", varFactory));
                        Add(output3 = new TypeDigitalOutFunctionT("Output3", varFactory));
                        Add(outputSync1 = new TypeDigitalOutFunctionSyncT("OutputSync1", varFactory));
                        Add(outputSync2 = new TypeDigitalOutFunctionSyncT("OutputSync2", varFactory));
                        Add(outputTeach2 = new TypeDigitalOutFunctionT("OutputTeach2", varFactory));
                        // Option-card outputs are created with their concrete type, and the
                        // interface later exposes them as ITypeDigitalOutOptionCardT.
                        Add(outputOptionCard0 = new TypeDigitalOutOptionCardT("OutputOptionCard0", varFactory));
                        Add(outputOptionCard1 = new TypeDigitalOutOptionCardT("OutputOptionCard1", varFactory));
                        Add(outputOptionCard2 = new TypeDigitalOutOptionCardT("OutputOptionCard2", varFactory));
                        Add(outputOptionCard3 = new TypeDigitalOutOptionCardT("OutputOptionCard3", varFactory));
                        Add(outputOptionCard4 = new TypeDigitalOutOptionCardT("OutputOptionCard4", varFactory));
                        Add(outputOptionCard5 = new TypeDigitalOutOptionCardT("OutputOptionCard5", varFactory));
                        Add(outputOptionCard6 = new TypeDigitalOutOptionCardT("OutputOptionCard6", varFactory));
                        Add(outputOptionCard7 = new TypeDigitalOutOptionCardT("OutputOptionCard7", varFactory));
                        // Only the two mode variables and the fourteen inputs are marked as not
                        // loaded from offline files; the output entries keep their own default
                        // save mode.
                        selectedMode.SaveMode = SaveModes.NotLoadedInOfflineFiles;
                        selectedOfflineMode.SaveMode = SaveModes.NotLoadedInOfflineFiles;

                        input0.SaveMode = SaveModes.NotLoadedInOfflineFiles;
                        input1.SaveMode = SaveModes.NotLoadedInOfflineFiles;
                        input2.SaveMode = SaveModes.NotLoadedInOfflineFiles;
                        input3.SaveMode = SaveModes.NotLoadedInOfflineFiles;
                        input4.SaveMode = SaveModes.NotLoadedInOfflineFiles;
                        input5.SaveMode = SaveModes.NotLoadedInOfflineFiles;
                        input6.SaveMode = SaveModes.NotLoadedInOfflineFiles;
                        input7.SaveMode = SaveModes.NotLoadedInOfflineFiles;
                        input8.SaveMode = SaveModes.NotLoadedInOfflineFiles;
                        input9.SaveMode = SaveModes.NotLoadedInOfflineFiles;
                        input10.SaveMode = SaveModes.NotLoadedInOfflineFiles;
                        input11.SaveMode = SaveModes.NotLoadedInOfflineFiles;
                        input12.SaveMode = SaveModes.NotLoadedInOfflineFiles;
                        input13.SaveMode = SaveModes.NotLoadedInOfflineFiles;

                        // The flag is saved by default, which overrides whatever its type uses.
                        enableModeSelection.DefaultSaveData = true;
                        // The starting value is given as the string "true" and is parsed by the
                        // variable's SetValue, so a new copy of the tree starts with mode
                        // selection switched on.
                        enableModeSelection.SetValue("true");

                        // Marks the group as fixed after all children and their settings are in
                        // place; new children belong above this line.
                        Fixed = true;
                    }

                    /// <summary>
                    /// Copy constructor: the base copies the children, and SetFields binds all
                    /// thirty-one fields to the copies.
                    /// </summary>
                    public DigitalT(DigitalT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Copy variant with the begin-initialisation and expression-exclusion flags
                    /// passed to the base; field binding is the same as in the public copy
                    /// constructor.
                    /// </summary>
                    protected DigitalT(DigitalT source, Boolean beginInit, Boolean excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Only forwards initialisation to the base and adds no own steps.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    /// <summary>
                    /// Binds the fields by name, in the same order as the constructor, to keep the
                    /// two lists easy to compare; any name missing here leaves its field null in
                    /// copies.
                    /// </summary>
                    private void SetFields()
                    {
                        enableModeSelection = (BoolVar)Members["EnableModeSelection"];

                        selectedMode = (TypeInterfaceDigitalModeT)Members["SelectedMode"];
                        selectedOfflineMode = (TypeInterfaceDigitalModeT)Members["SelectedOfflineMode"];
                        input0 = (TypeDigitalInputFunctionT)Members["Input0"];
                        input1 = (TypeDigitalInputFunctionT)Members["Input1"];
                        input2 = (TypeDigitalInputFunctionT)Members["Input2"];
                        input3 = (TypeDigitalInputFunctionT)Members["Input3"];
                        input4 = (TypeDigitalInputFunctionT)Members["Input4"];
                        input5 = (TypeDigitalInputFunctionT)Members["Input5"];
                        input6 = (TypeDigitalInputFunctionT)Members["Input6"];
                        input7 = (TypeDigitalInputFunctionT)Members["Input7"];
                        input8 = (TypeDigitalInputFunctionT)Members["Input8"];
                        input9 = (TypeDigitalInputFunctionT)Members["Input9"];
                        input10 = (TypeDigitalInputFunctionT)Members["Input10"];
                        input11 = (TypeDigitalInputFunctionT)Members["Input11"];
                        input12 = (TypeDigitalInputFunctionT)Members["Input12"];
                        input13 = (TypeDigitalInputFunctionT)Members["Input13"];
                        output1 = (TypeDigitalOutFunctionT)Members["Output1"];
                        output2 = (TypeDigitalOutFunctionT)Members["Output2"];
                        output3 = (TypeDigitalOutFunctionT)Members["Output3"];
                        outputSync1 = (TypeDigitalOutFunctionSyncT)Members["OutputSync1"];
                        outputSync2 = (TypeDigitalOutFunctionSyncT)Members["OutputSync2"];
                        outputTeach2 = (TypeDigitalOutFunctionT)Members["OutputTeach2"];
                        // Option-card entries are cast back to the concrete option-card type even
                        // though the interface exposes them only through
                        // ITypeDigitalOutOptionCardT.
                        outputOptionCard0 = (TypeDigitalOutOptionCardT)Members["OutputOptionCard0"];
                        outputOptionCard1 = (TypeDigitalOutOptionCardT)Members["OutputOptionCard1"];
                        outputOptionCard2 = (TypeDigitalOutOptionCardT)Members["OutputOptionCard2"];
                        outputOptionCard3 = (TypeDigitalOutOptionCardT)Members["OutputOptionCard3"];
                        outputOptionCard4 = (TypeDigitalOutOptionCardT)Members["OutputOptionCard4"];
                        outputOptionCard5 = (TypeDigitalOutOptionCardT)Members["OutputOptionCard5"];
                        outputOptionCard6 = (TypeDigitalOutOptionCardT)Members["OutputOptionCard6"];
                        outputOptionCard7 = (TypeDigitalOutOptionCardT)Members["OutputOptionCard7"];
                    }

                    /// <summary>
                    /// Explicit interface getters return the bound children as they are; after a
                    /// copy they are the copied instances.
                    /// </summary>
                    BoolVar IDigitalT.EnableModeSelection
                    {
                        get { return enableModeSelection; }
                    }
                    TypeInterfaceDigitalModeT IDigitalT.SelectedMode
                    {
                        get { return selectedMode; }
                    }
                    TypeInterfaceDigitalModeT IDigitalT.SelectedOfflineMode
                    {
                        get { return selectedOfflineMode; }
                    }
                    TypeDigitalInputFunctionT IDigitalT.Input0
                    {
                        get { return input0; }
                    }
                    TypeDigitalInputFunctionT IDigitalT.Input1
                    {
                        get { return input1; }
                    }
                    TypeDigitalInputFunctionT IDigitalT.Input2
                    {
                        get { return input2; }
                    }
                    TypeDigitalInputFunctionT IDigitalT.Input3
                    {
                        get { return input3; }
                    }
                    TypeDigitalInputFunctionT IDigitalT.Input4
                    {
                        get { return input4; }
                    }
                    TypeDigitalInputFunctionT IDigitalT.Input5
                    {
                        get { return input5; }
                    }
                    TypeDigitalInputFunctionT IDigitalT.Input6
                    {
                        get { return input6; }
                    }
                    TypeDigitalInputFunctionT IDigitalT.Input7
                    {
                        get { return input7; }
                    }
                    TypeDigitalInputFunctionT IDigitalT.Input8
                    {
                        get { return input8; }
                    }
                    TypeDigitalInputFunctionT IDigitalT.Input9
                    {
                        get { return input9; }
                    }
                    TypeDigitalInputFunctionT IDigitalT.Input10
                    {
                        get { return input10; }
                    }
                    TypeDigitalInputFunctionT IDigitalT.Input11
                    {
                        get { return input11; }
                    }
                    TypeDigitalInputFunctionT IDigitalT.Input12
                    {
                        get { return input12; }
                    }
                    TypeDigitalInputFunctionT IDigitalT.Input13
                    {
                        get { return input13; }
                    }
                    TypeDigitalOutFunctionT IDigitalT.Output1
                    {
                        get { return output1; }
                    }
                    TypeDigitalOutFunctionT IDigitalT.Output2
                    {
                        get { return output2; }
                    }
                    TypeDigitalOutFunctionT IDigitalT.Output3
                    {
                        get { return output3; }
                    }
                    TypeDigitalOutFunctionSyncT IDigitalT.OutputSync1
                    {
                        get { return outputSync1; }
                    }
                    TypeDigitalOutFunctionSyncT IDigitalT.OutputSync2
                    {
                        get { return outputSync2; }
                    }
                    TypeDigitalOutFunctionT IDigitalT.OutputTeach2
                    {
                        get { return outputTeach2; }
                    }
                    /// <summary>
                    /// These getters widen the stored option-card variable to its interface type,
                    /// so callers see only the ITypeDigitalOutOptionCardT members.
                    /// </summary>
                    ITypeDigitalOutOptionCardT IDigitalT.OutputOptionCard0
                    {
                        get { return outputOptionCard0; }
                    }
                    ITypeDigitalOutOptionCardT IDigitalT.OutputOptionCard1
                    {
                        get { return outputOptionCard1; }
                    }
                    ITypeDigitalOutOptionCardT IDigitalT.OutputOptionCard2
                    {
                        get { return outputOptionCard2; }
                    }
                    ITypeDigitalOutOptionCardT IDigitalT.OutputOptionCard3
                    {
                        get { return outputOptionCard3; }
                    }
                    ITypeDigitalOutOptionCardT IDigitalT.OutputOptionCard4
                    {
                        get { return outputOptionCard4; }
                    }
                    ITypeDigitalOutOptionCardT IDigitalT.OutputOptionCard5
                    {
                        get { return outputOptionCard5; }
                    }
                    ITypeDigitalOutOptionCardT IDigitalT.OutputOptionCard6
                    {
                        get { return outputOptionCard6; }
                    }
                    ITypeDigitalOutOptionCardT IDigitalT.OutputOptionCard7
                    {
                        get { return outputOptionCard7; }
                    }

                    /// <summary>
                    /// Returns this object as DigitalT for holders of IDigitalT.
                    /// </summary>
                    DigitalT IDigitalT.GetVar()
                    {
                        return this;
                    }
                }
                #endregion;

                #region - class Synchronisation declarations;
                public partial class SynchronisationT : GenBaseComplexVar, ISynchronisationT
                {
                    /// <summary>
                    /// Six children describe the synchronisation input: increment count, zero-pulse
                    /// suppression, direction inversion, signal form, input selection and gear.
                    /// </summary>
                    private TypeSynchronisationIncrementsT numberOfIncrements;
                    private BoolVar suppressZeroPulse;
                    private BoolVar invertDirection;
                    private TypeSynchronisationSignalFormT signalForm;
                    private TypeSynchronisationInputT input;
                    private TypeGearT gear;

                    /// <summary>
                    /// Factory constructor: it adds the six children through this.Add under fixed
                    /// names and then sets save options on the two boolean flags.
                    /// </summary>
                    public SynchronisationT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;

                        // These names are the keys used in SetFields, so they must stay the same
                        // in both places.
                        this.Add(numberOfIncrements = new TypeSynchronisationIncrementsT("NumberOfIncrements", varFactory));
                        this.Add(suppressZeroPulse = new BoolVar("SuppressZeroPulse"));
                        this.Add(invertDirection = new BoolVar("InvertDirection"));
                        this.Add(signalForm = new TypeSynchronisationSignalFormT("SignalForm", varFactory));
                        this.Add(input = new TypeSynchronisationInputT("Input", varFactory));
                        this.Add(gear = new TypeGearT("Gear", varFactory));
                        // Only the two boolean flags are saved by default and marked as not loaded
                        // from offline files; increments, signal form, input and gear keep their
                        // types' defaults.
                        suppressZeroPulse.DefaultSaveData = true;
                        suppressZeroPulse.SaveMode = SaveModes.NotLoadedInOfflineFiles;
                        invertDirection.DefaultSaveData = true;
                        invertDirection.SaveMode = SaveModes.NotLoadedInOfflineFiles;
                        // Fixed is set after all six children and their settings are in place.
                        Fixed = true;
                    }

                    /// <summary>
                    /// Copy constructor: the base copies the child tree, and SetFields binds the
                    /// six fields to the copies.
                    /// </summary>
                    public SynchronisationT(SynchronisationT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Copy variant with the begin-initialisation and expression-exclusion flags
                    /// passed to the base; it binds the fields the same way.
                    /// </summary>
                    protected SynchronisationT(SynchronisationT source, Boolean beginInit, Boolean excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Only forwards initialisation to the base and adds no own steps.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    /// <summary>
                    /// Looks up each child by the name used in the constructor; a cast fails if
                    /// that entry has another type than its field.
                    /// </summary>
                    private void SetFields()
                    {
                        numberOfIncrements = (TypeSynchronisationIncrementsT)Members["NumberOfIncrements"];
                        suppressZeroPulse = (BoolVar)Members["SuppressZeroPulse"];
                        invertDirection = (BoolVar)Members["InvertDirection"];
                        signalForm = (TypeSynchronisationSignalFormT)Members["SignalForm"];
                        input = (TypeSynchronisationInputT)Members["Input"];
                        gear = (TypeGearT)Members["Gear"];
                    }

                    /// <summary>
                    /// Explicit interface getters return the bound child variables, which after a
                    /// copy are the copied instances.
                    /// </summary>
                    TypeSynchronisationIncrementsT ISynchronisationT.NumberOfIncrements
                    {
                        get { return numberOfIncrements; }
                    }
                    BoolVar ISynchronisationT.SuppressZeroPulse
                    {
                        get { return suppressZeroPulse; }
                    }
                }
                #endregion;
            }
            #endregion;
            #endregion;
        }
        #endregion;
    }
}
