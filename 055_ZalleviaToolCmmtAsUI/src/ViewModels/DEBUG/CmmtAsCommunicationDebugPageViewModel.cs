/*
 * Supplies the communication debug page with two fixed device-description addresses: one for the
 * velocity actual value filter and one for IsValidParameterAddress.
 */
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
 namespace Zallevia.Tool.CmmtAs.UI.ViewModels.DEBUG {
 public class CmmtAsCommunicationDebugPageViewModel : CommunicationDebugPageViewModel {
 public override ParameterAddress VelocityActualValueFilterParameterAddress {
 get {
 return ParameterAddresses.P0_11618_0_0;
 }
 }
 public override ParameterAddress IsValidParameterAddress {
 get {
 return ParameterAddresses.P1_1207_0_0;
 }
 }
 }
 }
