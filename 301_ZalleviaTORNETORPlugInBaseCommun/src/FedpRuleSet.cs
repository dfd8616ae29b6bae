/*
 * Runs device service exchanges as static rules, each split into two steps chosen by e.StepId.
 * Step 1 builds a request message and stores it in e.Message. Step 2 takes the reply found in
 * e.Message, checks its type and acknowledge code, and moves any data into e.ValueVariable.
 * Failures set e.Result and often e.ErrorDescription, and successes call e.Step(). The rules share
 * a static map from upper-case type names to DataType, two converters between editor variables and
 * Parameter payloads (SetVariableValue and GetParameter), and several tables that turn acknowledge
 * codes into text. Any step number other than 1 or 2 fails at once.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Communication.FedpRules.Messages;

namespace Zallevia.TORNETOR.PlugInBase.Communication.FedpRules
{
    /// <summary>
    /// Every public member is a static rule taking FedpRuleArgs. Each reads StepId, Address,
    /// SubIndex, ValueVariable or Data, and writes Message, Result and ErrorDescription back into
    /// the same args object.
    /// </summary>
    public class FedpRuleSet : RuleSet
    {
        /// <summary>
        /// Full-success acknowledge code. Every reply check compares against it, and
        /// CreateStandardAcknowledgeErrorMessage throws if asked to describe it, so it must never
        /// be passed there.
        /// </summary>
        private const byte AcknowledgeOk = 0x00;
        /// <summary>
        /// A second accepted code for ReadParameter, WriteParameter, ReadTraceData and ReadFile;
        /// every other rule fails on it. The standard text for it says the error code is in the
        /// data, which is why the multi-parameter rules go on to check each fragment's own
        /// ReturnCode.
        /// </summary>
        private const byte AcknowledgeOkErrors = 0x10;

        /// <summary>
        /// Keys are DataType member names in upper case, so the address's Type text matches without
        /// regard to case. For example, a Type of "uint16" becomes "UINT16" and resolves to
        /// DataType.UInt16. A name that is not a member makes the indexer throw
        /// KeyNotFoundException, which no rule catches.
        /// </summary>
        private static readonly Dictionary<string, DataType> dataTypes;

        static FedpRuleSet()
        {
            // Filled once by the static constructor before any rule runs and only read afterwards.
            dataTypes = new Dictionary<string, DataType>();
            var types = Enum.GetValues(typeof(DataType));
            foreach( DataType dt in types )
            {
                // ToUpperInvariant here and ToUpper(CultureInfo.InvariantCulture) at lookup give
                // the same casing, so stored keys and lookup keys always agree.
                dataTypes.Add(Enum.GetName(typeof(DataType), dt).ToUpperInvariant(), dt);
            }
        }

        /// <summary>
        /// The private constructor keeps the type from being instantiated, so callers reach the
        /// rules only through the static methods.
        /// </summary>
        private FedpRuleSet()
        {
        }

        /// <summary>
        /// Reads one object through the multi-parameter service. Step 1 wraps a single
        /// ReadParameterFragment, built from the address's Index and Type plus e.SubIndex, in a
        /// ReadMultiParameterMessage. Step 2 checks the reply at two levels: first the message
        /// acknowledge, then the matching fragment's ReturnCode. Only then does it copy the value
        /// into e.ValueVariable. Result is Ok, and the step advances, only when every check passes.
        /// </summary>
        public static RuleResult ReadParameter(FedpRuleArgs e)
        {
            var result = RuleResult.Failed;

            switch (e.StepId)
            {
                case 1:
                    var readParameter = new ReadParameterFragment();
                    // ushort.Parse with the default number style takes only decimal digits, with
                    // optional sign and whitespace. "4096" gives 4096, while hex text or a value
                    // above 65535 throws. That exception is not caught inside this rule.
                    readParameter.ObjectIndex = ushort.Parse(e.Address["Index"].Value, CultureInfo.InvariantCulture);
                    readParameter.ObjectSubindex = e.SubIndex;
                    // The Type text must spell a DataType member name in any case. Otherwise the
                    // lookup throws.
                    readParameter.DataType = dataTypes[e.Address["Type"].Value.ToUpper(CultureInfo.InvariantCulture)];
                    
                    e.Message = new ReadMultiParameterMessage(readParameter);
                    
                    result = RuleResult.Ok;
                    break;

                case 2:
                    // The as-cast gives null for any other message type, so a mismatched reply
                    // becomes a failure text instead of an exception.
                    var readMultiParameter = e.Message as ReadMultiParameterMessage;
                    if (readMultiParameter == null)
                    {
                        e.Result = "Wrong Message type returned!";
                        return RuleResult.Failed;
                    }
                    // Message-level check. Both 0x00 and 0x10 pass, because with 0x10 the
                    // per-parameter outcome is read from the fragment below. Any other code
                    // becomes a standard text and an error description tagged with
                    // ServiceId.ReadBlock.
                    if (e.Message.Acknowledge != AcknowledgeOk && e.Message.Acknowledge != AcknowledgeOkErrors)
                    {
                        e.Result = CreateStandardAcknowledgeErrorMessage(e.Message.Acknowledge);
                        e.ErrorDescription = new FedpErrorDescription("ReadParameter", e.Result, (byte)e.Message.Acknowledge, ServiceId.ReadBlock);
                        return RuleResult.Failed;
                    }

                    // Index and subindex are computed from the address the same way as in step 1,
                    // so the lookup finds the fragment answering this rule's own request.
                    var index = ushort.Parse(e.Address["Index"].Value, CultureInfo.InvariantCulture);
                    var subIndex = e.SubIndex;
                    var response = readMultiParameter.GetReadParameterFragment(index, subIndex);
                    // A null fragment means the reply held no entry for this index/subindex pair.
                    // The message names the pair, for example "No response for request of
                    // parameter 4096:1!".
                    if( response == null )
                    {
                        e.Result = string.Format("No response for request of parameter {0}:{1}!", index, subIndex);
                        return RuleResult.Failed;
                    }

                    // Fragment-level check, where only 0x00 counts as success. A code such as 0xA4
                    // gets a parameter-specific text and a parameter error description carrying
                    // index, subindex and the address name.
                    if (response.ReturnCode != AcknowledgeOk)
                    {
                        e.Result = CreateParameterAcknowledgeErrorMessage((byte)response.ReturnCode, e);
                        e.ErrorDescription = new FedpParameterErrorDescription("ReadParameter", e.Result, (byte)response.ReturnCode, ServiceId.ReadBlock, index, subIndex, e.Address.Name);
                        return RuleResult.Failed;
                    }

                    // Shape mismatches and unlisted data types thrown by SetVariableValue are
                    // turned into e.Result text, so they fail the rule instead of escaping it.
                    try
                    {
                        SetVariableValue(e.ValueVariable, response.DataType, response.ObjectData);
                    }
                    catch(Exception ex)
                    {
                        e.Result = ex.Message;
                        return RuleResult.Failed;
                    }

                    result = RuleResult.Ok;

                    break;
                
                default:
                    e.Result = "This rule can not be engaged at step " + e.StepId + "!";
                    return RuleResult.Failed;
            }
            
            // Every failure path above returns before this point. So e.Step is called only after a
            // step has succeeded.
            if(result != RuleResult.Failed) e.Step();

            return result;
        }

        /// <summary>
        /// Copies a decoded Parameter into an editor variable according to dataType. Scalar and
        /// string types need a SimpleVar. Raw16, Raw32 and Raw64 need an ArrayVar, whose first 16,
        /// 32 or 64 elements each receive one byte. A variable of the wrong kind throws an
        /// Exception naming the variable. A DataType not listed in the switch throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static void SetVariableValue(Variable valueVariable, DataType dataType, Parameter objectData)
        {
            var svar = valueVariable as SimpleVar;
            var avar = valueVariable as ArrayVar;

            // After these two checks, raw types have a non-null avar and all other types have a
            // non-null svar. So the case taken below always uses a variable of the needed kind.
            if (svar == null)
                if (dataType != DataType.Raw16 && dataType != DataType.Raw32 && dataType != DataType.Raw64)
                    throw new Exception(valueVariable.Name + " is not a simple typed variable.");

            if (avar == null)
                if (dataType == DataType.Raw16 || dataType == DataType.Raw32 || dataType == DataType.Raw64)
                    throw new Exception(valueVariable.Name + " is not a array typed variable.");

            switch (dataType)
            {
                // Unsigned types narrower than 64 bits are widened to uint, and signed ones to
                // int. The variable therefore holds uint or int whatever the wire width: a UInt08
                // of 200 is stored as uint 200, and an SInt08 of -5 as int -5. The 64-bit types
                // keep their ulong and long values.
                case DataType.UInt08:
                    svar.Value = (uint)objectData.UInt08;
                    break;

                case DataType.UInt16:
                    svar.Value = (uint)objectData.UInt16;
                    break;

                case DataType.UInt32:
                    svar.Value = (uint)objectData.UInt32;
                    break;

                case DataType.UInt64:
                    svar.Value = objectData.UInt64;
                    break;

                case DataType.SInt08:
                    svar.Value = (int)objectData.SInt08;
                    break;

                case DataType.SInt16:
                    svar.Value = (int)objectData.SInt16;
                    break;

                case DataType.SInt32:
                    svar.Value = (int)objectData.SInt32;
                    break;

                case DataType.SInt64:
                    svar.Value = objectData.SInt64;
                    break;

                // The three string widths share one case, and Parameter.String is assigned as it
                // is, with no length applied here.
                case DataType.String64:
                case DataType.String32:
                case DataType.String16:
                    svar.Value = objectData.String;
                    break;

                // Byte i of the raw data goes to array element i as a uint. For example, Raw16
                // fills avar[0] through avar[15], and any elements beyond that are left unchanged.
                case DataType.Raw16:
                    for (int i = 0; i < 16; i++)
                    {
                        avar[i].Value = (uint)objectData.Raw[i];
                    }
                    break;

                case DataType.Raw32:
                    for (int i = 0; i < 32; i++)
                    {
                        avar[i].Value = (uint)objectData.Raw[i];
                    }
                    break;

                case DataType.Raw64:
                    for (int i = 0; i < 64; i++)
                    {
                        avar[i].Value = (uint)objectData.Raw[i];
                    }
                    break;

                // Reached for any DataType value the cases above do not name.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Writes one object through the multi-parameter service, mirroring ReadParameter. Step 1
        /// converts e.ValueVariable into a Parameter and sends it as the single fragment of a
        /// WriteMultiParameterMessage. Step 2 checks the message acknowledge (0x00 or 0x10) and
        /// then the fragment's ReturnCode. Nothing is copied back into the variable on success.
        /// </summary>
        public static RuleResult WriteParameter(FedpRuleArgs e)
        {
            var result = RuleResult.Failed;

            switch (e.StepId)
            {
                case 1:
                    var writeParameter = new WriteParameterFragment();
                    writeParameter.ObjectIndex = ushort.Parse(e.Address["Index"].Value, CultureInfo.InvariantCulture);
                    writeParameter.ObjectSubindex = e.SubIndex;
                    writeParameter.DataType = dataTypes[e.Address["Type"].Value.ToUpper(CultureInfo.InvariantCulture)];

                    // Conversion happens in step 1, so a variable of the wrong shape throws from
                    // GetParameter here. Unlike the read path, this rule does not catch it.
                    var parameter = GetParameter(e.ValueVariable, writeParameter.DataType);
                    writeParameter.ObjectData = parameter;

                    e.Message = new WriteMultiParameterMessage(writeParameter);

                    result = RuleResult.Ok;
                    break;

                case 2:
                    var writeMultiParameter = e.Message as WriteMultiParameterMessage;
                    if (writeMultiParameter == null)
                    {
                        e.Result = "Wrong Message type returned!";
                        return RuleResult.Failed;
                    }
                    // Same two-level scheme as ReadParameter: 0x10 passes here, and the fragment
                    // decides the outcome. The error description is tagged with
                    // ServiceId.WriteBlock.
                    if (e.Message.Acknowledge != AcknowledgeOk && e.Message.Acknowledge != AcknowledgeOkErrors)
                    {
                        e.Result = CreateStandardAcknowledgeErrorMessage(e.Message.Acknowledge);
                        e.ErrorDescription = new FedpErrorDescription("WriteParameter", e.Result, (byte)e.Message.Acknowledge, ServiceId.WriteBlock);
                        return RuleResult.Failed;
                    }

                    var index = ushort.Parse(e.Address["Index"].Value, CultureInfo.InvariantCulture);
                    var subIndex = e.SubIndex;
                    // The fragment is found by the same index and subindex the request used, so
                    // the answer is paired with this write.
                    var response = writeMultiParameter.GetWriteParameterFragment(index, subIndex);
                    if( response == null )
                    {
                        e.Result = string.Format("No response for request of parameter {0}:{1}!", index, subIndex);
                        return RuleResult.Failed;
                    }

                    // Only 0x00 succeeds at fragment level. Range errors such as 0xA9 or 0xAA
                    // arrive here and are described with the parameter's index and subindex.
                    if (response.ReturnCode != AcknowledgeOk)
                    {
                        e.Result = CreateParameterAcknowledgeErrorMessage((byte)response.ReturnCode, e);
                        e.ErrorDescription = new FedpParameterErrorDescription("WriteParameter", e.Result, (byte)response.ReturnCode, ServiceId.WriteBlock, index, subIndex, e.Address.Name);
                        return RuleResult.Failed;
                    }

                    result = RuleResult.Ok;

                    break;

                default:
                    e.Result = "This rule can not be engaged at step " + e.StepId + "!";
                    return RuleResult.Failed;
            }

            if(result != RuleResult.Failed) e.Step();

            return result;

        }

        /// <summary>
        /// Builds the wire Parameter from an editor variable, the reverse of SetVariableValue.
        /// Scalar types read valueVariable.Value directly and narrow it to the wire width. Raw
        /// types copy one byte per array element into a new buffer sized by the type. A DataType
        /// not in the switch throws ArgumentOutOfRangeException.
        /// </summary>
        private static Parameter GetParameter(Variable valueVariable, DataType dataType)
        {
            var avar = valueVariable as ArrayVar;

            // Only the array requirement is checked here. Scalar and string types read
            // valueVariable.Value without needing a SimpleVar.
            if (avar == null)
                if (dataType == DataType.Raw16 || dataType == DataType.Raw32 || dataType == DataType.Raw64)
                    throw new Exception(valueVariable.Name + " is not a array typed variable.");

            var parameter = new Parameter();

            switch (dataType)
            {
                // Casts run in the default unchecked context, so an out-of-range value keeps only
                // its low bits. A UIntValue of 300 becomes byte 44 for UInt08, and an IntValue of
                // 200 becomes sbyte -56 for SInt08.
                case DataType.UInt08:
                    parameter.UInt08 = (byte)valueVariable.Value.UIntValue;
                    break;

                case DataType.UInt16:
                    parameter.UInt16 = (ushort)valueVariable.Value.UIntValue;
                    break;

                case DataType.UInt32:
                    parameter.UInt32 = valueVariable.Value.UIntValue;
                    break;

                case DataType.UInt64:
                    parameter.UInt64 = valueVariable.Value.ULongValue;
                    break;

                case DataType.SInt08:
                    parameter.SInt08 = (sbyte)valueVariable.Value.IntValue;
                    break;

                case DataType.SInt16:
                    parameter.SInt16 = (short)valueVariable.Value.IntValue;
                    break;

                case DataType.SInt32:
                    parameter.SInt32 = valueVariable.Value.IntValue;
                    break;

                case DataType.SInt64:
                    parameter.SInt64 = valueVariable.Value.LongValue;
                    break;

                // The three string widths all take the variable's StringValue unchanged. No length
                // limit is applied here.
                case DataType.String64:
                case DataType.String32:
                case DataType.String16:
                    parameter.String = valueVariable.Value.StringValue;
                    break;

                // The buffer length matches the type, and array element i supplies byte i. Each
                // element's UIntValue is cut to its low 8 bits, so 0x1FF becomes 0xFF.
                case DataType.Raw16:
                    parameter.Raw = new byte[16];
                    for (int i = 0; i < 16; i++)
                    {
                        parameter.Raw[i] = (byte)avar[i].Value.UIntValue;
                    }
                    break;

                case DataType.Raw32:
                    parameter.Raw = new byte[32];
                    for (int i = 0; i < 32; i++)
                    {
                        parameter.Raw[i] = (byte)avar[i].Value.UIntValue;
                    }
                    break;

                case DataType.Raw64:
                    parameter.Raw = new byte[64];
                    for (int i = 0; i < 64; i++)
                    {
                        parameter.Raw[i] = (byte)avar[i].Value.UIntValue;
                    }
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

            return parameter;
        }
 
        /// <summary>
        /// Sends an empty StartBlockTransferMessage in step 1. Step 2 accepts only acknowledge
        /// 0x00, unlike the block read and write rules, which also accept 0x10.
        /// </summary>
        public static RuleResult StartBlockTransfer(FedpRuleArgs e)
        {
            var result = RuleResult.Failed;

            switch (e.StepId)
            {
                case 1:
                    e.Message = new StartBlockTransferMessage();
                    result = RuleResult.Ok;
                    break;

                case 2:
                    // An is-test is enough here because nothing further is read from the reply.
                    if (!(e.Message is StartBlockTransferMessage))
                    {
                        e.Result = "Wrong Message type returned!";
                        return RuleResult.Failed;
                    }
                    if (e.Message.Acknowledge != AcknowledgeOk)
                    {
                        e.Result = CreateStandardAcknowledgeErrorMessage(e.Message.Acknowledge);
                        e.ErrorDescription = new FedpErrorDescription("StartBlockTransfer", e.Result, (byte)e.Message.Acknowledge, ServiceId.StartBlockTransfer);
                        return RuleResult.Failed;
                    }

                    result = RuleResult.Ok;

                    break;

                default:
                    e.Result = "This rule can not be engaged at step " + e.StepId + "!";
                    return RuleResult.Failed;
            }

            if (result != RuleResult.Failed) e.Step();

            return result;
        }

        /// <summary>
        /// Same two-step pattern as StartBlockTransfer, using EndBlockTransferMessage and
        /// ServiceId.EndBlockTransfer. Only 0x00 passes.
        /// </summary>
        public static RuleResult EndBlockTransfer(FedpRuleArgs e)
        {
            var result = RuleResult.Failed;

            switch (e.StepId)
            {
                case 1:
                    e.Message = new EndBlockTransferMessage();
                    result = RuleResult.Ok;
                    break;

                case 2:
                    if (!(e.Message is EndBlockTransferMessage))
                    {
                        e.Result = "Wrong Message type returned!";
                        return RuleResult.Failed;
                    }
                    if (e.Message.Acknowledge != AcknowledgeOk)
                    {
                        e.Result = CreateStandardAcknowledgeErrorMessage(e.Message.Acknowledge);
                        e.ErrorDescription = new FedpErrorDescription("EndBlockTransfer", e.Result, (byte)e.Message.Acknowledge, ServiceId.EndBlockTransfer);
                        return RuleResult.Failed;
                    }

                    result = RuleResult.Ok;

                    break;

                default:
                    e.Result = "This rule can not be engaged at step " + e.StepId + "!";
                    return RuleResult.Failed;
            }

            if (result != RuleResult.Failed) e.Step();

            return result;
        }

        /// <summary>
        /// Reads one object with the single-parameter service, whose message carries index,
        /// subindex and type directly. In step 2 the message acknowledge is the parameter's own
        /// result, so codes like 0xA2 get parameter-specific texts. The reply's data type must then
        /// equal the type named in the address before the value is converted into e.ValueVariable.
        /// </summary>
        public static RuleResult ReadSingleParameter(FedpRuleArgs e)
        {
            var result = RuleResult.Failed;

            switch (e.StepId)
            {
                case 1:
                    var readParameter = new ReadSingleParameterMessage();
                    readParameter.ObjectIndex = ushort.Parse(e.Address["Index"].Value, CultureInfo.InvariantCulture);
                    readParameter.ObjectSubindex = e.SubIndex;
                    readParameter.DataType = dataTypes[e.Address["Type"].Value.ToUpper(CultureInfo.InvariantCulture)];
                    e.Message = readParameter;

                    result = RuleResult.Ok;
                    break;

                case 2:
                    var readSingle = e.Message as ReadSingleParameterMessage;
                    if (readSingle == null)
                    {
                        e.Result = "Wrong Message type returned!";
                        return RuleResult.Failed;
                    }

                    // There is no 0x10 path here, and any nonzero code fails. The error
                    // description takes index and subindex from the reply message rather than the
                    // address.
                    if (e.Message.Acknowledge != AcknowledgeOk)
                    {
                        e.Result = CreateParameterAcknowledgeErrorMessage((byte)e.Message.Acknowledge, e);
                        e.ErrorDescription = new FedpParameterErrorDescription("ReadSingleParameter", e.Result, (byte)e.Message.Acknowledge, ServiceId.ReadParameter, readSingle.ObjectIndex, readSingle.ObjectSubindex, e.Address.Name);
                        return RuleResult.Failed;
                    }

                    // The type is looked up again from the address rather than kept from step 1.
                    // {0:X} on the enum prints its underlying value in hex, and the parameter is
                    // shown as index:subindex from the reply.
                    DataType expectedDataType = dataTypes[e.Address["Type"].Value.ToUpper(CultureInfo.InvariantCulture)];
                    if (expectedDataType != readSingle.DataType)
                    {
                        e.Result = string.Format("Unexpected data type {0:X} for parameter {1}:{2}"
                            , readSingle.DataType
                            , readSingle.ObjectIndex
                            , readSingle.ObjectSubindex);
                        return RuleResult.Failed;
                    }

                    try
                    {
                        SetVariableValue(e.ValueVariable, readSingle.DataType, readSingle.ObjectData);
                    }
                    catch (Exception ex)
                    {
                        e.Result = ex.Message;
                        return RuleResult.Failed;
                    }

                    result = RuleResult.Ok;

                    break;
                
                default:
                    e.Result = "This rule can not be engaged at step " + e.StepId + "!";
                    return RuleResult.Failed;
            }
            
            if(result != RuleResult.Failed) e.Step();

            return result;
        }

        /// <summary>
        /// Reads like ReadSingleParameter, but reports device-side problems as text in the variable
        /// instead of failing. Raw types and nonzero acknowledge codes store a message string in
        /// the SimpleVar and return Ok. Only a wrong reply type, a non-simple variable or a
        /// conversion exception fail. No data type comparison is made.
        /// </summary>
        public static RuleResult ReadCustomParameter(FedpRuleArgs e)
        {
            var result = RuleResult.Failed;

            switch (e.StepId)
            {
                case 1:
                    var readParameter = new ReadCustomSingleParameterMessage();
                    readParameter.ObjectIndex = ushort.Parse(e.Address["Index"].Value, CultureInfo.InvariantCulture);
                    readParameter.ObjectSubindex = e.SubIndex;
                    readParameter.DataType = dataTypes[e.Address["Type"].Value.ToUpper(CultureInfo.InvariantCulture)];
                    e.Message = readParameter;

                    result = RuleResult.Ok;
                    break;

                case 2:
                    var readSingle = e.Message as ReadCustomSingleParameterMessage;
                    if (readSingle == null)
                    {
                        e.Result = "Wrong Message type returned!";
                        return RuleResult.Failed;
                    }
                    
                    // Checked before the acknowledge so that a string can be stored in the
                    // variable on every path that does not fail.
                    var svar = e.ValueVariable as SimpleVar;
                    if( svar == null )
                    {
                        e.Result = e.ValueVariable.Name + " is not a simple typed variable. Complex types or calculations are not supported!";
                        return RuleResult.Failed;
                    }

                    // Raw types are handled before the acknowledge check, so this note is stored
                    // even when the device reported an error.
                    if( readSingle.DataType == DataType.Raw16 ||  readSingle.DataType == DataType.Raw32 || readSingle.DataType == DataType.Raw64 )
                    {
                        svar.Value = "Raw-Types not readable";
                        // This early Ok return, like the one below, skips e.Step, unlike the
                        // normal success path at the end.
                        return RuleResult.Ok;
                    }

                    // With a nonzero code the variable receives the parameter error text, for
                    // example "Error 0xA4: Parameter 4096:1 not readable!", and the rule still
                    // returns Ok.
                    if (e.Message.Acknowledge != AcknowledgeOk)
                    {
                        string retVal = CreateParameterAcknowledgeErrorMessage((byte)e.Message.Acknowledge, e);
                        svar.Value = retVal;
                        return RuleResult.Ok;
                    }

                    try
                    {
                        SetVariableValue(e.ValueVariable, readSingle.DataType, readSingle.ObjectData);
                    }
                    catch (Exception ex)
                    {
                        e.Result = ex.Message;
                        return RuleResult.Failed;
                    }

                    result = RuleResult.Ok;

                    break;
                
                default:
                    e.Result = "This rule can not be engaged at step " + e.StepId + "!";
                    return RuleResult.Failed;
            }
            
            if(result != RuleResult.Failed) e.Step();

            return result;
        }

        /// <summary>
        /// Writes one object with the single-parameter service. Step 1 converts the variable
        /// through GetParameter, which may throw for a non-array variable with a raw type. Step 2
        /// treats any nonzero acknowledge as a parameter error tagged with
        /// ServiceId.WriteParameter.
        /// </summary>
        public static RuleResult WriteSingleParameter(FedpRuleArgs e)
        {
            var result = RuleResult.Failed;

            switch (e.StepId)
            {
                case 1:
                    var writeSingle = new WriteSingleParameterMessage();
                    writeSingle.ObjectIndex = ushort.Parse(e.Address["Index"].Value, CultureInfo.InvariantCulture);
                    writeSingle.ObjectSubindex = e.SubIndex;
                    writeSingle.DataType = dataTypes[e.Address["Type"].Value.ToUpper(CultureInfo.InvariantCulture)];
                    
                    var parameter = GetParameter(e.ValueVariable, writeSingle.DataType);
                    writeSingle.ObjectData = parameter;

                    e.Message = writeSingle;

                    result = RuleResult.Ok;
                    break;

                case 2:
                    var writeSingle2 = e.Message as WriteSingleParameterMessage;
                    if (writeSingle2 == null)
                    {
                        e.Result = "Wrong Message type returned!";
                        return RuleResult.Failed;
                    }
                    // Index and subindex for the error description come from the reply message, as
                    // in ReadSingleParameter.
                    if (e.Message.Acknowledge != AcknowledgeOk)
                    {
                        e.Result = CreateParameterAcknowledgeErrorMessage((byte)e.Message.Acknowledge, e);
                        e.ErrorDescription = new FedpParameterErrorDescription("WriteSingleParameter", e.Result, (byte)e.Message.Acknowledge, ServiceId.WriteParameter, writeSingle2.ObjectIndex, writeSingle2.ObjectSubindex, e.Address.Name);
                        return RuleResult.Failed;
                    }

                    result = RuleResult.Ok;

                    break;
                
                default:
                    e.Result = "This rule can not be engaged at step " + e.StepId + "!";
                    return RuleResult.Failed;
            }
            
            if(result != RuleResult.Failed) e.Step();

            return result;
        }

        /// <summary>
        /// Writes like WriteSingleParameter but, as with ReadCustomParameter, reports problems as
        /// text. In step 1, raw types are refused with a note and Ok. In step 2, a nonzero
        /// acknowledge combines an error label with the variable's current value and returns Ok.
        /// Only a wrong reply type or a non-simple variable in step 2 fail.
        /// </summary>
        public static RuleResult WriteCustomParameter(FedpRuleArgs e)
        {
            var result = RuleResult.Failed;

            switch (e.StepId)
            {
                case 1:
                    var writeSingle = new WriteSingleParameterMessage();
                    writeSingle.ObjectIndex = ushort.Parse(e.Address["Index"].Value, CultureInfo.InvariantCulture);
                    writeSingle.ObjectSubindex = e.SubIndex;
                    writeSingle.DataType = dataTypes[e.Address["Type"].Value.ToUpper(CultureInfo.InvariantCulture)];

                    // Raw types return before e.Message is set and without e.Step. The note goes
                    // into the variable when it is a SimpleVar, and into e.Result otherwise.
                    if (writeSingle.DataType == DataType.Raw16 || writeSingle.DataType == DataType.Raw32 || writeSingle.DataType == DataType.Raw64)
                    {
                        var svar = e.ValueVariable as SimpleVar;
                        if (svar != null)
                            svar.Value = "Raw-Types not writeable";
                        else
                            e.Result = "Raw-Types not writeable";
                        return RuleResult.Ok;
                    }

                    var parameter = GetParameter(e.ValueVariable, writeSingle.DataType);
                    writeSingle.ObjectData = parameter;

                    e.Message = writeSingle;

                    result = RuleResult.Ok;
                    break;

                case 2:
                    var writeSingle2 = e.Message as WriteSingleParameterMessage;
                    if (writeSingle2 == null)
                    {
                        e.Result = "Wrong Message type returned!";
                        return RuleResult.Failed;
                    }

                    // Required here so that the error label can be combined with the variable's
                    // value below.
                    var svar2 = e.ValueVariable as SimpleVar;
                    if (svar2 == null)
                    {
                        e.Result = e.ValueVariable.Name + " is not a simple typed variable. Complex types or calculations are not supported!";
                        return RuleResult.Failed;
                    }

                    if (e.Message.Acknowledge != AcknowledgeOk)
                    {
                        string retVal = CreateParameterAcknowledgeErrorMessage((byte)e.Message.Acknowledge, e);
                        // Every parameter text and every listed standard text contains a colon.
                        // Only the unknown-code text has none, so an unknown code such as 0x42 is
                        // labelled plain "Error".
                        if (!retVal.Contains(":"))
                            retVal = "Error";
                        // The label and a colon are combined with the current value through
                        // Variant's + operator. As in the other early Ok return, e.Step is
                        // skipped.
                        svar2.Value = (Variant)(retVal + ":") + svar2.Value;
                        return RuleResult.Ok;
                    }

                    result = RuleResult.Ok;
                    break;

                default:
                    e.Result = "This rule can not be engaged at step " + e.StepId + "!";
                    return RuleResult.Failed;
            }

            if (result != RuleResult.Failed) e.Step();

            return result;
        }

        /// <summary>
        /// Step 1 sends the variable's UIntValue as ConnectionTimeout. In step 2, result starts at
        /// Ok and each check can set it to Failed without returning. Both checks therefore run, and
        /// when both fail, the acknowledge text is the one left in e.Result.
        /// </summary>
        public static RuleResult ActivateTimeoutMonitoring(FedpRuleArgs e)
        {
            var result = RuleResult.Failed;

            switch (e.StepId)
            {
                case 1:
                    var activatetimeout = new ActivateTimeoutMonitoringMessage();
                    activatetimeout.ConnectionTimeout = e.ValueVariable.Value.UIntValue;

                    e.Message = activatetimeout;

                    result = RuleResult.Ok;
                    break;

                case 2:
                    result = RuleResult.Ok;

                    if (!(e.Message is ActivateTimeoutMonitoringMessage))
                    {
                        e.Result = "Wrong Message type returned!";
                        result = RuleResult.Failed;
                    }

                    if (e.Message.Acknowledge != AcknowledgeOk)
                    {
                        e.Result = CreateStandardAcknowledgeErrorMessage(e.Message.Acknowledge);
                        e.ErrorDescription = new FedpErrorDescription("ActivateTimeoutMonitoring", e.Result, (byte)e.Message.Acknowledge, ServiceId.ActivateTimeoutMonitoring);
                        result = RuleResult.Failed;
                    }

                    break;

                default:
                    e.Result = "This rule can not be engaged at step " + e.StepId + "!";
                    return RuleResult.Failed;
            }

            if (result != RuleResult.Failed) e.Step();

            return result;
        }

        /// <summary>
        /// Same pattern as ActivateTimeoutMonitoring, with no payload. Step 2's checks don't return
        /// early, so the acknowledge is examined even after a type mismatch.
        /// </summary>
        public static RuleResult DeactivateTimeoutMonitoring(FedpRuleArgs e)
        {
            var result = RuleResult.Failed;

            switch (e.StepId)
            {
                case 1:
                    var deactivatetimeout = new DeactivateTimeoutMonitoringMessage();

                    e.Message = deactivatetimeout;

                    result = RuleResult.Ok;
                    break;

                case 2:
                    result = RuleResult.Ok;
                    
                    if (!(e.Message is DeactivateTimeoutMonitoringMessage))
                    {
                        e.Result = "Wrong Message type returned!";
                        result = RuleResult.Failed;
                    }

                    if (e.Message.Acknowledge != AcknowledgeOk)
                    {
                        e.Result = CreateStandardAcknowledgeErrorMessage(e.Message.Acknowledge);
                        e.ErrorDescription = new FedpErrorDescription("DectivateTimeoutMonitoring", e.Result, (byte)e.Message.Acknowledge, ServiceId.DeactivateTimeoutMonitoring);
                        result = RuleResult.Failed;
                    }
                    
                    break;

                default:
                    e.Result = "This rule can not be engaged at step " + e.StepId + "!";
                    return RuleResult.Failed;
            }

            if (result != RuleResult.Failed) e.Step();

            return result;
        }

        /// <summary>
        /// Step 2 copies four fields from the reply into named members of a ComplexVar. The
        /// protocol version parts are stored as int, MaximumDataLength as it is, and
        /// ConnectionStatus as its numeric code.
        /// </summary>
        public static RuleResult GetInformation(FedpRuleArgs e)
        {
            var result = RuleResult.Failed;
            
            switch (e.StepId)
            {
                case 1:
                    e.Message = new GetInformationMessage();
                    
                    result = RuleResult.Ok;
                    break;

                case 2:
                    var getInformation = e.Message as GetInformationMessage;
                    if (getInformation == null)
                    {
                        e.Result = "Wrong Message type returned!";
                        return RuleResult.Failed;
                    }
                    if (getInformation.Acknowledge != AcknowledgeOk)
                    {
                        e.Result = CreateStandardAcknowledgeErrorMessage(e.Message.Acknowledge);
                        e.ErrorDescription = new FedpErrorDescription("GetInformation", e.Result, (byte)e.Message.Acknowledge, ServiceId.GetInformation);
                        return RuleResult.Failed;
                    }

                    var cvar = e.ValueVariable as ComplexVar;
                    // The variable's shape is checked only after the acknowledge, so a device
                    // error is reported even when the variable is of the wrong kind.
                    if (cvar == null)
                    {
                        e.Result = e.ValueVariable.Name + " is not a complex typed variable. Simple types or calculations are not supported!";
                        return RuleResult.Failed;
                    }

                    cvar["ProtocolMajorVersion"].Value = (int)getInformation.ProtocolMajorVersion;
                    cvar["ProtocolMinorVersion"].Value = (int)getInformation.ProtocolMinorVersion;
                    cvar["MaximumDataLength"].Value = getInformation.MaximumDataLength;
                    // The cast through byte to int stores the status's numeric code rather than
                    // the enum itself.
                    cvar["ConnectionStatus"].Value = (int)(byte)getInformation.ConnectionStatus;

                    result = RuleResult.Ok;

                    break;

                default:
                    e.Result = "This rule can not be engaged at step " + e.StepId + "!";
                    return RuleResult.Failed;
            }

            if (result != RuleResult.Failed) e.Step();

            return result;
        }

        /// <summary>
        /// Step 2 accepts 0x00 or 0x10 and reads nothing from the reply in this rule. Other codes
        /// use the trace table, where 0x80 means no trace data exists, before falling back to
        /// standard texts.
        /// </summary>
        public static RuleResult ReadTraceData(FedpRuleArgs e)
        {
            var result = RuleResult.Failed;

            switch (e.StepId)
            {
                case 1:
                    e.Message = new ReadTraceDataMessage();
                    
                    result = RuleResult.Ok;
                    break;

                case 2:
                    var readTraceData = e.Message as ReadTraceDataMessage;
                    if (readTraceData == null)
                    {
                        e.Result = "Wrong Message type returned!";
                        return RuleResult.Failed;
                    }
                    if (e.Message.Acknowledge != AcknowledgeOk && e.Message.Acknowledge != AcknowledgeOkErrors)
                    {
                        e.Result = CreateTraceAcknowledgeErrorMessage((byte)e.Message.Acknowledge);
                        e.ErrorDescription = new FedpErrorDescription("ReadTraceData", e.Result, (byte)e.Message.Acknowledge, ServiceId.ReadTraceData);
                        return RuleResult.Failed;
                    }

                    result = RuleResult.Ok;
                    
                    break;

                default:
                    e.Result = "This rule can not be engaged at step " + e.StepId + "!";
                    return RuleResult.Failed;
            }

            if (result != RuleResult.Failed) e.Step();

            return result;
        }

        /// <summary>
        /// Same shape as ReadTraceData, using ReadFileMessage and ServiceId.ReadFile. Error texts
        /// come only from the standard table, and the reply's content is not read here.
        /// </summary>
        public static RuleResult ReadFile(FedpRuleArgs e)
        {
            var result = RuleResult.Failed;

            switch (e.StepId)
            {
                case 1:
                    e.Message = new ReadFileMessage();
                    
                    result = RuleResult.Ok;
                    break;

                case 2:
                    var readFileMessage = e.Message as ReadFileMessage;
                    if (readFileMessage == null)
                    {
                        e.Result = "Wrong Message type returned!";
                        return RuleResult.Failed;
                    }
                    if (e.Message.Acknowledge != AcknowledgeOk && e.Message.Acknowledge != AcknowledgeOkErrors)
                    {
                        e.Result = CreateStandardAcknowledgeErrorMessage(e.Message.Acknowledge);
                        e.ErrorDescription = new FedpErrorDescription("ReadFile", e.Result, (byte)e.Message.Acknowledge, ServiceId.ReadFile);
                        return RuleResult.Failed;
                    }

                    result = RuleResult.Ok;
                    
                    break;

                default:
                    e.Result = "This rule can not be engaged at step " + e.StepId + "!";
                    return RuleResult.Failed;
            }

            if (result != RuleResult.Failed) e.Step();

            return result;
        }

        /// <summary>
        /// Step 1 needs e.Data, which is handed to WriteFileMessage, and a null fails before any
        /// message is built. Step 2 accepts only 0x00. It describes codes 0x80 to 0x84 with the
        /// file transfer table and other codes with the standard texts.
        /// </summary>
        public static RuleResult WriteFile(FedpRuleArgs e)
        {
            var result = RuleResult.Failed;

            switch (e.StepId)
            {
                case 1:
                    if(e.Data == null)
                    {
                        e.Result = "File data missing!";
                        return RuleResult.Failed;
                    }
                    e.Message = new WriteFileMessage(e.Data);
                    
                    result = RuleResult.Ok;
                    break;

                case 2:
                    var writeFileMessage = e.Message as WriteFileMessage;
                    if (writeFileMessage == null)
                    {
                        e.Result = "Wrong Message type returned!";
                        return RuleResult.Failed;
                    }
                    if (e.Message.Acknowledge != AcknowledgeOk)
                    {
                        e.Result = CreateFileTransferAcknowledgeErrorMessage((byte)e.Message.Acknowledge);
                        e.ErrorDescription = new FedpErrorDescription("WriteFile", e.Result, (byte)e.Message.Acknowledge, ServiceId.WriteFile);
                        return RuleResult.Failed;
                    }

                    result = RuleResult.Ok;
                    
                    break;

                default:
                    e.Result = "This rule can not be engaged at step " + e.StepId + "!";
                    return RuleResult.Failed;
            }

            if (result != RuleResult.Failed) e.Step();

            return result;
        }

        /// <summary>
        /// Same as WriteFile, using WriteFirmwareFileMessage. Error codes go only through the
        /// standard table, though, so 0x80 to 0x84 come out as unknown codes.
        /// </summary>
        public static RuleResult WriteFirmwareFile(FedpRuleArgs e)
        {
            var result = RuleResult.Failed;

            switch (e.StepId)
            {
                case 1:
                    if(e.Data == null)
                    {
                        e.Result = "File data missing!";
                        return RuleResult.Failed;
                    }
                    e.Message = new WriteFirmwareFileMessage(e.Data);
                    
                    result = RuleResult.Ok;
                    break;

                case 2:
                    var writeFileMessage = e.Message as WriteFirmwareFileMessage;
                    if (writeFileMessage == null)
                    {
                        e.Result = "Wrong Message type returned!";
                        return RuleResult.Failed;
                    }
                    if (e.Message.Acknowledge != AcknowledgeOk)
                    {
                        e.Result = CreateStandardAcknowledgeErrorMessage(e.Message.Acknowledge);
                        e.ErrorDescription = new FedpErrorDescription("WriteFirmwareFile", e.Result, (byte)e.Message.Acknowledge, ServiceId.WriteFirmwareFile);
                        return RuleResult.Failed;
                    }

                    result = RuleResult.Ok;
                    
                    break;

                default:
                    e.Result = "This rule can not be engaged at step " + e.StepId + "!";
                    return RuleResult.Failed;
            }

            if (result != RuleResult.Failed) e.Step();
            
            return result;
        }

        /// <summary>
        /// Turns a per-parameter result code into text naming the parameter as Index:SubIndex from
        /// the rule's args. Index is the raw address text, not the parsed number. Codes 0xA0, 0xA2
        /// to 0xAE, 0xE0 and 0xE1 have their own texts. For example, 0xA9 with index "4096" and
        /// subindex 2 gives "Error 0xA9: Value of parameter 4096:2 is smaller than minimum!". All
        /// other codes fall to the standard table, where 0x00 throws.
        /// </summary>
        private static string CreateParameterAcknowledgeErrorMessage(byte knowledgeCode, FedpRuleArgs arguments)
        {
            var index = arguments.Address["Index"].Value;
            var subIndex = arguments.SubIndex;

            switch (knowledgeCode)
            {
                case 0xA0:
                    return string.Format("Error 0x{0:X}: Writing parameter {1}:{2} would break range of values of other parameters!", knowledgeCode, index, subIndex);
                case 0xA2:
                    return string.Format("Error 0x{0:X}: Index of parameter {1}:{2} is invalid!", knowledgeCode, index, subIndex);
                case 0xA3:
                    return string.Format("Error 0x{0:X}: Subindex of parameter {1}:{2} is invalid!", knowledgeCode, index, subIndex);
                case 0xA4:
                    return string.Format("Error 0x{0:X}: Parameter {1}:{2} not readable!", knowledgeCode, index, subIndex);
                case 0xA5:
                    return string.Format("Error 0x{0:X}: Parameter {1}:{2} not writeable!", knowledgeCode, index, subIndex);
                case 0xA6:
                    return string.Format("Error 0x{0:X}: Parameter {1}:{2} is not writeable while operation enabled!", knowledgeCode, index, subIndex);
                case 0xA7:
                    return string.Format("Error 0x{0:X}: Parameter {1}:{2} is not writeable without tornetor control!", knowledgeCode, index, subIndex);
                case 0xA8:
                    return string.Format("Error 0x{0:X}: Parameter {1}:{2} is only writeable with Zallevia special access!", knowledgeCode, index, subIndex);
                case 0xA9:
                    return string.Format("Error 0x{0:X}: Value of parameter {1}:{2} is smaller than minimum!", knowledgeCode, index, subIndex);
                case 0xAA:
                    return string.Format("Error 0x{0:X}: Value of parameter {1}:{2} is greater than maximum!", knowledgeCode, index, subIndex);
                case 0xAB:
                    return string.Format("Error 0x{0:X}: Value is not part of value set from parameter {1}:{2}!", knowledgeCode, index, subIndex);
                case 0xAC:
                    return string.Format("Error 0x{0:X}: Invalid datatype for parameter {1}:{2}!", knowledgeCode, index, subIndex);
                case 0xAD:
                    return string.Format("Error 0x{0:X}: Datatype of parameter {1}:{2} not supported!", knowledgeCode, index, subIndex);
                case 0xAE:
                    return string.Format("Error 0x{0:X}: Parameter {1}:{2} is password-saved!", knowledgeCode, index, subIndex);
                case 0xE0:
                    return string.Format("Error 0x{0:X}: Tornetor control {1}:{2} is locked and can not be changed!", knowledgeCode, index, subIndex);
                case 0xE1:
                    // This text names no parameter, even though the code arrives through the
                    // parameter table.
                    return string.Format("Error 0x{0:X}: The instruction cannot be executed!", knowledgeCode);
                default:
                    return CreateStandardAcknowledgeErrorMessage(knowledgeCode);
            }
        }

        /// <summary>
        /// Maps message-level acknowledge codes 0x01 to 0x05 and 0x10 to texts of the form
        /// "Acknowledge code 0x.. returned: ...". Code 0x00 is not an error and throws
        /// ArgumentException, so callers must pass only failing codes. Any other code gives an
        /// unknown-code text without a colon, which WriteCustomParameter relies on.
        /// </summary>
        private static string CreateStandardAcknowledgeErrorMessage(byte knowledgeCode)
        {
            switch (knowledgeCode)
            {
                case AcknowledgeOk:
                    throw new ArgumentException("No error!");
                case 0x01:
                    return string.Format("Acknowledge code 0x{0:X} returned: Service not supported!", knowledgeCode);
                case 0x02:
                    return string.Format("Acknowledge code 0x{0:X} returned: Too many connections!", knowledgeCode);
                case 0x03:
                    return string.Format("Acknowledge code 0x{0:X} returned: Invalid payload length of request!", knowledgeCode);
                case 0x04:
                    return string.Format("Acknowledge code 0x{0:X} returned: Invalid payload length of response!", knowledgeCode);
                case 0x05:
                    return string.Format("Acknowledge code 0x{0:X} returned: Only passive access allowed!", knowledgeCode);
                // Reached from rules that accept only 0x00, such as StartBlockTransfer or
                // GetInformation. The multi-parameter rules accept 0x10 and never pass it here.
                case AcknowledgeOkErrors:
                    return string.Format("Acknowledge code 0x{0:X} returned: Error code is in data!", knowledgeCode);
                default:
                    return string.Format("Unkown acknowledge code 0x{0:X}", knowledgeCode);
            }
        }

        /// <summary>
        /// Adds the trace-specific code 0x80, then falls back to the standard table for every other
        /// code.
        /// </summary>
        private static string CreateTraceAcknowledgeErrorMessage(byte knowledgeCode)
        {
            switch (knowledgeCode)
            {
                case 0x80:
                    return string.Format("Error 0x{0:X}: No existing trace data!", knowledgeCode);
                default:
                    return CreateStandardAcknowledgeErrorMessage(knowledgeCode);
            }
        }

        /// <summary>
        /// Adds the file transfer codes 0x80 to 0x84, used only by WriteFile, then falls back to
        /// the standard table.
        /// </summary>
        private static string CreateFileTransferAcknowledgeErrorMessage(byte knowledgeCode)
        {
            switch (knowledgeCode)
            {
                case 0x80:
                    return string.Format("Error 0x{0:X}: General file transfer error!", knowledgeCode);
                case 0x81:
                    return string.Format("Error 0x{0:X}: Pause between two write operations was too short!", knowledgeCode);
                case 0x82:
                    return string.Format("Error 0x{0:X}: Another access on the parameter file is active!", knowledgeCode);
                case 0x83:
                    return string.Format("Error 0x{0:X}: Tornetor control not active!", knowledgeCode);
                case 0x84:
                    return string.Format("Error 0x{0:X}: Invalid parameter file!", knowledgeCode);
                default:
                    return CreateStandardAcknowledgeErrorMessage(knowledgeCode);
            }
        }
    }
}
