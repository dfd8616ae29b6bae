/*
 * Subclasses DebugPageViewModel with stub overrides only. The three factory methods return null
 * instead of creating CSV handlers or data objects. The two navigation keys have no setter or
 * initializer, so they read as null. Every wrapper property becomes a plain settable auto-property
 * that starts as null. No other member of the base class is replaced.
 */
using Zallevia.Tool.Drives.LogicBase.FileHandlers.CopyPaste;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;

namespace Zallevia.Tool.Drives.UIBase.Views.DEBUG
{
    public class DesignerDebugPageViewModel : DebugPageViewModel
    {
        #region Overrides

        /// <summary>
        /// Returns null rather than a handler, so a caller in the base class gets no copy-paste
        /// handler from this type.
        /// </summary>
        protected override ControllerCopyPasteCsvHandler CreateControllerCopyPasteCsvHander()
            => null;

        /// <summary>
        /// The fileName argument is ignored, and null is returned for every name.
        /// </summary>
        protected override Drives.LogicBase.FileHandlers.CopyPaste.CsvCopyPasteToolData CreateCsvCopyPasteToolData(string fileName)
            => null;

        protected override Drives.LogicBase.FileHandlers.SaveLoad.CsvDeviceParametersData CreateCsvDeviceParametersData()
            => null;

        /// <summary>
        /// Both keys have no setter or initializer, so they stay null for the object's whole
        /// lifetime.
        /// </summary>
        protected override string ParametrationNavigationKey { get; }
        protected override string ListNavigationKey { get; }

        /// <summary>
        /// From here down, each wrapper override only stores what is assigned to it and starts as
        /// null.
        /// </summary>
        public override WritableToolParameterWrapper ActualUnit { get; set; }
        public override WritableToolParameterWrapper X1A { get; set; }
        public override WritableToolParameterWrapper X1C { get; set; }
        public override WritableToolValueWrapper ActiveRole { get; set; }
        public override WritableToolParameterWrapper ActiveCamCharacteristics0 { get; set; }
        public override WritableToolParameterWrapper ActiveCamCharacteristics1 { get; set; }
        public override WritableToolParameterWrapper ActiveCamCharacteristics2 { get; set; }
        public override WritableToolParameterWrapper ActiveCamCharacteristics3 { get; set; }
        public override WritableToolParameterWrapper ActiveCamSwitchingFunction0 { get; set; }
        public override WritableToolParameterWrapper ActiveCamSwitchingFunction1 { get; set; }
        public override WritableToolParameterWrapper ActiveCamSwitchingFunction2 { get; set; }
        public override WritableToolParameterWrapper ActiveCamSwitchingFunction3 { get; set; }
        public override WritableToolParameterWrapper ActiveLowerCamLimit0 { get; set; }
        public override WritableToolParameterWrapper ActiveLowerCamLimit1 { get; set; }
        public override WritableToolParameterWrapper ActiveLowerCamLimit2 { get; set; }
        public override WritableToolParameterWrapper ActiveLowerCamLimit3 { get; set; }
        public override WritableToolParameterWrapper ActiveUpperCamLimit0 { get; set; }
        public override WritableToolParameterWrapper ActiveUpperCamLimit1 { get; set; }
        public override WritableToolParameterWrapper ActiveUpperCamLimit2 { get; set; }
        public override WritableToolParameterWrapper ActiveUpperCamLimit3 { get; set; }
        public override WritableToolParameterWrapper ActiveCamSwitchingTime0 { get; set; }
        public override WritableToolParameterWrapper ActiveCamSwitchingTime1 { get; set; }
        public override WritableToolParameterWrapper ActiveCamSwitchingTime2 { get; set; }
        public override WritableToolParameterWrapper ActiveCamSwitchingTime3 { get; set; }
        public override WritableToolParameterWrapper ActiveCamControllerMode { get; set; }
        /// <summary>
        /// DeviceIpAddressWrapper is typed ToolParameterWrapper rather than the writable wrapper
        /// used above, because an override must keep its base declaration's type.
        /// </summary>
        public override ToolParameterWrapper DeviceIpAddressWrapper { get; set; }

        #endregion Overrides
    }
}
