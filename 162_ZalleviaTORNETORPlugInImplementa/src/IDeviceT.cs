namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
   using Zallevia.Common;
   using Zallevia.Common.Logger;
   using Zallevia.EditorSDK;

   using Zallevia.EditorSDK.Data;
   using Zallevia.EditorSDK.Rules;
   using Zallevia.TORNETOR.PlugInBase;
   using Zallevia.ClosedLoopSimulation;
   using TORNETOR.PlugInBase.Drives;
   using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;

   public partial class CMMOSTVarsT 
   {
      public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
      {
         /// <summary>
         /// Typed view of the device section, grouping connection, identity, status, homing, motor
         /// and control settings.
         /// </summary>
         public interface IDeviceT
         {
            /// <summary>
            /// Gets the project identifier.
            /// </summary>
            /// <value>
            /// The project identifier.
            /// </value>
            StringVar ProjectIdentifier { get; }

            /// <summary>
            /// Gets the flag that tells whether the new homing methods are supported.
            /// </summary>
            /// <value>
            /// The supports new homing methods flag.
            /// </value>
            BoolVar SupportsNewHomingMethods { get; }

            /// <summary>
            /// Gets the connection information.
            /// </summary>
            /// <value>
            /// The connection information.
            /// </value>
            CmmoBaseT.DeviceT.IConnectionInformationT ConnectionInformation { get; }

            /// <summary>
            /// Gets the information.
            /// </summary>
            /// <value>
            /// The information.
            /// </value>
            CmmoBaseT.DeviceT.IInformationT Information { get; }

            /// <summary>
            /// Gets the identification.
            /// </summary>
            /// <value>
            /// The identification.
            /// </value>
            CmmoBaseT.DeviceT.IIdentificationT Identification { get; }

            /// <summary>
            /// Gets the system of measurements.
            /// </summary>
            /// <value>
            /// The system of measurements.
            /// </value>
            CmmoBaseT.DeviceT.ISystemOfMeasurementsT SystemOfMeasurements { get; }

            /// <summary>
            /// Gets the status.
            /// </summary>
            /// <value>
            /// The status.
            /// </value>
            CmmoBaseT.DeviceT.IStatusT Status { get; }

            /// <summary>
            /// Gets the data.
            /// </summary>
            /// <value>
            /// The data.
            /// </value>
            CmmoBaseT.DeviceT.IDataT Data { get; }

            /// <summary>
            /// Gets the configuration.
            /// </summary>
            /// <value>
            /// The configuration.
            /// </value>
            CmmoBaseT.DeviceT.IConfigurationT Configuration { get; }

            /// <summary>
            /// Gets the application data.
            /// </summary>
            /// <value>
            /// The application data.
            /// </value>
            CmmoBaseT.DeviceT.IApplicationDataT ApplicationData { get; }

            /// <summary>
            /// Gets the value mapping.
            /// </summary>
            /// <value>
            /// The value mapping.
            /// </value>
            CmmoBaseT.DeviceT.IValueMappingT ValueMapping { get; }

            /// <summary>
            /// Gets the homing.
            /// </summary>
            /// <value>
            /// The homing.
            /// </value>
            CmmoBaseT.DeviceT.IHomingT Homing { get; }

            /// <summary>
            /// Gets the motor.
            /// </summary>
            /// <value>
            /// The motor.
            /// </value>
            CmmoBaseT.DeviceT.IMotorT Motor { get; }

            /// <summary>
            /// Gets the closedloop
            /// </summary>
            CMMOSTVarsT.IClosedLoopT ClosedLoop { get; }

            /// <summary>
            /// Gets the controller.
            /// </summary>
            /// <value>
            /// The controller.
            /// </value>
            CmmoBaseT.DeviceT.IControllerT Controller { get; }

            /// <summary>
            /// Returns the underlying device variable behind this view.
            /// </summary>
            CmmoBaseT.DeviceT GetVar();
         }
      }
   }
}
