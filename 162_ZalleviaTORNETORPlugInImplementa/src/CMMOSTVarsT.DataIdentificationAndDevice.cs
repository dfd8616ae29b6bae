/*
 * Builds part of a nested tree of named configuration variables, and the interfaces that expose it
 * as typed, read-only views. IdentificationT, DeviceT and SystemOfMeasurementsT each register
 * their children by string key with Add in a name-and-factory constructor, then set Fixed.
 * IdentificationT and DeviceT also have copy constructors that call base(source) and then
 * SetFields, which fetches the same keys from Members and casts them back into the typed fields.
 * Callers work through the interfaces, whose explicit getters return those fields, and call GetVar
 * to get the concrete object back.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
  public partial class CMMOSTVarsT : DrivesVarsT, ICMMOSTVarsT   {
    #region CMMOBaseT

    public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT   {
      #region DataT

      public partial class DataT : GenBaseComplexVar, IDataT   {
        #region AxisT

        public partial class AxisT : GenBaseComplexVar, IAxisT   {
          #region HomingT

          public partial class HomingT : GenBaseComplexVar, IHomingT   {
            #region ParametersT

            /// <summary>
            /// Declared inside HomingT, so its full name is
            /// CmmoBaseT.DataT.AxisT.HomingT.IParametersT, which is the name IHomingT.Parameters
            /// uses. It exposes only getters, so a holder of this interface can replace none of the
            /// five variables, though it can still work with the variable objects it gets back.
            /// </summary>
            public interface IParametersT   {
              TypeSearchVelocityUserLimitedT SearchVelocity  { get; }
              TypeCrawlingVelocityUserLimitedT CrawlingVelocity { get; }
              TypeVelocityUserLimitedT DriveVelocity { get; }
              TypeAccelerationUserLimitedT MaxAcceleration { get; }
              TypePositionAxisZeroPointLimitedT AxisZeroPoint { get; }
          
              CmmoBaseT.DataT.AxisT.HomingT.ParametersT GetVar();
            }
            #endregion ParametersT
          }
          #endregion HomingT

          #region AxisLimitsT

          /// <summary>
          /// The two child views use fully qualified nested names, while AxisValuesEditable is a
          /// plain BoolVar flag. GetVar hands back the concrete AxisLimitsT for code that needs
          /// more than the getters.
          /// </summary>
          public interface IAxisLimitsT   {
            CmmoBaseT.DataT.AxisT.AxisLimitsT.ICommonRestrictionsT CommonRestrictions { get; }
            CmmoBaseT.DataT.AxisT.AxisLimitsT.IStopDelaysT StopDelays { get; }
            BoolVar AxisValuesEditable { get; }
            CmmoBaseT.DataT.AxisT.AxisLimitsT GetVar();
          }
          #endregion AxisLimitsT

          #region HomingT

          /// <summary>
          /// Declared in AxisT next to the HomingT class, not inside it. It groups the four homing
          /// views; Parameters is the IParametersT shown above.
          /// </summary>
          public interface IHomingT   {
            CmmoBaseT.DataT.AxisT.HomingT.IMethodT Method { get; }
            CmmoBaseT.DataT.AxisT.HomingT.IParametersT Parameters { get; }
            CmmoBaseT.DataT.AxisT.HomingT.IExtraParametersT ExtraParameters { get; }
            CmmoBaseT.DataT.AxisT.HomingT.IOptionsT Options { get; }
            CmmoBaseT.DataT.AxisT.HomingT GetVar();
          }
          #endregion HomingT

          #region MeasurementsT

          /// <summary>
          /// Both software limits and both feed constants have their own limited types, so positive
          /// and negative limits cannot be swapped by assignment.
          /// </summary>
          public interface IMeasurementsT   {
            TypePositionTechnicalLimitedT ProjectZeroPoint { get; }
            TypePositionSoftwareLimitNegativeLimitedT SoftwareLimitNegative { get; }
            TypePositionSoftwareLimitPositiveLimitedT SoftwareLimitPositive { get; }
            TypeFeedConstantLimitedT FeedConstant { get; }
            TypeFeedConstantMeasuredLimitedT FeedConstantMeasured { get; }
            CmmoBaseT.DataT.AxisT.MeasurementsT GetVar();
          }
          #endregion MeasurementsT

          #region OptionsT

          /// <summary>
          /// Only the two input views and GetVar are exposed.
          /// </summary>
          public interface IOptionsT   {
            CmmoBaseT.DataT.AxisT.OptionsT.IInput1T Input1 { get; }
            CmmoBaseT.DataT.AxisT.OptionsT.IInput2T Input2 { get; }
            CmmoBaseT.DataT.AxisT.OptionsT GetVar();
          }
          #endregion OptionsT
        }
        #endregion AxisT

        #region IdentificationT

        /// <summary>
        /// Holds the identification values as one complex variable. The name-and-factory
        /// constructor creates fresh children. The copy constructors rebind the fields from the
        /// copied Members through SetFields.
        /// </summary>
        public class IdentificationT : GenBaseComplexVar, IIdentificationT   {

          /// <summary>
          /// These fields cache the entries stored in Members; the class itself never reassigns
          /// them after construction or SetFields.
          /// </summary>
          private LongVar productType;
          private UIntVar motorTechnology;
          private UIntVar nominalCurrent;
          private UIntVar inputVoltage;
          /// <summary>
          /// This is the only child of this class built from the VariantFactory; every other child
          /// is a plain LongVar or UIntVar.
          /// </summary>
          private BusProtocolsT busProtocol;
          private UIntVar switchInputOutput;
          private UIntVar countPhases;
          private UIntVar panel;
          private UIntVar measuringUnit;
          private UIntVar design;
          private UIntVar flangeSize;
          private UIntVar constructionSize;
          private UIntVar electricConnection;
          private UIntVar brake;

          /// <summary>
          /// Each child is created under a fixed key and added in a fixed order. The key strings
          /// here must match those used in SetFields, or copies will fail to rebind the field.
          /// </summary>
          public IdentificationT(String name, VariantFactory varFactory) : base(name)
          {
            // Flags the group itself; the loose children get their own flags after all Add calls.
            DefaultSaveData = true;
            Add(productType = new LongVar("ProductType"));
            UIntVar tmpVar;
            Add(motorTechnology = tmpVar = new UIntVar("MotorTechnology"));
            Add(nominalCurrent = tmpVar = new UIntVar("NominalCurrent"));
            Add(inputVoltage = tmpVar = new UIntVar("InputVoltage"));
            // varFactory is passed on here and nowhere else in this constructor.
            Add(busProtocol = new BusProtocolsT("BusProtocol", varFactory));
            Add(switchInputOutput = tmpVar = new UIntVar("SwitchInputOutput"));
            Add(countPhases = tmpVar = new UIntVar("CountPhases"));
            Add(panel = tmpVar = new UIntVar("Panel"));
            Add(measuringUnit = tmpVar = new UIntVar("MeasuringUnit"));
            Add(design = tmpVar = new UIntVar("Design"));
            Add(flangeSize = tmpVar = new UIntVar("FlangeSize"));
            Add(constructionSize = tmpVar = new UIntVar("ConstructionSize"));
            Add(electricConnection = tmpVar = new UIntVar("ElectricConnection"));
            Add(brake = tmpVar = new UIntVar("Brake"));
            // All thirteen LongVar and UIntVar children get DefaultSaveData here, in an order
            // unrelated to the Add order. BusProtocol is not flagged here.
            nominalCurrent.DefaultSaveData = true;
            flangeSize.DefaultSaveData = true;
            constructionSize.DefaultSaveData = true;
            inputVoltage.DefaultSaveData = true;
            panel.DefaultSaveData = true;
            brake.DefaultSaveData = true;
            countPhases.DefaultSaveData = true;
            switchInputOutput.DefaultSaveData = true;
            electricConnection.DefaultSaveData = true;
            productType.DefaultSaveData = true;
            design.DefaultSaveData = true;
            measuringUnit.DefaultSaveData = true;
            motorTechnology.DefaultSaveData = true;
            // Set after every Add call in this constructor; keep any new child above this line.
            Fixed = true;
          }

          /// <summary>
          /// Copy path: base(source) runs first, so SetFields can only bind fields once Members
          /// holds the copied children.
          /// </summary>
          public IdentificationT(DataT.IdentificationT source)
              : base(source)
          {
            SetFields();
          }

          /// <summary>
          /// Same as the public copy constructor but forwards beginInit and excludeExpressions to
          /// the base. It is protected, so only this class or derived classes can use it.
          /// </summary>
          protected IdentificationT(DataT.IdentificationT source, bool beginInit, bool excludeExpressions)
              : base(source, beginInit, excludeExpressions)
          {
            SetFields();
          }

          /// <summary>
          /// Adds nothing to the base initialisation; it only forwards calcFactory.
          /// </summary>
          protected override void DoInit(CalculatorFactory calcFactory)
          {
            base.DoInit(calcFactory);
          }

          /// <summary>
          /// Looks up each child by the key given to Add and casts it. A child of another type
          /// throws InvalidCastException, and a missing key fails here instead of later.
          /// </summary>
          private void SetFields()
          {
            productType = (LongVar)Members["ProductType"];
            motorTechnology = (UIntVar)Members["MotorTechnology"];
            nominalCurrent = (UIntVar)Members["NominalCurrent"];
            inputVoltage = (UIntVar)Members["InputVoltage"];
            busProtocol = (BusProtocolsT)Members["BusProtocol"];
            switchInputOutput = (UIntVar)Members["SwitchInputOutput"];
            countPhases = (UIntVar)Members["CountPhases"];
            panel = (UIntVar)Members["Panel"];
            measuringUnit = (UIntVar)Members["MeasuringUnit"];
            design = (UIntVar)Members["Design"];
            flangeSize = (UIntVar)Members["FlangeSize"];
            constructionSize = (UIntVar)Members["ConstructionSize"];
            electricConnection = (UIntVar)Members["ElectricConnection"];
            brake = (UIntVar)Members["Brake"];
          }
          
          #region IdentificationT

          /// <summary>
          /// Explicit interface members: these values are reachable only through an
          /// IIdentificationT reference, never through the class type directly.
          /// </summary>
          LongVar IIdentificationT.ProductType
          {
            get { return productType; }
          }

          UIntVar IIdentificationT.MotorTechnology
          {
            get { return motorTechnology; }
          }

          UIntVar IIdentificationT.NominalCurrent
          {
            get { return nominalCurrent; }
          }

          UIntVar IIdentificationT.InputVoltage
          {
            get { return inputVoltage; }
          }

          BusProtocolsT IIdentificationT.BusProtocol
          {
            get { return busProtocol; }
          }

          UIntVar IIdentificationT.SwitchInputOutput
          {
            get { return switchInputOutput; }
          }

          UIntVar IIdentificationT.CountPhases
          {
            get { return countPhases; }
          }

          UIntVar IIdentificationT.Panel
          {
            get { return panel; }
          }

          UIntVar IIdentificationT.MeasuringUnit
          {
            get { return measuringUnit; }
          }

          UIntVar IIdentificationT.Design
          {
            get { return design; }
          }

          UIntVar IIdentificationT.FlangeSize
          {
            get { return flangeSize; }
          }

          UIntVar IIdentificationT.ConstructionSize
          {
            get { return constructionSize; }
          }

          UIntVar IIdentificationT.ElectricConnection
          {
            get { return electricConnection; }
          }

          UIntVar IIdentificationT.Brake
          {
            get { return brake; }
          }

          /// <summary>
          /// Returns the same instance, so a caller holding only the interface can reach the
          /// concrete class without a cast.
          /// </summary>
          CmmoBaseT.DataT.IdentificationT IIdentificationT.GetVar()
          {
            return this;
          }
          #endregion IdentificationT
        }
        #endregion IdentificationT

        #region IApplicationDataT

        /// <summary>
        /// ControlProfile and ControlInterface are exposed as their own types, not wrapped in
        /// nested views.
        /// </summary>
        public interface IApplicationDataT   {
          ControlProfilesT ControlProfile  { get; }
          ControlInterfacesT ControlInterface  { get; }
          CmmoBaseT.DataT.ApplicationDataT.ISettingsT Settings  { get; }
          CmmoBaseT.DataT.ApplicationDataT.IUsedFunctionsT UsedFunctions  { get; }

          CmmoBaseT.DataT.ApplicationDataT GetVar();
        }

        #endregion IApplicationDataT

        #region IAxisT

        /// <summary>
        /// Each of the four views resolves to the interfaces declared inside AxisT above.
        /// </summary>
        public interface IAxisT   {
          CmmoBaseT.DataT.AxisT.IAxisLimitsT AxisLimits { get; }
          CmmoBaseT.DataT.AxisT.IOptionsT Options { get; }
          CmmoBaseT.DataT.AxisT.IHomingT Homing { get; }
          CmmoBaseT.DataT.AxisT.IMeasurementsT Measurements { get; }

          CmmoBaseT.DataT.AxisT GetVar();
        }
        #endregion IAxisT

        #region IConfigurationT

        /// <summary>
        /// Groups four configuration views; GetVar returns the concrete ConfigurationT.
        /// </summary>
        public interface IConfigurationT   {
          CmmoBaseT.DataT.ConfigurationT.IControllerT Controller  { get; }
          CmmoBaseT.DataT.ConfigurationT.IMotorT Motor { get; }
          CmmoBaseT.DataT.ConfigurationT.IAxisT Axis { get; }
          CmmoBaseT.DataT.ConfigurationT.IMountingKitT MountingKit { get; }

          CmmoBaseT.DataT.ConfigurationT GetVar();
        }
        #endregion IConfigurationT

        #region IControllerT

        /// <summary>
        /// IClosedLoopT is unqualified, unlike its neighbours; C# resolves it by searching outward
        /// through the enclosing types, then the imported namespaces.
        /// </summary>
        public interface IControllerT   {
          IntVar ControllerDummy { get; }

          CmmoBaseT.DataT.ControllerT.INetworkSettingsT NetworkSettings  { get; }
          CmmoBaseT.DataT.ControllerT.IDigitalIOT DigitalIO  { get; }
          CmmoBaseT.DataT.ControllerT.IJogModeT JogMode  { get; }
          CmmoBaseT.DataT.ControllerT.IFieldbusT Fieldbus  { get; }
          CmmoBaseT.DataT.ControllerT.IDirectModeT DirectMode  { get; }
          CmmoBaseT.DataT.ControllerT.IRecordTableT RecordTable  { get; }
          CmmoBaseT.DataT.ControllerT.IMessagesT Messages  { get; }
          IClosedLoopT ClosedLoop  { get; }
          CmmoBaseT.DataT.ControllerT.IErrorManagementT ErrorManagement { get; }
         
          CmmoBaseT.DataT.ControllerT GetVar();
        }

        #endregion IControllerT

        #region IIdentificationT

        /// <summary>
        /// Mirrors the IdentificationT class member for member, with the same fourteen getters in
        /// the same order as its fields.
        /// </summary>
        public interface IIdentificationT   {
          LongVar ProductType { get; }
          UIntVar MotorTechnology { get; }
          UIntVar NominalCurrent { get; }
          UIntVar InputVoltage { get; }
          BusProtocolsT BusProtocol { get; }
          UIntVar SwitchInputOutput { get; }
          UIntVar CountPhases { get; }
          UIntVar Panel { get; }
          UIntVar MeasuringUnit { get; }
          UIntVar Design { get; }
          UIntVar FlangeSize { get; }
          UIntVar ConstructionSize { get; }
          UIntVar ElectricConnection { get; }
          UIntVar Brake { get; }

          CmmoBaseT.DataT.IdentificationT GetVar();
        }
        #endregion IIdentificationT

        #region IMotorT

        /// <summary>
        /// MotorValuesEditable is a plain flag beside the two nested views.
        /// </summary>
        public interface IMotorT   {
          CmmoBaseT.DataT.MotorT.IOperationT Operation  { get; }
          CmmoBaseT.DataT.MotorT.IBrakeControlT BrakeControl { get; }
          BoolVar MotorValuesEditable  { get; }

          CmmoBaseT.DataT.MotorT GetVar();
        }
        #endregion IMotorT

        #region ITraceT

        /// <summary>
        /// Exposes a single Configuration view, which is a different type from
        /// DataT.IConfigurationT.
        /// </summary>
        public interface ITraceT   {
          CmmoBaseT.DataT.TraceT.IConfigurationT Configuration { get; }

          CmmoBaseT.DataT.TraceT GetVar();
        }
        #endregion ITraceT
      }
      #endregion DataT

      #region DeviceT

      public partial class DeviceT : GenBaseComplexVar, IDeviceT   {

        /// <summary>
        /// Two simple values followed by thirteen complex children. Each field caches the Members
        /// entry added under the matching key.
        /// </summary>
        private StringVar projectIdentifier;
        private BoolVar supportsNewHomingMethods;
        private CmmoBaseT.DeviceT.ConnectionInformationT connectionInformation;
        private CmmoBaseT.DeviceT.InformationT information;
        private CmmoBaseT.DeviceT.IdentificationT identification;
        private CmmoBaseT.DeviceT.SystemOfMeasurementsT systemOfMeasurements;
        private CmmoBaseT.DeviceT.StatusT status;
        private CmmoBaseT.DeviceT.DataT data;
        private CmmoBaseT.DeviceT.ConfigurationT configuration;
        private CmmoBaseT.DeviceT.ApplicationDataT applicationData;
        private CmmoBaseT.DeviceT.ValueMappingT valueMapping;
        private CmmoBaseT.DeviceT.HomingT homing;
        private CmmoBaseT.DeviceT.MotorT motor;
        private ClosedLoopT closedLoop;
        private CmmoBaseT.DeviceT.ControllerT controller;

        /// <summary>
        /// Adds fifteen children in a fixed order. Only the two simple ones get DefaultSaveData
        /// below. The complex children are built with varFactory.
        /// </summary>
        public DeviceT(String name, VariantFactory varFactory) : base(name)
        {
          DefaultSaveData = true;
          Add(projectIdentifier = new StringVar("ProjectIdentifier"));
          Add(supportsNewHomingMethods = new BoolVar("SupportsNewHomingMethods"));
          Add(connectionInformation = new CmmoBaseT.DeviceT.ConnectionInformationT("ConnectionInformation", varFactory));
          Add(information = new CmmoBaseT.DeviceT.InformationT("Information", varFactory));
          Add(identification = new CmmoBaseT.DeviceT.IdentificationT("Identification", varFactory));
          Add(systemOfMeasurements = new CmmoBaseT.DeviceT.SystemOfMeasurementsT("SystemOfMeasurements", varFactory));
          Add(status = new CmmoBaseT.DeviceT.StatusT("Status", varFactory));
          Add(data = new CmmoBaseT.DeviceT.DataT("Data", varFactory));
          Add(configuration = new CmmoBaseT.DeviceT.ConfigurationT("Configuration", varFactory));
          Add(applicationData = new CmmoBaseT.DeviceT.ApplicationDataT("ApplicationData", varFactory));
          Add(valueMapping = new CmmoBaseT.DeviceT.ValueMappingT("ValueMapping", varFactory));
          Add(homing = new CmmoBaseT.DeviceT.HomingT("Homing", varFactory));
          Add(motor = new CmmoBaseT.DeviceT.MotorT("Motor", varFactory));
          // ClosedLoopT is unqualified here too, so it resolves the same way as IClosedLoopT in
          // IControllerT.
          Add(closedLoop = new ClosedLoopT("ClosedLoop", varFactory));
          Add(controller = new CmmoBaseT.DeviceT.ControllerT("Controller", varFactory));
          // Only these two simple children are flagged here; the complex children are not flagged
          // in this constructor.
          projectIdentifier.DefaultSaveData = true;
          supportsNewHomingMethods.DefaultSaveData = true;
          Fixed = true;
        }

        /// <summary>
        /// base(source) runs before SetFields, so SetFields finds the copied children in Members.
        /// </summary>
        public DeviceT(DeviceT source)
              : base(source)
        {
          SetFields();
        }

        /// <summary>
        /// Protected variant that forwards beginInit and excludeExpressions, for this class and
        /// derived classes.
        /// </summary>
        protected DeviceT(DeviceT source, bool beginInit, bool excludeExpressions)
              : base(source, beginInit, excludeExpressions)
        {
          SetFields();
        }

        /// <summary>
        /// Only forwards calcFactory to the base.
        /// </summary>
        protected override void DoInit(CalculatorFactory calcFactory)
        {
          base.DoInit(calcFactory);
        }

        /// <summary>
        /// The keys and casts must match the constructor's Add calls one for one; a changed type
        /// throws InvalidCastException here.
        /// </summary>
        private void SetFields()
        {
          projectIdentifier = (StringVar)Members["ProjectIdentifier"];
          supportsNewHomingMethods = (BoolVar)Members["SupportsNewHomingMethods"];
          connectionInformation = (CmmoBaseT.DeviceT.ConnectionInformationT)Members["ConnectionInformation"];
          information = (CmmoBaseT.DeviceT.InformationT)Members["Information"];
          identification = (CmmoBaseT.DeviceT.IdentificationT)Members["Identification"];
          systemOfMeasurements = (CmmoBaseT.DeviceT.SystemOfMeasurementsT)Members["SystemOfMeasurements"];
          status = (CmmoBaseT.DeviceT.StatusT)Members["Status"];
          data = (CmmoBaseT.DeviceT.DataT)Members["Data"];
          configuration = (CmmoBaseT.DeviceT.ConfigurationT)Members["Configuration"];
          applicationData = (CmmoBaseT.DeviceT.ApplicationDataT)Members["ApplicationData"];
          valueMapping = (CmmoBaseT.DeviceT.ValueMappingT)Members["ValueMapping"];
          homing = (CmmoBaseT.DeviceT.HomingT)Members["Homing"];
          motor = (CmmoBaseT.DeviceT.MotorT)Members["Motor"];
          closedLoop = (ClosedLoopT)Members["ClosedLoop"];
          controller = (CmmoBaseT.DeviceT.ControllerT)Members["Controller"];
        }

        #region DeviceT

        StringVar IDeviceT.ProjectIdentifier
        {
          get { return projectIdentifier; }
        }

        BoolVar IDeviceT.SupportsNewHomingMethods
        {
          get { return supportsNewHomingMethods; }
        }

        CmmoBaseT.DeviceT.IConnectionInformationT IDeviceT.ConnectionInformation
        {
          get { return connectionInformation; }
        }

        CmmoBaseT.DeviceT.IInformationT IDeviceT.Information
        {
          get { return information; }
        }

        CmmoBaseT.DeviceT.IIdentificationT IDeviceT.Identification
        {
          get { return identification; }
        }

        CmmoBaseT.DeviceT.ISystemOfMeasurementsT IDeviceT.SystemOfMeasurements
        {
          get { return systemOfMeasurements; }
        }

        CmmoBaseT.DeviceT.IStatusT IDeviceT.Status
        {
          get { return status; }
        }

        CmmoBaseT.DeviceT.IDataT IDeviceT.Data
        {
          get { return data; }
        }

        CmmoBaseT.DeviceT.IConfigurationT IDeviceT.Configuration
        {
          get { return configuration; }
        }

        CmmoBaseT.DeviceT.IApplicationDataT IDeviceT.ApplicationData
        {
          get { return applicationData; }
        }

        CmmoBaseT.DeviceT.IValueMappingT IDeviceT.ValueMapping
        {
          get { return valueMapping; }
        }

        CmmoBaseT.DeviceT.IHomingT IDeviceT.Homing
        {
          get { return homing; }
        }

        CmmoBaseT.DeviceT.IMotorT IDeviceT.Motor
        {
          get { return motor; }
        }

        /// <summary>
        /// Returns the ClosedLoopT field typed as IClosedLoopT, which needs no qualification for
        /// the same reason as in IControllerT.
        /// </summary>
        IClosedLoopT IDeviceT.ClosedLoop
        {
          get { return closedLoop; }
        }

        CmmoBaseT.DeviceT.IControllerT IDeviceT.Controller
        {
          get { return controller; }
        }

        /// <summary>
        /// Returns this, the way back from the interface view to the concrete DeviceT.
        /// </summary>
        CmmoBaseT.DeviceT IDeviceT.GetVar()
        {
          return this;
        }
        #endregion DeviceT

        #region SystemOfMeasurementsT

        public partial class SystemOfMeasurementsT : GenBaseComplexVar, CmmoBaseT.DeviceT.ISystemOfMeasurementsT   {
          /// <summary>
          /// Three integer children. Their keys are Index, FixedIndex and Accuracy.
          /// </summary>
          private IntVar index;
          private IntVar fixedIndex;
          private IntVar accuracy;

          /// <summary>
          /// Sets its own SaveMode as well as DefaultSaveData, then adds and flags all three
          /// children before setting Fixed.
          /// </summary>
          public SystemOfMeasurementsT(String name, VariantFactory varFactory) : base(name)
          {
            DefaultSaveData = true;
            // IndividualPlugInSaveMode is set here only; IdentificationT and DeviceT set no
            // SaveMode in this file.
            SaveMode = Variable.SaveModes.IndividualPlugInSaveMode;
            IntVar tmpVar;
            Add(index = tmpVar = new IntVar("Index"));
            Add(fixedIndex = tmpVar = new IntVar("FixedIndex"));
            Add(accuracy = tmpVar = new IntVar("Accuracy"));
            index.DefaultSaveData = true;
            accuracy.DefaultSaveData = true;
            fixedIndex.DefaultSaveData = true;
            Fixed = true;
          }

          /// <summary>
          /// Copy path: only base(source) runs, and this class has no SetFields.
          /// </summary>
          public SystemOfMeasurementsT(SystemOfMeasurementsT source)
              : base(source)
          {
            SetFields();
          }
        }
        #endregion SystemOfMeasurementsT
      }
      #endregion DeviceT
    }

    #endregion CMMOBaseT
  }
}
