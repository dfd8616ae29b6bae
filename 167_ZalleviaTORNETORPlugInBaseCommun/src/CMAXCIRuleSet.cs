using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Communication.Rules;
using Zallevia.TORNETOR.PlugInBase.Communication.Rules.ForceMode;
using Zallevia.TORNETOR.PlugInBase.Communication.Rules.IO;

namespace Zallevia.TORNETOR.PlugInBase.Communication {
  /// <summary>
  /// Specific RuleSet Class for the CMAX communication protocol
  /// </summary>
  public class CMAXCIRuleSet : RuleSet {
    #region Constants
    /// <summary>
    /// Prefix put in front of every failure message written to Result, so callers can tell an error
    /// text from an answer value.
    /// </summary>
    public const string ID_Error = @"Error: ";
    #endregion Constants
    #region PublicMethods
    /// <summary>
    /// Pops a variable from the stack.
    /// </summary>
    /// <returns>Returns the stack value</returns>
    internal static Variant PopStackValue() {
      // Each rule pops its arguments in reverse order of how they were pushed, so the last pushed
      // value comes out first.
      return P_Pop();
    }
    /// <summary>
    /// Writes force settings to device
    /// </summary>
    public static RuleResult ModifyForceMode(RuleSetArgs e) {
      // Every rule entry point is called once per step; RuleExecutor decides from StepId whether
      // it sends or receives.
      return new RuleExecutor().Execute(new ModifyForceMode(), e);
    }
    /// <summary>
    /// Updates force settings
    /// </summary>
    public static RuleResult DisplayForceMode(RuleSetArgs e) {
      return new RuleExecutor().Execute(new DisplayForceMode(), e);
    }
    /// <summary>
    /// Writes output data to device.
    /// </summary>
    public static RuleResult WriteOutputData(RuleSetArgs e) {
      return new RuleExecutor().Execute(new WriteOutputData(), e);
    }
    /// <summary>
    /// Updates the output data information.
    /// </summary>
    public static RuleResult DisplayOutputData(RuleSetArgs e) {
      return new RuleExecutor().Execute(new DisplayOutputData(), e);
    }
    /// <summary>
    /// Updates the input data information.
    /// </summary>
    public static RuleResult DisplayInputData(RuleSetArgs e) {
      return new RuleExecutor().Execute(new DisplayInputData(), e);
    }
    /// <summary>
    /// Send the 'EF' command to the device to start the boot loader.
    /// </summary>
    public static RuleResult StartBootLoader(RuleSetArgs e) {
      return new RuleExecutor().Execute(new StartBootLoader(), e);
    }
    /// <summary>
    /// Send the 'JO(Jump OSEK)' command to the device.
    /// </summary>
    public static RuleResult JumpOSEK(RuleSetArgs e) {
      return new RuleExecutor().Execute(new JumpOSEK(), e);
    }
    /// <summary>
    /// Send the 'AN(Application Name)' command to the device.
    /// </summary>
    public static RuleResult ApplicationName(RuleSetArgs e) {
      return new RuleExecutor().Execute(new ApplicationName(), e);
    }
    /// <summary>
    /// Sets the 'BT2' status command for the configured module.
    /// </summary>
    public static RuleResult InternalStatusCommand(RuleSetArgs e) {
      // CIParameter must already hold a CMAXParameter; any other type or null ends in a failed
      // result instead of a cast exception.
      var cmaxParameter = GetCMAXParameter(e);
      if (cmaxParameter == null) {
        e.Result = @"No module number defined!";
        return GenerateErrorResult(e);
      }
      // Example: module number 3 gives the telegram "BT2=3,S".
      e.DataString = @"BT2=" + cmaxParameter.ModuleNumber + @",S";

      return (RuleResult)RuleState.Success;
    }

    /// <summary>
    /// Sets the 'BT2' cancel command for the configured module.
    /// </summary>
    public static RuleResult InternalCancelCommand(RuleSetArgs e) {
      var cmaxParameter = GetCMAXParameter(e);
      if (cmaxParameter == null) {
        e.Result = @"No module number defined!";
        return GenerateErrorResult(e);
      }
      // Same as the status command but with "C", for example "BT2=3,C".
      e.DataString = @"BT2=" + cmaxParameter.ModuleNumber + @",C";

      return (RuleResult)RuleState.Success;
    }

    /// <summary>
    /// Send the 'SoftwareReset' command to the device.
    /// This rule ignores the answer.
    /// </summary>
    public static RuleResult SoftwareReset(RuleSetArgs e) {
      // The leading 0x01 control character is part of the reset telegram; NoPolling is set because
      // the device answers nothing usable while resetting.
      e.DataString = "\x01" + "SR0";
      ((CIRuleSetArgs)e).NoPolling = true;

      return (RuleResult)RuleState.Success;
    }

    /// <summary>
    /// Sends the 'SoftwareResetWithoutProtectedMode' command to the device.
    /// </summary>
    public static RuleResult SoftwareResetWithoutProtectedMode(RuleSetArgs e) {
      // NoPolling is set, so no answer is polled after this telegram.
      e.DataString = @"PD3";
      ((CIRuleSetArgs)e).NoPolling = true;

      return (RuleResult)RuleState.Success;
    }


    /// <summary>
    /// Send the 'LowBoot' command to the device.
    /// This rule ignores the answer.
    /// </summary>
    public static RuleResult LowBoot(RuleSetArgs e) {
      // NoPolling is set, so no answer is polled after this telegram.
      e.DataString = @"L_BOOT";
      ((CIRuleSetArgs)e).NoPolling = true;

      return (RuleResult)RuleState.Success;
    }

    /// <summary>
    /// Send the 'EnableEcho' command to the device.
    /// This rule ignores the answer.
    /// </summary>
    public static RuleResult EnableEcho(RuleSetArgs e) {
      // Echo switching is sent without polling for an answer.
      e.DataString = @"MC=1";
      ((CIRuleSetArgs)e).NoPolling = true;

      return (RuleResult)RuleState.Success;
    }

    /// <summary>
    /// Send the 'DisableEcho' command to the device.
    /// This rule ignores the answer.
    /// </summary>
    public static RuleResult DisableEcho(RuleSetArgs e) {
      e.DataString = @"MC=0";
      ((CIRuleSetArgs)e).NoPolling = true;

      return (RuleResult)RuleState.Success;
    }

    /// <summary>
    /// Send the 'S(status)' command to the device.
    /// </summary>
    public static RuleResult StatusCommand(RuleSetArgs e) {
      return new RuleExecutor().Execute(new StatusCommand(), e);
    }

    /// <summary>
    /// Send the 'E(send error)' command to the device.
    /// </summary>
    public static RuleResult SendError(RuleSetArgs e) {
      return new RuleExecutor().Execute(new SendError(), e);
    }

    /// <summary>
    /// Send the 'C' command to the device.
    /// </summary>
    public static RuleResult Cancel(RuleSetArgs e) {
      return new RuleExecutor().Execute(new Cancel(), e);
    }

    /// <summary>
    /// Send the 'GO(Go Offline)' command to the device.
    /// This rule ignores the answer.
    /// </summary>
    public static RuleResult GoOffline(RuleSetArgs e) {
      // GoOffline sets NoPolling itself inside the rule, so the answer is ignored.
      return new RuleExecutor().Execute(new GoOffline(), e);
    }

    /// <summary>
    /// Send the 'RF(reset fault)' command to the device.
    /// </summary>
    public static RuleResult ResetFaults(RuleSetArgs e) {
      return new RuleExecutor().Execute(new ResetFaults(), e);
    }

    /// <summary>
    /// Send the 'RD(reset device)' command to the device.
    /// </summary>
    public static RuleResult ResetDeviceData(RuleSetArgs e) {
      return new RuleExecutor().Execute(new ResetDeviceData(), e);
    }

    /// <summary>
    /// File Transfer Protocol sub rule
    /// </summary>
    public static RuleResult FileUpload(RuleSetArgs e) {
      return new RuleExecutor().Execute(new Rules.FileTransfer.FileUpload(), e);
    }

    /// <summary>
    /// File Transfer Protocol sub rule
    /// </summary>
    public static RuleResult BlockUpload(RuleSetArgs e) {
      return new RuleExecutor().Execute(new Rules.FileTransfer.BlockUpload(), e);
    }

    /// <summary>
    /// File Transfer Protocol sub rule
    /// </summary>
    public static RuleResult FileDownload(RuleSetArgs e) {
      return new RuleExecutor().Execute(new Rules.FileTransfer.FileDownload(), e);
    }

    /// <summary>
    /// File Transfer Protocol sub rule
    /// </summary>
    public static RuleResult BlockDownload(RuleSetArgs e) {
      return new RuleExecutor().Execute(new Rules.FileTransfer.BlockDownload(), e);
    }

    /// <summary>
    /// File Transfer Protocol sub rule
    /// </summary>
    public static RuleResult ReadReplacementTableStatus(RuleSetArgs e) {
      return new RuleExecutor().Execute(new Rules.FileTransfer.ReadReplacementTableStatus(), e);
    }

    /// <summary>
    /// Runs the TestCBUSControlChar file transfer rule through the two-step executor.
    /// </summary>
    public static RuleResult TestCBUSControlChar(RuleSetArgs e) {
      return new RuleExecutor().Execute(new Rules.FileTransfer.TestCBUSControlChar(), e);
    }

    public static RuleResult FileTransferStatus(RuleSetArgs e) {
      return new RuleExecutor().Execute(new Rules.FileTransfer.FileTransferStatus(), e);
    }

    /// <summary>
    /// Read PNU sub rule
    /// </summary>
    public static RuleResult ReadPNU(RuleSetArgs e) {
      return new RuleExecutor().Execute(new Rules.PNU.ReadPNU(), e);
    }

    /// <summary>
    /// Read PNU sub rule
    /// </summary>
    public static RuleResult GenericReadPNU(RuleSetArgs e) {
      return new RuleExecutor().Execute(new Rules.PNU.GenericReadPNU(), e);
    }

    /// <summary>
    /// Write PNU sub rule
    /// </summary>
    public static RuleResult WritePNU(RuleSetArgs e) {
      return new RuleExecutor().Execute(new Rules.PNU.WritePNU(), e);
    }

    /// <summary>
    /// WriteSuperPNU sub rule
    /// </summary>
    public static RuleResult SuperWritePNU(RuleSetArgs e) {
      return new RuleExecutor().Execute(new Rules.PNU.SuperWritePNU(), e);
    }

    /// <summary>
    /// GenericWritePNU sub rule
    /// </summary>
    public static RuleResult GenericWritePNU(RuleSetArgs e) {
      return new RuleExecutor().Execute(new Rules.PNU.GenericWritePNU(), e);
    }

    /// <summary>
    /// Trace entry points share the two-step executor; their stack arguments are the segment number
    /// and the number of indexes.
    /// </summary>
    public static RuleResult StopTrace(RuleSetArgs e) {
      return new RuleExecutor().Execute(new Rules.Trace.StopTrace(), e);
    }

    public static RuleResult StartTrace(RuleSetArgs e) {
      return new RuleExecutor().Execute(new Rules.Trace.StartTrace(), e);
    }

    public static RuleResult AbortTrace(RuleSetArgs e) {
      return new RuleExecutor().Execute(new Rules.Trace.AbortTrace(), e);
    }

    public static RuleResult ConfigureTrace(RuleSetArgs e) {
      return new RuleExecutor().Execute(new Rules.Trace.ConfigureTrace(), e);
    }
    public static RuleResult ReadTraceStatus(RuleSetArgs e) {
      return new RuleExecutor().Execute(new Rules.Trace.ReadTraceStatus(), e);
    }

    /// <summary>
    /// Test mode rules send "TT1" or "TT0" and ignore the busy state of the device.
    /// </summary>
    public static RuleResult StartTestMode(RuleSetArgs e) {
      return new RuleExecutor().Execute(new Rules.TestMode.StartTestMode(), e);
    }
    public static RuleResult StopTestMode(RuleSetArgs e) {
      return new RuleExecutor().Execute(new Rules.TestMode.StopTestMode(), e);
    }

    /// <summary>
    /// Checksum rules run through the same send and receive steps as all other rules.
    /// </summary>
    public static RuleResult ReadChecksum(RuleSetArgs e) {
      return new RuleExecutor().Execute(new Rules.Checksum.ReadChecksum(), e);
    }
    public static RuleResult CalculateChecksum(RuleSetArgs e) {
      return new RuleExecutor().Execute(new Rules.Checksum.CalculateChecksum(), e);
    }
    #endregion PublicMethods
    #region PrivateMethods
    /// <summary>
    /// Returns null when CIParameter is not a CMAXParameter, because of the "as" cast.
    /// </summary>
    private static Parameters.CMAXParameter GetCMAXParameter(RuleSetArgs e) {
      var cmaxParameter = ((CIRuleSetArgs)e).CIParameter as Parameters.CMAXParameter;
      return cmaxParameter;
    }

    /// <summary>
    /// Keeps the text already in Result and only adds the error prefix, so the message must be set
    /// before calling.
    /// </summary>
    private static RuleResult GenerateErrorResult(RuleSetArgs e) {
      e.Result = ID_Error + e.Result;
      return (RuleResult)RuleState.Failed;
    }
    #endregion PrivateMethods
  }
}
