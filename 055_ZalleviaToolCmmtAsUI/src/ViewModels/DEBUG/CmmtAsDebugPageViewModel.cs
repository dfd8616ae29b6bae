/*
 * Binds this device's parameters to the debug page and supplies the device-specific CSV copy-paste
 * and device-parameter handlers. Each overriding property stores its wrapper in its own field and
 * raises change notification by a string literal, which must stay equal to the property name. The
 * RepresentsParameter attributes carry the addresses, and the cam properties come in groups of
 * four whose last address segment runs from 0 to 3. The factory methods take their data from
 * LogicRequestDelegate, either at once or through lambdas that invoke it again each time they run.
 */
using Zallevia.Tool.CmmtAs.Logic.CopyPaste;
using Zallevia.Tool.CmmtAs.Logic.SaveLoad;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.CopyPaste;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.SaveLoad;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;
 namespace Zallevia.Tool.CmmtAs.UI.ViewModels.DEBUG {
 public class CmmtAsDebugPageViewModel : DebugPageViewModel {
 /// <summary>
 /// Each field holds the wrapper last assigned through its property; all fields are writable
 /// parameter wrappers except _activeRole and _deviceIpAddressWrapper.
 /// </summary>
 private WritableToolParameterWrapper _actualUnit;
 private WritableToolParameterWrapper _x1A;
 private WritableToolParameterWrapper _x1C;
 private WritableToolValueWrapper _activeRole;
 private WritableToolParameterWrapper _activeCamCharacteristics0;
 private WritableToolParameterWrapper _activeCamCharacteristics1;
 private WritableToolParameterWrapper _activeCamCharacteristics2;
 private WritableToolParameterWrapper _activeCamCharacteristics3;
 private WritableToolParameterWrapper _activeCamSwitchingFunction0;
 private WritableToolParameterWrapper _activeCamSwitchingFunction1;
 private WritableToolParameterWrapper _activeCamSwitchingFunction2;
 private WritableToolParameterWrapper _activeCamSwitchingFunction3;
 private WritableToolParameterWrapper _activeLowerCamLimit0;
 private WritableToolParameterWrapper _activeLowerCamLimit1;
 private WritableToolParameterWrapper _activeLowerCamLimit2;
 private WritableToolParameterWrapper _activeLowerCamLimit3;
 private WritableToolParameterWrapper _activeUpperCamLimit0;
 private WritableToolParameterWrapper _activeUpperCamLimit1;
 private WritableToolParameterWrapper _activeUpperCamLimit2;
 private WritableToolParameterWrapper _activeUpperCamLimit3;
 private WritableToolParameterWrapper _activeCamSwitchingTime0;
 private WritableToolParameterWrapper _activeCamSwitchingTime1;
 private WritableToolParameterWrapper _activeCamSwitchingTime2;
 private WritableToolParameterWrapper _activeCamSwitchingTime3;
 private WritableToolParameterWrapper _activeCamControllerMode;
 private ToolParameterWrapper _deviceIpAddressWrapper;
 /// <summary>
 /// The data list is passed as a lambda, so GetDataList(false) is fetched again each time the
 /// handler calls it, while the read-only address set is read once, here. The null-conditional
 /// chain passes null instead of throwing when the delegate or its result is null.
 /// </summary>
 protected override ControllerCopyPasteCsvHandler CreateControllerCopyPasteCsvHander() {
 return new CmmtAsControllerCopyPasteCsvHandler(() => LogicRequestDelegate?.Invoke()?.GetDataList(false), LogicRequestDelegate?.Invoke()?.ReadOnlyParameterAddressesNeededInProjectDataModel);
 }

 /// <summary>
 /// DataTreeState is read through a plain Invoke, so LogicRequestDelegate must be set and must
 /// return a non-null object when this runs. Only the read-only address argument is null-guarded,
 /// and both lists are deferred through lambdas.
 /// </summary>
 protected override CsvCopyPasteToolData CreateCsvCopyPasteToolData(string fileName) {
 return new CmmtAsCsvCopyPasteToolData(fileName, LogicRequestDelegate.Invoke().DataTreeState, LogicRequestDelegate?.Invoke()?.ReadOnlyParameterAddressesNeededInProjectDataModel, () => LogicRequestDelegate.Invoke().GetDataList(false), () => LogicRequestDelegate.Invoke().GetToolValueList());
 }

 /// <summary>
 /// Hands over the object the delegate returns at creation time, so the delegate must be set and
 /// non-null at that point.
 /// </summary>
 protected override CsvDeviceParametersData CreateCsvDeviceParametersData() {
 return new CmmtAsCsvDeviceParametersData(LogicRequestDelegate.Invoke(), Messenger);
 }

 /// <summary>
 /// This is the same key the record set page uses for its record table link.
 /// </summary>
 protected override string ParametrationNavigationKey {
 get {
 return "PARAMETERISATION";
 }
 }
 protected override string ListNavigationKey {
 get {
 return "List";
 }
 }
 /// <summary>
 /// Every property from here on follows one pattern: the attribute gives the address with
 /// EssentialType.A, and the setter stores the wrapper before notifying with a literal name that
 /// must be renamed along with the property.
 /// </summary>
 [RepresentsParameter("P1.1150.0.0",EssentialType.A)]
 public override WritableToolParameterWrapper ActualUnit
 {
 get {
 return _actualUnit;
 }
 set {
 _actualUnit = value;
 OnPropertyChanged("ActualUnit");
 }
 }

 [RepresentsParameter("P0.10151.0.0",EssentialType.A)]
 public override WritableToolParameterWrapper X1A
 {
 get {
 return _x1A;
 }
 set {
 _x1A = value;
 OnPropertyChanged("X1A");
 }
 }

 [RepresentsParameter("P0.10152.0.0",EssentialType.A)]
 public override WritableToolParameterWrapper X1C
 {
 get {
 return _x1C;
 }
 set {
 _x1C = value;
 OnPropertyChanged("X1C");
 }
 }

 /// <summary>
 /// Unlike the others, this attribute names I18 instead of a P-style address, and the property
 /// holds a tool value wrapper instead of a parameter wrapper.
 /// </summary>
 [RepresentsParameter("I18",EssentialType.A)]
 public override WritableToolValueWrapper ActiveRole
 {
 get {
 return _activeRole;
 }
 set {
 _activeRole = value;
 OnPropertyChanged("ActiveRole");
 }
 }

 /// <summary>
 /// The four ActiveCamCharacteristics properties share P1.112722.0 and differ only in the final
 /// segment, which equals the trailing digit of the property name; for example,
 /// ActiveCamCharacteristics2 maps to P1.112722.0.2.
 /// </summary>
 [RepresentsParameter("P1.112722.0.0",EssentialType.A)]
 public override WritableToolParameterWrapper ActiveCamCharacteristics0
 {
 get {
 return _activeCamCharacteristics0;
 }
 set {
 _activeCamCharacteristics0 = value;
 OnPropertyChanged("ActiveCamCharacteristics0");
 }
 }

 [RepresentsParameter("P1.112722.0.1",EssentialType.A)]
 public override WritableToolParameterWrapper ActiveCamCharacteristics1
 {
 get {
 return _activeCamCharacteristics1;
 }
 set {
 _activeCamCharacteristics1 = value;
 OnPropertyChanged("ActiveCamCharacteristics1");
 }
 }

 [RepresentsParameter("P1.112722.0.2",EssentialType.A)]
 public override WritableToolParameterWrapper ActiveCamCharacteristics2
 {
 get {
 return _activeCamCharacteristics2;
 }
 set {
 _activeCamCharacteristics2 = value;
 OnPropertyChanged("ActiveCamCharacteristics2");
 }
 }

 [RepresentsParameter("P1.112722.0.3",EssentialType.A)]
 public override WritableToolParameterWrapper ActiveCamCharacteristics3
 {
 get {
 return _activeCamCharacteristics3;
 }
 set {
 _activeCamCharacteristics3 = value;
 OnPropertyChanged("ActiveCamCharacteristics3");
 }
 }

 /// <summary>
 /// The switching-function group uses base P1.112721.0 and follows the same index scheme from 0 to
 /// 3.
 /// </summary>
 [RepresentsParameter("P1.112721.0.0",EssentialType.A)]
 public override WritableToolParameterWrapper ActiveCamSwitchingFunction0
 {
 get {
 return _activeCamSwitchingFunction0;
 }
 set {
 _activeCamSwitchingFunction0 = value;
 OnPropertyChanged("ActiveCamSwitchingFunction0");
 }
 }

 [RepresentsParameter("P1.112721.0.1",EssentialType.A)]
 public override WritableToolParameterWrapper ActiveCamSwitchingFunction1
 {
 get {
 return _activeCamSwitchingFunction1;
 }
 set {
 _activeCamSwitchingFunction1 = value;
 OnPropertyChanged("ActiveCamSwitchingFunction1");
 }
 }

 [RepresentsParameter("P1.112721.0.2",EssentialType.A)]
 public override WritableToolParameterWrapper ActiveCamSwitchingFunction2
 {
 get {
 return _activeCamSwitchingFunction2;
 }
 set {
 _activeCamSwitchingFunction2 = value;
 OnPropertyChanged("ActiveCamSwitchingFunction2");
 }
 }

 [RepresentsParameter("P1.112721.0.3",EssentialType.A)]
 public override WritableToolParameterWrapper ActiveCamSwitchingFunction3
 {
 get {
 return _activeCamSwitchingFunction3;
 }
 set {
 _activeCamSwitchingFunction3 = value;
 OnPropertyChanged("ActiveCamSwitchingFunction3");
 }
 }

 /// <summary>
 /// The lower limit group uses P1.112723.0 and the upper limit group uses P1.112724.0, each indexed
 /// from 0 to 3.
 /// </summary>
 [RepresentsParameter("P1.112723.0.0",EssentialType.A)]
 public override WritableToolParameterWrapper ActiveLowerCamLimit0
 {
 get {
 return _activeLowerCamLimit0;
 }
 set {
 _activeLowerCamLimit0 = value;
 OnPropertyChanged("ActiveLowerCamLimit0");
 }
 }

 [RepresentsParameter("P1.112723.0.1",EssentialType.A)]
 public override WritableToolParameterWrapper ActiveLowerCamLimit1
 {
 get {
 return _activeLowerCamLimit1;
 }
 set {
 _activeLowerCamLimit1 = value;
 OnPropertyChanged("ActiveLowerCamLimit1");
 }
 }

 [RepresentsParameter("P1.112723.0.2",EssentialType.A)]
 public override WritableToolParameterWrapper ActiveLowerCamLimit2
 {
 get {
 return _activeLowerCamLimit2;
 }
 set {
 _activeLowerCamLimit2 = value;
 OnPropertyChanged("ActiveLowerCamLimit2");
 }
 }

 [RepresentsParameter("P1.112723.0.3",EssentialType.A)]
 public override WritableToolParameterWrapper ActiveLowerCamLimit3
 {
 get {
 return _activeLowerCamLimit3;
 }
 set {
 _activeLowerCamLimit3 = value;
 OnPropertyChanged("ActiveLowerCamLimit3");
 }
 }

 [RepresentsParameter("P1.112724.0.0",EssentialType.A)]
 public override WritableToolParameterWrapper ActiveUpperCamLimit0
 {
 get {
 return _activeUpperCamLimit0;
 }
 set {
 _activeUpperCamLimit0 = value;
 OnPropertyChanged("ActiveUpperCamLimit0");
 }
 }

 [RepresentsParameter("P1.112724.0.1",EssentialType.A)]
 public override WritableToolParameterWrapper ActiveUpperCamLimit1
 {
 get {
 return _activeUpperCamLimit1;
 }
 set {
 _activeUpperCamLimit1 = value;
 OnPropertyChanged("ActiveUpperCamLimit1");
 }
 }

 [RepresentsParameter("P1.112724.0.2",EssentialType.A)]
 public override WritableToolParameterWrapper ActiveUpperCamLimit2
 {
 get {
 return _activeUpperCamLimit2;
 }
 set {
 _activeUpperCamLimit2 = value;
 OnPropertyChanged("ActiveUpperCamLimit2");
 }
 }

 [RepresentsParameter("P1.112724.0.3",EssentialType.A)]
 public override WritableToolParameterWrapper ActiveUpperCamLimit3
 {
 get {
 return _activeUpperCamLimit3;
 }
 set {
 _activeUpperCamLimit3 = value;
 OnPropertyChanged("ActiveUpperCamLimit3");
 }
 }

 /// <summary>
 /// The switching-time group uses P1.112725.0, again indexed from 0 to 3.
 /// </summary>
 [RepresentsParameter("P1.112725.0.0",EssentialType.A)]
 public override WritableToolParameterWrapper ActiveCamSwitchingTime0
 {
 get {
 return _activeCamSwitchingTime0;
 }
 set {
 _activeCamSwitchingTime0 = value;
 OnPropertyChanged("ActiveCamSwitchingTime0");
 }
 }

 [RepresentsParameter("P1.112725.0.1",EssentialType.A)]
 public override WritableToolParameterWrapper ActiveCamSwitchingTime1
 {
 get {
 return _activeCamSwitchingTime1;
 }
 set {
 _activeCamSwitchingTime1 = value;
 OnPropertyChanged("ActiveCamSwitchingTime1");
 }
 }

 [RepresentsParameter("P1.112725.0.2",EssentialType.A)]
 public override WritableToolParameterWrapper ActiveCamSwitchingTime2
 {
 get {
 return _activeCamSwitchingTime2;
 }
 set {
 _activeCamSwitchingTime2 = value;
 OnPropertyChanged("ActiveCamSwitchingTime2");
 }
 }

 [RepresentsParameter("P1.112725.0.3",EssentialType.A)]
 public override WritableToolParameterWrapper ActiveCamSwitchingTime3
 {
 get {
 return _activeCamSwitchingTime3;
 }
 set {
 _activeCamSwitchingTime3 = value;
 OnPropertyChanged("ActiveCamSwitchingTime3");
 }
 }

 /// <summary>
 /// This is a single address, P1.112713.0.0, with no indexed siblings.
 /// </summary>
 [RepresentsParameter("P1.112713.0.0",EssentialType.A)]
 public override WritableToolParameterWrapper ActiveCamControllerMode
 {
 get {
 return _activeCamControllerMode;
 }
 set {
 _activeCamControllerMode = value;
 OnPropertyChanged("ActiveCamControllerMode");
 }
 }

 /// <summary>
 /// Typed as a plain parameter wrapper, not a writable one, unlike the unit, connector and cam
 /// properties.
 /// </summary>
 [RepresentsParameter("P0.12001.0.0",EssentialType.A)]
 public override ToolParameterWrapper DeviceIpAddressWrapper
 {
 get {
 return _deviceIpAddressWrapper;
 }
 set {
 _deviceIpAddressWrapper = value;
 OnPropertyChanged("DeviceIpAddressWrapper");
 }
 }
 }
 }
