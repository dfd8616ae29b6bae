namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    using System;

    using Zallevia.Tool.Sdk.Messenger.Interfaces;
    using Zallevia.Tool.Drives.Interfaces.Communication;
    using Zallevia.Tool.Drives.Interfaces.Communication.Results;
    using Zallevia.Tool.Drives.Interfaces.Configuration;
    using Zallevia.Tool.Drives.Interfaces.ToolService;

    /// <summary>
    /// Drive logic for the encoder EEPROM and for closed-loop simulation and tuning.
    /// </summary>
    public interface IElectricDriveLogic : ILogic, IService, INeedMessenger, INeedInitialise
    {
        /// <summary>
        /// Gets the SimulationArgs associated with the LinearDriveLogic instance.
        /// </summary>
        ISimulationArgs SimulationArgs { get; }

        /// <summary>
        /// Gets the default filter time of the controller.
        /// </summary>
        float DefaultFilterTime { get; }

        /// <summary>
        /// Saves the encoder data to the EEPROM of the motor.
        /// Is not waiting for the written message to return.
        /// </summary>
        void StoreMotorEncoderDataAsync(System.Action<IDataExchangeResult> callback);

        /// <summary>
        /// Copies the encoderdata to the encoder parameters in the parameter tree
        /// </summary>
        /// <param name="callback"></param>
        void SetEncoderDataToEEPROMParameters(Action<bool> callback);

        /// <summary>
        /// Führt eine Zallevia Simulation durch - STD-Abtrieb
        /// </summary>
        /// <param name="velocityActualValueFilter"></param>
        /// <param name="simulationArgs"></param>
        /// <returns></returns>
        IDrivesClosedLoopData Simulate(float velocityActualValueFilter, ISimulationArgs simulationArgs);

        /// <summary>
        /// Führt eine Zallevia Simulation durch - STD-Abtrieb
        /// </summary>
        /// <param name="weight"></param>
        /// <param name="velocityActualValueFilter"></param>
        /// <param name="simulationArgs"></param>
        /// <returns></returns>
        IDrivesClosedLoopData Simulate(double weight, float velocityActualValueFilter, ISimulationArgs simulationArgs);

        /// <summary>
        /// Führt eine Zallevia Simulation durch - STD-Abtrieb
        /// </summary>
        /// <param name="simulationArgs"></param>
        void CalculateClosedLoop(ISimulationArgs simulationArgs);

        /// <summary>
        /// Führt eine Zallevia Simulation durch - STD-Abtrieb
        /// </summary>
        /// <param name="simulationArgs"></param>
        /// <param name="busCycleTime"></param>
        double? CalculatePositionControl(ISimulationArgs simulationArgs, double busCycleTime);

        /// <summary>
        /// Führt eine Zallevia Simulation durch - STD-Abtrieb
        /// </summary>
        /// <param name="simulationArgs"></param>
        /// <param name="currentKPQ"></param>
        /// <param name="currentKIQ"></param>
        /// <param name="currentKPD"></param>
        /// <param name="currentKID"></param>
        /// <param name="velocityKP"></param>
        /// <param name="velocityKI"></param>
        /// <param name="positionGain"></param>
        /// <param name="weight"></param>
        /// <param name="velocityActualValueFilter"></param>
        /// <param name="totalInertia"></param>
        /// <param name="inertiaRatio"></param>
        void CalculateClosedLoop(ISimulationArgs simulationArgs, out float currentKPQ, out float currentKIQ,
            out float currentKPD, out float currentKID, out float velocityKP, out float velocityKI, out float positionGain, double weight,
            float velocityActualValueFilter, out double totalInertia, out double inertiaRatio);

        /// <summary>
        /// Führt eine Zallevia Simulation durch - Custom-Abtrieb
        /// </summary>
        /// <param name="weight"></param>
        /// <param name="velocityActualValueFilter"></param>
        /// <param name="simulationArgs"></param>
        /// <param name="customAbtrieb"></param>
        /// <returns></returns>
        IDrivesClosedLoopData Simulate(double weight, float velocityActualValueFilter, ISimulationArgs simulationArgs,
            Zallevia.ClosedLoopSimulation.Contracts.ICustomAbtrieb customAbtrieb);

        /// <summary>
        /// Gibt die aktuellen Defaultdaten zurück
        /// </summary>
        /// <returns></returns>
        ISimulationArgs GetDefaultSimulationArgs();

        /// <summary>
        /// Führt eine Zallevia Simulation durch - STD-Abtrieb
        /// </summary>
        /// <param name="velocityActualValueFilter"></param>
        /// <param name="simulationArgs"></param>
        /// <param name="stiffness"></param>
        /// <param name="transformationValue"></param>
        /// <returns></returns>
        IDrivesClosedLoopData SimulateCustomAbtrieb(float velocityActualValueFilter, ISimulationArgs simulationArgs, Zallevia.ClosedLoopSimulation.Contracts.Stiffness stiffness, int transformationValue);

        /// <summary>
        /// Gibt die tatsächliche Gesamtmasse zurück
        /// </summary>
        /// <param name="weight"></param>
        /// <returns></returns>
        double GetTotalInertia(double weight);

        /// <summary>
        /// Gibt das Ergebnis der Last-Unschärfe zurück
        /// </summary>
        /// <param name="weight"></param>
        /// <returns></returns>
        double GetInertiaRatio(double weight);
    }
}
