/*
 * Reports the configured device as one root EngineeringComponent and applies incoming component
 * trees back into tool parameters and drive configuration containers. GetParameters binds the
 * device name, ident code, catalog path and configured-state parameters through
 * LogicRequestDelegate. It runs from Initialise, from GetComponentsAsync and whenever the
 * messenger reports DataModelLoaded. Changes to the bound parameters and to the drive components'
 * configuration raise EngineeringDataChanged, except while IsInUpdate is set. Get, Update and
 * Replace run on thread-pool tasks and serialise on a lock over this instance; Update and Replace
 * raise one change event after applying a non-empty array.
 */
using Zallevia.Drives.Configuration.Contract;
using Zallevia.Tool.Common;
using Zallevia.EngineeringData.Contract;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Exceptions;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace Zallevia.Tool.Drives.LogicBase.ContractServices.EngineeringData
{
  /// <summary>
  /// Derived classes supply the parameter addresses, the device part number and ident code, and the
  /// child components listed under the root; this base class holds the exchange logic.
  /// </summary>
  public abstract class EngineeringDataDeviceToolService : IEngineeringDataDeviceToolService, IDisposable, INeedLogic, IService, INeedMessenger, INeedInitialise
  {
    private IMessenger _messenger;
    /// <summary>
    /// Bound tool parameters. GetParameters replaces each of them and Dispose clears them. The
    /// setters of DeviceName, DeviceConfigured and CatalogPath move the PropertyChanged
    /// subscription along with the value.
    /// </summary>
    private IToolParameter _deviceName;
    private IToolValue _catalogPath;
    private IToolParameter _deviceConfigured;
    private IToolParameter _deviceIdentCodeParameter;
    /// <summary>
    /// Holds values that ApplyCatalogPath or ApplyDeviceName received while the matching parameter
    /// was not yet bound. ApplyProductName replays them when it finds the ident-code parameter
    /// unbound.
    /// </summary>
    private string _initialCatalogPath;
    private string _initialDeviceName;
    /// <summary>
    /// Id of the root component reported by GetComponentsAsync and sent with every
    /// EngineeringDataChanged. ReplaceComponentsAsync overwrites it with the id of the first
    /// incoming component, and UpdateComponentsAsync applies data only when its first component
    /// carries this id.
    /// </summary>
    protected Guid _componentId = new Guid("{C47C0BE9-1986-4DA7-8FC5-C79C3A98DB21}");

    /// <summary>
    /// Id of the product attribute whose value UpdateComponentsAsync and ReplaceComponentsAsync
    /// apply as the catalog path.
    /// </summary>
    protected static readonly Guid CatalogPathEAId = new Guid("{AA8AE151-850F-4d1d-A6ED-EBB024621606}");
    /// <summary>
    /// Id given to the single PartNumber attribute of the root product in GetComponentsAsync.
    /// </summary>
    protected static readonly Guid PartNumberId = new Guid("{A7EF6B1C-2405-4E99-8B26-D0B96CA0D0B6}");
    public const string ComponentProductAttributeNamePartnumber = "PartNumber";

    /// <summary>
    /// Written as the PartNumber attribute value of the root product; null becomes an empty string.
    /// </summary>
    public abstract string DevicePartNumber { get; }

    /// <summary>
    /// Used as the root product name, with null becoming an empty string. ApplyProductName compares
    /// incoming names with the bound ident-code parameter, not with this property.
    /// </summary>
    public abstract string DeviceIdentCode { get; }

    /// <summary>
    /// Returned as the root component's children. The array is copied, and a null result leaves the
    /// root without children.
    /// </summary>
    protected abstract EngineeringComponent[] GetAvailableChildControls();

    public event EventHandler<EngineeringDataChangedEventArgs> EngineeringDataChanged;

    /// <summary>
    /// GetParameters resolves this address and the next three into DeviceConfigured, CatalogPath,
    /// DeviceIdentCodeParameter and DeviceName.
    /// </summary>
    protected abstract ParameterAddress DeviceConfiguredParameterAddress { get; }

    protected abstract InternalParameterAddress CatalogPathInternalParameterAddress { get; }

    protected abstract ParameterAddress DeviceIdentCodeParameterAddress { get; }

    protected abstract ParameterAddress DeviceNameParameterAddress { get; }

    /// <summary>
    /// Resolved into ActiveUserUnitToolParameter on every ReplaceComponentsAsync call with a
    /// non-empty array.
    /// </summary>
    protected abstract ParameterAddress ActiveUserUnitToolParameterAddress { get; }

    /// <summary>
    /// Resolved into SupplyVoltage when ReplaceComponentsAsync receives a second component.
    /// </summary>
    protected abstract InternalParameterAddress SupplyVoltageInternalParameterAddress { get; }

    /// <summary>
    /// These three addresses supply the user value and the bounds used to derive it from the supply
    /// voltage in ReplaceComponentsAsync.
    /// </summary>
    public abstract ParameterAddress DcLimitLowUserToolParameterAddress { get; }

    public abstract ParameterAddress DcLimitLowMinToolParameterAddress { get; }

    public abstract ParameterAddress DcLimitLowMaxToolParameterAddress { get; }

    /// <summary>
    /// Resolved into ApplicationMassToolParameter when an axis child is applied; the value written
    /// is the child's MaxMovedMass attribute.
    /// </summary>
    public abstract ParameterAddress ApplicationMassToolParameterAddress { get; }

    /// <summary>
    /// Assigning null through the properties runs their setters, which detach the PropertyChanged
    /// handlers and deregister the DataModelLoaded handler from the messenger. The
    /// ConfigurationContainerChanged handler added by Initialise is detached last, and only if the
    /// logic still provides drive components.
    /// </summary>
    public void Dispose()
    {
      this.DeviceName = null;
      this.DeviceConfigured = null;
      this.Messenger = null;
      this.CatalogPath = null;
      this.DeviceIdentCodeParameter = null;
      IDriveComponents driveComponents = this.DriveComponents();
      if (driveComponents == null)
        return;
      driveComponents.ConfigurationContainerChanged -= new EventHandler(this.DriveComponentsConfigurationContainerChanged);
    }

    /// <summary>
    /// Returns null when no delegate is set or the logic it returns is null.
    /// </summary>
    private IDriveComponents DriveComponents()
    {
      ILogic logicAccess = this.LogicRequestDelegate?.Invoke();
      return logicAccess?.DriveComponents;
    }

    /// <summary>
    /// GetParameters runs on the calling thread, so the outer catch logs a failure there and throws
    /// it synchronously. Failures inside the task are logged and surface through the returned task.
    /// On success the result holds exactly one root component.
    /// </summary>
    public Task<EngineeringComponent[]> GetComponentsAsync()
    {
      try
      {
        this.GetParameters();
        return Task.Run<EngineeringComponent[]>((Func<EngineeringComponent[]>) (() =>
        {
          try
          {
            // The lock serialises reading with UpdateComponentsAsync and ReplaceComponentsAsync,
            // which lock on the same instance.
            lock (this)
            {
              List<EngineeringComponent> engineeringComponentList = new List<EngineeringComponent>();
              EngineeringComponent[] childControls = this.GetAvailableChildControls();
              string deviceIdentCode = this.DeviceIdentCode;
              string devicePartNumber = this.DevicePartNumber;

                              // The root component takes its name from the device name parameter's
                              // display text, or an empty string when that parameter is unbound.
                              // Its product is named by DeviceIdentCode and carries one PartNumber
                              // attribute, and the child controls are copied into a new array.
                              EngineeringComponent rootComponent = new EngineeringComponent(this._componentId, this._deviceName?.BindableValueText ?? string.Empty, (EngineeringProduct?) new EngineeringProduct(deviceIdentCode ?? string.Empty, (string[]) null, new EngineeringAttribute[1]
                              {
                                new EngineeringAttribute(EngineeringDataDeviceToolService.PartNumberId, "PartNumber", devicePartNumber ?? string.Empty, (string) null, (string) null, (string) null, typeof (string).Name)
                              }, (EngineeringProduct[]) null, (EngineeringProductPart[]) null, (EngineeringExternalInterface[]) null, (EngineeringLink<EngineeringProduct>[]) null), (EngineeringAttribute[]) null, childControls != null ? ((IEnumerable<EngineeringComponent>)childControls).ToArray<EngineeringComponent>() : (EngineeringComponent[]) null, (EngineeringLink<EngineeringComponent>[]) null);

              engineeringComponentList.Add(rootComponent);
              return engineeringComponentList.ToArray();
            }
          }
          catch (Exception ex)
          {
            this.Messenger?.Logger?.Error(ExceptionPlotHelper.GetExceptionPlot(ex));
            throw;
          }
        }));
      }
      catch (Exception ex)
      {
        this.Messenger?.Logger?.Error(ExceptionPlotHelper.GetExceptionPlot(ex));
        throw;
      }
    }

    /// <summary>
    /// Only the first component is read, and nothing is applied unless its id equals _componentId.
    /// Product name and catalog path are applied only when it has a product. EngineeringDataChanged
    /// is still raised for any non-empty array, and a null array throws inside the task, where it
    /// is logged and rethrown.
    /// </summary>
    public Task UpdateComponentsAsync(EngineeringComponent[] components)
    {
      return Task.Run((Action) (() =>
      {
        try
        {
          lock (this)
          {
            this.IsInUpdate = true;
            try
            {
            if (((IEnumerable<EngineeringComponent>)components).Any<EngineeringComponent>())
            {
              EngineeringComponent component = ((IEnumerable<EngineeringComponent>)components).First<EngineeringComponent>();
              if (component.Id == this._componentId)
              {
                if (component.Product.HasValue)
                {
                  // Runs before the catalog path and name are applied, because it may switch the
                  // device file and replay the cached initial name and path; the current values
                  // then overwrite those.
                  this.ApplyProductName(component.Product.Value.Name);
                  // FirstOrDefault on a struct returns a default attribute when no catalog path
                  // attribute exists. In that case catalogPath is that attribute's default Value.
                  string catalogPath = ((IEnumerable<EngineeringAttribute>) component.Product.Value.Attributes)?.FirstOrDefault<EngineeringAttribute>((Func<EngineeringAttribute, bool>) (attribute => attribute.Id == EngineeringDataDeviceToolService.CatalogPathEAId)).Value;
                  this.ApplyCatalogPath(catalogPath);
                }
                // Applied even when the component has no product.
                this.ApplyDeviceName(component.Name);
              }
              this.SendEngineeringDataChanged();
            }
            }
            finally
            {
            this.IsInUpdate = false;
            }
          }
        }
        catch (Exception ex)
        {
          this.Messenger?.Logger?.Error(ExceptionPlotHelper.GetExceptionPlot(ex));
          throw;
        }
      }));
    }

    /// <summary>
    /// Writes the name into the device name parameter unless the parameter already holds that
    /// value. While the parameter is unbound, the name is only cached for ApplyProductName to
    /// replay. The early return also skips the timing message sent at the end.
    /// </summary>
    private void ApplyDeviceName(string newName)
    {
      long ticks1 = DateTime.Now.Ticks;
      if (this._deviceName != null && object.Equals((object) newName, (object) ((ICalculatable) this._deviceName).GetAs<string>()))
        return;
      if (this._deviceName != null)
      {
        this._deviceName.BindableValueText = newName;
        // Drops the last character until the parameter accepts the text. For example, if it
        // rejects 'Axis-Left-01' and the shorter forms in between but accepts 'Axis-Left', three
        // characters are removed before the value is committed.
        while (!this._deviceName.IsValid)
          this._deviceName.BindableValueText = this._deviceName.BindableValueText.Substring(0, this._deviceName.BindableValueText.Length - 1);
        this._deviceName?.ApplyBindableValueText();
      }
      else
        this._initialDeviceName = newName;
      long ticks2 = DateTime.Now.Ticks;
      TimeMeasureInformation timeMeasureInformation = new TimeMeasureInformation(ticks1, ticks2, nameof (ApplyDeviceName));
      this.Messenger?.Send<DataMessageArgs<TimeMeasureInformation>>(MessageTypeDefines.DataLoadingTime, new DataMessageArgs<TimeMeasureInformation>(timeMeasureInformation, LoggingLevel.Info, timeMeasureInformation.DisplayText), nameof (ApplyDeviceName));
    }

    /// <summary>
    /// Returns at once when the bound ident-code parameter already holds the name. Otherwise it
    /// asks the logic to switch to the default device file for the name; that result is null when
    /// no delegate is set.
    /// </summary>
    private void ApplyProductName(string newProductName)
    {
      long ticks1 = DateTime.Now.Ticks;
      // The parameter reference is taken before the switch, while the methods called below read
      // the fields.
      IToolParameter deviceIdentCodeParameter = this._deviceIdentCodeParameter;
      if (deviceIdentCodeParameter != null && object.Equals((object) newProductName, (object) ((ICalculatable) deviceIdentCodeParameter).GetAs<string>()))
        return;
      bool? deviceFileSwitched = this.LogicRequestDelegate?.Invoke().SetDefaultDeviceXmlFile(newProductName, DeviceFileChangeReason.NewProductName);
      // When no ident-code parameter was bound, the cached name and catalog path are replayed
      // before the product name is written.
      if (deviceIdentCodeParameter == null)
      {
        this.ApplyDeviceName(this._initialDeviceName);
        this.ApplyCatalogPath(this._initialCatalogPath);
        this.ApplyProductNameOnly(newProductName);
      }
      // After a switch the product name is written again; ApplyProductNameOnly returns early if
      // the parameter already holds it.
      if (deviceFileSwitched == true)
        this.ApplyProductNameOnly(newProductName);
      long ticks2 = DateTime.Now.Ticks;
      TimeMeasureInformation timeMeasureInformation = new TimeMeasureInformation(ticks1, ticks2, nameof (ApplyProductName));
      this.Messenger?.Send<DataMessageArgs<TimeMeasureInformation>>(MessageTypeDefines.DataLoadingTime, new DataMessageArgs<TimeMeasureInformation>(timeMeasureInformation, LoggingLevel.Info, timeMeasureInformation.DisplayText), nameof (ApplyProductName));
    }

    /// <summary>
    /// Writes the name into the ident-code parameter with the same trimming as ApplyDeviceName, but
    /// caches nothing when the parameter is unbound.
    /// </summary>
    private void ApplyProductNameOnly(string newProductName)
    {
      long ticks1 = DateTime.Now.Ticks;
      if (this._deviceIdentCodeParameter != null && object.Equals((object) newProductName, (object) ((ICalculatable) this._deviceIdentCodeParameter).GetAs<string>()))
        return;
      if (this._deviceIdentCodeParameter != null)
      {
        this._deviceIdentCodeParameter.BindableValueText = newProductName;
        while (!this._deviceIdentCodeParameter.IsValid)
          this._deviceIdentCodeParameter.BindableValueText = this._deviceIdentCodeParameter.BindableValueText.Substring(0, this._deviceIdentCodeParameter.BindableValueText.Length - 1);
        this._deviceIdentCodeParameter?.ApplyBindableValueText();
      }
      long ticks2 = DateTime.Now.Ticks;
      TimeMeasureInformation timeMeasureInformation = new TimeMeasureInformation(ticks1, ticks2, nameof (ApplyProductNameOnly));
      this.Messenger?.Send<DataMessageArgs<TimeMeasureInformation>>(MessageTypeDefines.DataLoadingTime, new DataMessageArgs<TimeMeasureInformation>(timeMeasureInformation, LoggingLevel.Info, timeMeasureInformation.DisplayText), nameof (ApplyProductNameOnly));
    }

    /// <summary>
    /// Follows the pattern of ApplyDeviceName for the catalog path value. Trimming continues while
    /// the value reports errors, and the text is committed through BindableValueTextToValue.
    /// </summary>
    private void ApplyCatalogPath(string newCatalogPath)
    {
      long ticks1 = DateTime.Now.Ticks;
      if (this._catalogPath != null && object.Equals((object) newCatalogPath, (object) ((ICalculatable) this._catalogPath).GetAs<string>()))
        return;
      if (this._catalogPath != null)
      {
        ((IParameterValueBase) this._catalogPath).BindableValueText = newCatalogPath;
        while (((IParameterValueBase) this._catalogPath).HasErrors)
          ((IParameterValueBase) this._catalogPath).BindableValueText = ((IParameterValueBase) this._catalogPath).BindableValueText.Substring(0, ((IParameterValueBase) this._catalogPath).BindableValueText.Length - 1);
        this._catalogPath?.BindableValueTextToValue();
      }
      else
        this._initialCatalogPath = newCatalogPath;
      long ticks2 = DateTime.Now.Ticks;
      TimeMeasureInformation timeMeasureInformation = new TimeMeasureInformation(ticks1, ticks2, nameof (ApplyCatalogPath));
      this.Messenger?.Send<DataMessageArgs<TimeMeasureInformation>>(MessageTypeDefines.DataLoadingTime, new DataMessageArgs<TimeMeasureInformation>(timeMeasureInformation, LoggingLevel.Info, timeMeasureInformation.DisplayText), nameof (ApplyCatalogPath));
    }

    /// <summary>
    /// Same lookup as DriveComponents(), narrowed to electric drive components; it is null when the
    /// logic is absent or its components are of another type. Each access invokes the delegate
    /// again.
    /// </summary>
    private IElectricDriveComponents LogicDriveComponents
    {
      get
      {
        ILogic logicAccess = this.LogicRequestDelegate?.Invoke();
        return logicAccess?.DriveComponents as IElectricDriveComponents;
      }
    }

    /// <summary>
    /// Unlike UpdateComponentsAsync, this adopts the first component's id as _componentId whatever
    /// it is. The second element, when present, describes attached components: its Voltage
    /// attribute sets the supply voltage, and each child is applied to the matching drive
    /// configuration container. Elements after the second are not read. The start time is taken on
    /// the calling thread, so the total time includes waiting for the task and the lock.
    /// </summary>
    public Task ReplaceComponentsAsync(EngineeringComponent[] components)
    {
      long start = DateTime.Now.Ticks;
      return Task.Run((Action) (() =>
      {
        try
        {
          lock (this)
          {
          // Formulas stay disabled while the whole component tree is applied, so that dependent
          // values are not recalculated after every single write. The same token must be passed to
          // EnableFormulas. The enable call and the reset of IsInUpdate run even if an exception
          // is thrown.
          DisableStateToken disableStateToken = new DisableStateToken(nameof (ReplaceComponentsAsync));
          try
          {
          this.IsInUpdate = true;
          this.LogicRequestDelegate?.Invoke().FormulasManager?.DisableFormulas(disableStateToken);
          if (((IEnumerable<EngineeringComponent>)components).Any<EngineeringComponent>())
          {
            long ticks1 = DateTime.Now.Ticks;
            EngineeringComponent engineeringComponent = ((IEnumerable<EngineeringComponent>)components).First<EngineeringComponent>();
            // Adopting the id here makes later UpdateComponentsAsync calls and change events use
            // the id of the received tree.
            this._componentId = engineeringComponent.Id;
            if (engineeringComponent.Product.HasValue)
            {
              this.ApplyProductName(engineeringComponent.Product.Value.Name);
              string catalogPath = ((IEnumerable<EngineeringAttribute>) engineeringComponent.Product.Value.Attributes)?.FirstOrDefault<EngineeringAttribute>((Func<EngineeringAttribute, bool>) (attribute => attribute.Id == EngineeringDataDeviceToolService.CatalogPathEAId)).Value;
              this.ApplyCatalogPath(catalogPath);
            }
            this.ApplyDeviceName(engineeringComponent.Name);
            long ticks2 = DateTime.Now.Ticks;
            TimeMeasureInformation timeMeasureInformation = new TimeMeasureInformation(ticks1, ticks2, "ReplaceComponentsAsync (Servo)");
            this.Messenger?.Send<DataMessageArgs<TimeMeasureInformation>>(MessageTypeDefines.DataLoadingTime, new DataMessageArgs<TimeMeasureInformation>(timeMeasureInformation, LoggingLevel.Info, timeMeasureInformation.DisplayText), "ReplaceComponentsAsync");
            // Resolved after ApplyProductName, which may have switched the device file.
            this.ActiveUserUnitToolParameter = this.LogicRequestDelegate?.Invoke().GetToolParameter(this.ActiveUserUnitToolParameterAddress);
            if (components.Length > 1)
            {
              long otherComponentsStart = DateTime.Now.Ticks;
              // A single PositioningDriveComponent collects values from the second component and
              // all its children. It is reused across children, so a child that lacks an attribute
              // keeps the value set by an earlier child.
              EngineeringComponent component = components[1];
              PositioningDriveComponent driveComponent = new PositioningDriveComponent();
              foreach (EngineeringAttribute attribute in component.Attributes)
              {
                // Parsed with the invariant culture, so '24.5' reads as 24.5 regardless of the
                // user's locale.
                if (attribute.Name == "Voltage")
                  driveComponent.VoltageController = Convert.ToDouble(attribute.Value, (IFormatProvider) CultureInfo.InvariantCulture);
              }
              this.SupplyVoltage = this.LogicRequestDelegate?.Invoke().GetToolValue(this.SupplyVoltageInternalParameterAddress);
              this.SupplyVoltage?.SetAs<double>(driveComponent.VoltageController);

              IToolParameter dcLimitLowUserToolParameter = this.LogicRequestDelegate?.Invoke().GetToolParameter(this.DcLimitLowUserToolParameterAddress);
              float? dcLimitLowMin = this.LogicRequestDelegate?.Invoke().GetToolParameter(this.DcLimitLowMinToolParameterAddress)?.GetAs<float>();
              float? dcLimitLowMax = this.LogicRequestDelegate?.Invoke().GetToolParameter(this.DcLimitLowMaxToolParameterAddress)?.GetAs<float>();
              IElectricDriveComponents driveComponents = this.LogicRequestDelegate?.Invoke()?.DriveComponents as IElectricDriveComponents;
              // The DC low limit is derived only when the servo drive reports a load voltage below
              // 360. A null load voltage makes the lifted comparison false and skips this block.
              if (driveComponents != null && driveComponents.ServoDriveConfigurationContainer?.ServoDrive?.LoadVoltage < 360 && this.SupplyVoltage != null)
              {
                float voltage = this.SupplyVoltage.GetAs<float>();
                // Only a supply voltage of exactly 230 resets the user limit to its default.
                if ((double)Math.Abs(voltage - 230f) < double.Epsilon)
                {
                  dcLimitLowUserToolParameter?.ResetValueToDefault();
                }
                else
                {
                  // Otherwise the limit is voltage × 1.41 − 70, clamped to the min and max
                  // parameters, and nothing is written if either bound is null. With bounds 80 and
                  // 300, a voltage of 120 gives 99.2, which is written as is; 48 gives −2.32,
                  // which is raised to 80.
                  if (dcLimitLowMax.HasValue && dcLimitLowMin.HasValue)
                  {
                    float dcLimitLowUser = Math.Min(Math.Max(voltage * 1.41f - 70f, dcLimitLowMin.Value), dcLimitLowMax.Value);
                    dcLimitLowUserToolParameter.SetAs<float>(dcLimitLowUser);
                  }
                }
              }
              // Each child overwrites IdentCode with its name. Apart from that, children without a
              // product are skipped.
              if (component.Children != null)
              {
                foreach (EngineeringComponent child in component.Children)
                {
                  driveComponent.IdentCode = child.Name;
                  if (child.Product.HasValue)
                  {
                    foreach (EngineeringAttribute attribute in child.Attributes)
                    {
                      // Values other than the five listed leave ComponentType as it was.
                      if (attribute.Name == "ComponentType")
                      {
                          switch (attribute.Value)
                          {
                          case "Drive":
                              driveComponent.ComponentType = ComponentType.Axis;
                              break;
                          case "Controller":
                              driveComponent.ComponentType = ComponentType.Controller;
                              break;
                          case "Motor":
                              driveComponent.ComponentType = ComponentType.Motor;
                              break;
                          case "Gear":
                              driveComponent.ComponentType = ComponentType.Gear;
                              break;
                          case "MountingKit":
                              driveComponent.ComponentType = ComponentType.MountingKit;
                              break;
                        }
                      }

                      if (attribute.Name == "MaxMovedMass")
                        driveComponent.ApplicationMass = Convert.ToDouble(attribute.Value, (IFormatProvider) CultureInfo.InvariantCulture);
                      if (attribute.Name == "Stroke")
                        driveComponent.WorkingStroke = Convert.ToDouble(attribute.Value, (IFormatProvider) CultureInfo.InvariantCulture);
                      // Each Length attribute is written to the motor cable length, and the motor
                      // container is applied at once. Wait blocks until that apply finishes,
                      // before the next attribute is read.
                      if (attribute.Name == "Length")
                      {
                        // set the motor cable length
                        this.LogicDriveComponents?.MotorConfigurationContainer?.MotorCableLength?.SetAs(
                            Convert.ToDouble(attribute.Value, CultureInfo.InvariantCulture)
                        );
                        this.LogicDriveComponents?.ApplyMotorConfigurationContainerAsync(
                            this.LogicDriveComponents?.MotorConfigurationContainer,
                            null,
                            true,
                            true
                        ).Wait();
                      }
                    }
                    // PartNumber and DbNr come from the product's attributes, not the component's;
                    // DbNr is parsed with the current culture.
                    foreach (EngineeringAttribute attribute in child.Product.Value.Attributes)
                    {
                      if (attribute.Name == "PartNumber")
                        driveComponent.PartNumber = attribute.Value;
                      if (attribute.Name == "DbNr")
                        driveComponent.DbNumber = Convert.ToInt32(attribute.Value);
                    }
                    // The request callback assigns the list. Quantities stays null if the
                    // messenger is null or the callback has not run by the time SendRequest
                    // returns, and then every component lookup for this child is skipped.
                    List<IPhysicalQuantity> quantities = (List<IPhysicalQuantity>) null;
                    this._messenger?.SendRequest<IEnumerable<IPhysicalQuantity>>(MessageTypeDefines.PhysicalQuantitiesRequest, new RequestMessageArgs<IEnumerable<IPhysicalQuantity>>((Action<IEnumerable<IPhysicalQuantity>>) (result => quantities = result.ToList<IPhysicalQuantity>()), LoggingLevel.Verbose, "PhysicalQuantitiesRequest"));
                    if (quantities != null)
                    {
                      // For an axis, the database axis is looked up by ident code and part number;
                      // nothing is applied if it is not found.
                      if (driveComponent.ComponentType == ComponentType.Axis && driveComponent.IdentCode != null)
                      {
                        IAxis axis = this.LogicRequestDelegate?.Invoke().DriveComponentService.FindById<IAxis>(driveComponent.IdentCode, driveComponent.PartNumber);
                        if (axis != null)
                        {
                          // Changes go into a clone of the current axis container, which is
                          // applied as a whole at the end of this branch together with an optional
                          // motor container.
                          IAxisConfigurationContainer container = this.LogicDriveComponents.AxisConfigurationContainer.Clone();
                          container.FillWithDatabaseValues(axis);
                          container.AxisIdentCodeConfigValueContainer.SetAs<string>(driveComponent.IdentCode);
                          this.ApplicationMassToolParameter = this.LogicRequestDelegate?.Invoke().GetToolParameter(this.ApplicationMassToolParameterAddress);
                          this.ApplicationMassToolParameter.SetAs<double>(driveComponent.ApplicationMass);
                          // A null feed constant is taken as 1.0. The converter receives it cast
                          // to uint, which drops any fraction, so 2.5 is passed as 2.
                          double feedConstant = axis.FeedConstant ?? 1.0;
                          container.FeedConstantInternalConfigValueContainer.SetAsWithOffset<double>(feedConstant);
                          container.WorkingStrokeConfigValueContainer.UserUnitConverter = (IUserUnitConverter) new UserUnitConverter(1U, 1U, (uint) feedConstant, 1000U);
                          // Both unit definitions are taken from the quantity with XmlSymbol 'x';
                          // linear axes use its 'm' unit and rotary axes its 'r' unit.
                          PhysicalUnitDefinition linearUnit = quantities.FirstOrDefault<IPhysicalQuantity>((Func<IPhysicalQuantity, bool>) (x => x.XmlSymbol == "x")).UnitDefinitions.FirstOrDefault<PhysicalUnitDefinition>((Func<PhysicalUnitDefinition, bool>) (x => x.XmlSymbol == "m"));
                          PhysicalUnitDefinition rotaryUnit = quantities.FirstOrDefault<IPhysicalQuantity>((Func<IPhysicalQuantity, bool>) (x => x.XmlSymbol == "x")).UnitDefinitions.FirstOrDefault<PhysicalUnitDefinition>((Func<PhysicalUnitDefinition, bool>) (x => x.XmlSymbol == "r"));
                          if (axis.Linear)
                          {
                            container?.UserUnitConfigValueContainer?.SetAs<int>(6);
                            // The database stroke is used unless the axis marks it as custom.
                            // Failing that, the child's Stroke attribute is used if positive, else
                            // zero. The attribute is multiplied by 1000, so 0.25 becomes 250.
                            if (axis.WorkingStroke.HasValue && !axis.HasCustomWorkingStroke)
                              container.WorkingStrokeMMConfigValueContainer.SetAsWithOffset<double>((double) axis.WorkingStroke.Value);
                            else if (driveComponent.WorkingStroke > 0.0)
                            {
                              double workingStrokeMM = driveComponent.WorkingStroke * 1000.0;
                              container.WorkingStrokeMMConfigValueContainer.SetAsWithOffset<double>(workingStrokeMM);
                            }
                            else
                              container.WorkingStrokeMMConfigValueContainer.SetAsWithOffset<int>(0);
                            container.WorkingStrokeConfigValueContainer.SetSelectedPhysicalUnitDefinitionWithCalculation(linearUnit);
                            // The main stroke value is copied from the MM container, read as a
                            // long, in the linear unit.
                            container.WorkingStrokeConfigValueContainer.SetAs<long>(container.WorkingStrokeMMConfigValueContainer.GetAs<long>(), linearUnit);
                          }
                          else
                          {
                            container?.UserUnitConfigValueContainer?.SetAs<int>(3);
                            // Rotary strokes follow the same order, but the Stroke attribute is
                            // written unscaled and the fallback is 1 instead of 0.
                            if (axis.WorkingStroke.HasValue && !axis.HasCustomWorkingStroke)
                              container.WorkingStrokeUConfigValueContainer.SetAsWithOffset<double>((double) axis.WorkingStroke.Value);
                            else if (driveComponent.WorkingStroke > 0.0)
                              container.WorkingStrokeUConfigValueContainer.SetAsWithOffset<double>((double) driveComponent.WorkingStroke);
                            else
                              container.WorkingStrokeUConfigValueContainer.SetAsWithOffset<int>(1);
                            container.WorkingStrokeConfigValueContainer.SetSelectedPhysicalUnitDefinitionWithCalculation(rotaryUnit);
                            container.WorkingStrokeConfigValueContainer.SetAs<long>(container.WorkingStrokeUConfigValueContainer.GetAs<long>(), rotaryUnit);
                          }
                          IMotorConfigurationContainer motorContainer = null;
                          // Axes with an internal motor also get a motor container, filled from
                          // the database motor with the axis's internal motor id. Otherwise null
                          // is passed and only the axis container is applied.
                          if (container.Axis?.InternalMotorPresent ?? false)
                          {
                            motorContainer = this.LogicDriveComponents.MotorConfigurationContainer.Clone();
                            IMotor motor = this.LogicRequestDelegate?.Invoke().DriveComponentService.FindById<IMotor>(container.Axis.InternalMotorIdentificationId.ToString(), (string) null);
                            motorContainer.FillWithDatabaseValues(motor);
                          }
                          this.LogicDriveComponents.ApplyAxisConfigurationContainerAsync(container, motorContainer).Wait();
                        }
                      }
                      // A motor is applied only when the current axis reports no internal motor; a
                      // null answer skips it as well.
                      if (driveComponent.ComponentType == ComponentType.Motor)
                      {
                        bool? internalMotorPresent = this.LogicDriveComponents?.AxisConfigurationContainer?.Axis?.InternalMotorPresent;
                        if (internalMotorPresent == false)
                        {
                          IMotorConfigurationContainer container = this.LogicDriveComponents.MotorConfigurationContainer.Clone();
                          IMotor motor = this.LogicRequestDelegate?.Invoke().DriveComponentService.FindById<IMotor>(driveComponent.IdentCode, driveComponent.PartNumber);
                          container.FillWithDatabaseValues(motor);
                          this.LogicDriveComponents.ApplyMotorConfigurationContainerAsync(container).Wait();
                        }
                      }

                      // For a mounting kit, a found database kit is used. If none is found and the
                      // container is not yet configured, a kit with a fixed default id is used
                      // instead. The container is applied in every case.
                      if (driveComponent.ComponentType == ComponentType.MountingKit)
                      {
                          IMountingKitConfigurationContainer container = this.LogicDriveComponents.MountingKitConfigurationContainer.Clone();
                          IMountingKit mountingKit = this.LogicRequestDelegate?.Invoke().DriveComponentService.FindById<IMountingKit>(driveComponent.IdentCode, driveComponent.PartNumber);
                          if (mountingKit != null)
                          {
                              container.FillWithDatabaseValues(mountingKit);
                          }
                          else if (!((IElectricDriveConfigurationContainer) container).IsConfigured)
                          {
                              IMountingKit defaultMountingKitF3 = this.LogicRequestDelegate?.Invoke().DriveComponentService.FindById<IMountingKit>(6.ToString(), null);
                              container.FillWithDatabaseValues(defaultMountingKitF3);
                          }

                          this.LogicDriveComponents.ApplyMountingKitConfigurationContainerAsync(container).Wait();
                      }

                      // The current axis decides the target for a gear: with an internal gear the
                      // Gear3 container is used, otherwise (including a null answer) the Gear2
                      // container. Nothing is applied when the gear is not found.
                      if (driveComponent.ComponentType == ComponentType.Gear)
                      {
                        bool? internalGearPresent = this.LogicDriveComponents.AxisConfigurationContainer.Clone()?.Axis?.InternalGearPresent;
                        if (internalGearPresent.GetValueOrDefault())
                        {
                          IGearConfigurationContainer container = this.LogicDriveComponents.Gear3ConfigurationContainer.Clone();
                          IGear gear = this.LogicRequestDelegate?.Invoke().DriveComponentService.FindById<IGear>(driveComponent.IdentCode, driveComponent.PartNumber);
                          if (gear != null)
                          {
                            container.FillWithDatabaseValues(gear);
                            this.LogicDriveComponents.ApplyGear3ConfigurationContainerAsync(container).Wait();
                          }
                        }
                        else
                        {
                          IGearConfigurationContainer container = this.LogicDriveComponents.Gear2ConfigurationContainer.Clone();
                          IGear gear = this.LogicRequestDelegate?.Invoke().DriveComponentService.FindById<IGear>(driveComponent.IdentCode, driveComponent.PartNumber);
                          if (gear != null)
                          {
                            container.FillWithDatabaseValues(gear);
                            this.LogicDriveComponents.ApplyGear2ConfigurationContainerAsync(container).Wait();
                          }
                        }
                      }
                    }
                  }
                }
              }
              long ticks3 = DateTime.Now.Ticks;
              TimeMeasureInformation timeMeasureInformation1 = new TimeMeasureInformation(otherComponentsStart, ticks3, "ReplaceComponentsAsync (Other components)");
              this.Messenger?.Send<DataMessageArgs<TimeMeasureInformation>>(MessageTypeDefines.DataLoadingTime, new DataMessageArgs<TimeMeasureInformation>(timeMeasureInformation1, LoggingLevel.Info, timeMeasureInformation1.DisplayText), nameof (ReplaceComponentsAsync));
            }
            this.SendEngineeringDataChanged();
          }
          }
          finally
          {
          this.LogicRequestDelegate?.Invoke().FormulasManager?.EnableFormulas(disableStateToken);
          this.IsInUpdate = false;
          }
          }
          // Sent after the lock is released, and only when no exception was thrown.
          long ticks4 = DateTime.Now.Ticks;
          TimeMeasureInformation timeMeasureInformation2 = new TimeMeasureInformation(start, ticks4, nameof (ReplaceComponentsAsync));
          this.Messenger?.Send<DataMessageArgs<TimeMeasureInformation>>(MessageTypeDefines.DataLoadingTime, new DataMessageArgs<TimeMeasureInformation>(timeMeasureInformation2, LoggingLevel.Info, timeMeasureInformation2.DisplayText), nameof (ReplaceComponentsAsync));
        }
        catch (Exception ex)
        {
          this.Messenger?.Logger?.Error(ExceptionPlotHelper.GetExceptionPlot(ex));
          throw;
        }
      }));
    }

    /// <summary>
    /// Set by ReplaceComponentsAsync from the supply voltage address, then written with the Voltage
    /// attribute of the second component.
    /// </summary>
    public IToolValue SupplyVoltage { get; set; }

    /// <summary>
    /// Raises EngineeringDataChanged synchronously on the current thread with an Update action for
    /// _componentId. A handler's exception is logged and rethrown to the caller.
    /// </summary>
    private void SendEngineeringDataChanged()
    {
      try
      {
        long ticks1 = DateTime.Now.Ticks;
        this.EngineeringDataChanged?.Invoke((object) this, new EngineeringDataChangedEventArgs()
        {
          ComponentId = this._componentId,
          Action = EngineeringDataChangedAction.Update
        });
        long ticks2 = DateTime.Now.Ticks;
        TimeMeasureInformation timeMeasureInformation = new TimeMeasureInformation(ticks1, ticks2, "EngineeringDataChanged (Invoke)");
        this.Messenger?.Send<DataMessageArgs<TimeMeasureInformation>>(MessageTypeDefines.DataLoadingTime, new DataMessageArgs<TimeMeasureInformation>(timeMeasureInformation, LoggingLevel.Info, timeMeasureInformation.DisplayText), nameof (SendEngineeringDataChanged));
      }
      catch (Exception ex)
      {
        this.Messenger?.Logger?.Error(ExceptionPlotHelper.GetExceptionPlot(ex));
        throw;
      }
    }

    public IToolParameter ActiveUserUnitToolParameter { get; set; }

    public IToolParameter ApplicationMassToolParameter { get; set; }

    public Task DeleteComponentsAsync(Guid[] componentIds) => (Task) null;

    public Task<IEngineeringComponentSubscription> SubscribeComponentAsync(
      Guid componentId)
    {
      return (Task<IEngineeringComponentSubscription>) null;
    }

    public Task<IEngineeringAttributeSubscription> SubscribeAttributeAsync(
      Guid attributeId)
    {
      return (Task<IEngineeringAttributeSubscription>) null;
    }

    public Task UnsubscribeAsync(Guid subscriptionId) => (Task) null;

    /// <summary>
    /// Supplies the logic object; each use in this class calls it again instead of keeping the
    /// result.
    /// </summary>
    public LogicRequestDelegate LogicRequestDelegate { get; set; }

    /// <summary>
    /// Binds the parameters first, then listens for configuration changes of the drive components;
    /// without drive components no listener is added. Each call adds the handler again, and Dispose
    /// removes one subscription.
    /// </summary>
    public void Initialise()
    {
      this.GetParameters();
      IDriveComponents driveComponents = this.LogicRequestDelegate?.Invoke()?.DriveComponents;
      if (driveComponents == null)
        return;
      driveComponents.ConfigurationContainerChanged += new EventHandler(this.DriveComponentsConfigurationContainerChanged);
    }

    /// <summary>
    /// Ignored during Update and Replace, which send their own event when done.
    /// </summary>
    private void DriveComponentsConfigurationContainerChanged(object sender, EventArgs e)
    {
      if (this.IsInUpdate)
        return;
      this.SendEngineeringDataChanged();
    }

    /// <summary>
    /// The setter moves the DataModelLoaded registration from the old messenger to the new one, so
    /// a reloaded data model rebinds the parameters. GetParameters does nothing while this is null.
    /// </summary>
    public IMessenger Messenger
    {
      get => this._messenger;
      set
      {
        this._messenger?.Deregister<MessageArgs>(MessageTypeDefines.DataModelLoaded, new Action<MessageArgs>(this.DataModelLoadedMethod));
        this._messenger = value;
        this._messenger?.Register<MessageArgs>(MessageTypeDefines.DataModelLoaded, new Action<MessageArgs>(this.DataModelLoadedMethod));
      }
    }

    /// <summary>
    /// True while UpdateComponentsAsync or ReplaceComponentsAsync writes values; the change
    /// handlers check it so that writing does not raise one event per value.
    /// </summary>
    public bool IsInUpdate { get; set; }

    public IHostServicesProvider HostServicesProvider { get; set; }

    public ITranslationContainer TranslationContainer { get; set; }

    /// <summary>
    /// Rebinds the parameters whenever the messenger reports a loaded data model.
    /// </summary>
    private void DataModelLoadedMethod(MessageArgs messageArgs)
    {
      this.GetParameters();
    }

    /// <summary>
    /// Does nothing until both the logic and the messenger are available. Each property assignment
    /// below also moves the change subscriptions to the new parameter.
    /// </summary>
    protected virtual void GetParameters()
    {
      if ((this.LogicRequestDelegate?.Invoke() == null ? 1 : (this.Messenger == null ? 1 : 0)) != 0)
        return;
      this.DeviceName = this.LogicRequestDelegate.Invoke().GetToolParameter(this.DeviceNameParameterAddress);
      this.DeviceIdentCodeParameter = this.LogicRequestDelegate.Invoke().GetToolParameter(this.DeviceIdentCodeParameterAddress);
      this.CatalogPath = this.LogicRequestDelegate.Invoke().GetToolValue(this.CatalogPathInternalParameterAddress);
      this.DeviceConfigured = this.LogicRequestDelegate.Invoke().GetToolParameter(this.DeviceConfiguredParameterAddress);
    }

    /// <summary>
    /// Changing the bound parameter moves the PropertyChanged handler from the old parameter to the
    /// new one, so only the current parameter raises EngineeringDataChanged.
    /// </summary>
    public IToolParameter DeviceName
    {
      get => this._deviceName;
      set
      {
        if (this._deviceName != null)
          ((INotifyPropertyChanged) this._deviceName).PropertyChanged -= new PropertyChangedEventHandler(this.OnDeviceNamePropertyChanged);
        this._deviceName = value;
        if (this._deviceName == null)
          return;
        ((INotifyPropertyChanged) this._deviceName).PropertyChanged += new PropertyChangedEventHandler(this.OnDeviceNamePropertyChanged);
      }
    }

    public IToolParameter DeviceConfigured
    {
      get => this._deviceConfigured;
      set
      {
        if (this._deviceConfigured != null)
          ((INotifyPropertyChanged) this._deviceConfigured).PropertyChanged -= new PropertyChangedEventHandler(this.OnDeviceConfiguredPropertyChanged);
        this._deviceConfigured = value;
        if (this._deviceConfigured == null)
          return;
        ((INotifyPropertyChanged) this._deviceConfigured).PropertyChanged += new PropertyChangedEventHandler(this.OnDeviceConfiguredPropertyChanged);
      }
    }

    /// <summary>
    /// Unlike the other bound parameters, this one gets no change handler, so changes to the ident
    /// code raise no event by themselves.
    /// </summary>
    public IToolParameter DeviceIdentCodeParameter
    {
      get => this._deviceIdentCodeParameter;
      set => this._deviceIdentCodeParameter = value;
    }

    public IToolValue CatalogPath
    {
      get => this._catalogPath;
      set
      {
        if (this._catalogPath != null)
          ((INotifyPropertyChanged) this._catalogPath).PropertyChanged -= new PropertyChangedEventHandler(this.OnCatalogPathPropertyChanged);
        this._catalogPath = value;
        if (this._catalogPath == null)
          return;
        ((INotifyPropertyChanged) this._catalogPath).PropertyChanged += new PropertyChangedEventHandler(this.OnCatalogPathPropertyChanged);
      }
    }

    /// <summary>
    /// Reacts only to a full refresh (empty property name) or an ObjectValue change, and not while
    /// IsInUpdate is set; other property names are ignored.
    /// </summary>
    private void OnCatalogPathPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      if (!(e.PropertyName == string.Empty) && !(e.PropertyName == "ObjectValue") || this.IsInUpdate)
        return;
      this.SendEngineeringDataChanged();
    }

    /// <summary>
    /// Same filter as OnCatalogPathPropertyChanged, applied to the device name parameter.
    /// </summary>
    private void OnDeviceNamePropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      if (!(e.PropertyName == string.Empty) && !(e.PropertyName == "ObjectValue") || this.IsInUpdate)
        return;
      this.SendEngineeringDataChanged();
    }

    /// <summary>
    /// Same filter again, applied to the configured-state parameter.
    /// </summary>
    private void OnDeviceConfiguredPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      if (!(e.PropertyName == string.Empty) && !(e.PropertyName == "ObjectValue") || this.IsInUpdate)
        return;
      this.SendEngineeringDataChanged();
    }
  }
}
