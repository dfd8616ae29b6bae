using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Exceptions;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using Zallevia.Tool.Drives.CommunicationBase.Device;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
    /// <summary>
    /// Dynamic BIN1.0 message.
    /// </summary>
    [EssentialAddressesForMessage]
    public class DynamicMessage : Message, IDynamicMessage
    {
        /// <summary>
        /// Dynamic messages are always sent as single messages, whatever WantBlockTransfer is set
        /// to.
        /// </summary>
        public override bool BlockTransferCompatible { get { return false; } }
        /// <summary>
        /// The request types follow the order of the input parameters in the device description, so
        /// they match the order AddInputArgument writes.
        /// </summary>
        public override Type[] RequestParameters { get { return MethodDefinition.InputParameters.Select(x=>x.DataTypeDefinition.Type).ToArray(); } }
        public override Type[] ResponseParameters { get { return MethodDefinition.OutputParameters.Select(x => x.DataTypeDefinition.Type).ToArray(); } }

        /// <summary>
        /// Dynamic messages are initialized with a method definition from the device description.
        /// This definition describes which parameters (parameter list) are requested and delivered
        /// with this dynamic message.
        /// </summary>
        /// <param name="methodDefinition"></param>
        /// <param name="messenger"></param>
        public DynamicMessage(IMethodDefinition methodDefinition, IMessenger messenger) : base(messenger)
        {
            MethodDefinition = methodDefinition;
        }

        /// <summary>
        /// Prefers the translated name and falls back to the XML name; yields null when no method
        /// definition is set.
        /// </summary>
        public override string MethodName => MethodDefinition?.NameTranslation ?? MethodDefinition?.XmlName;

        /// <summary>
        /// The content length of a dynamic message is the sum of the sizes of its content elements.
        /// </summary>
        public override uint MessageContentLength => GetSizeOfTypesInByte(InputArguments);

        /// <summary>
        /// The method address is defined by the device description file
        /// </summary>
        public override MethodAddress MethodAddress => MethodDefinition?.MethodIdentifier.MethodAddress;

        /// <summary>
        /// The block count is always 1.
        /// </summary>
        public override uint BlockCount {  get { return 1; } }

        /// <summary>
        /// The input arguments to be sent with this message.
        /// </summary>
        public IEnumerable<object> InputArguments { get; protected set; }

        /// <summary>
        /// Sets the input arguments to be sent with this message.
        /// </summary>
        /// <param name="inputArguments">The input arguments.</param>
        /// <returns>
        /// True, if no input argument is missing (array lengths are given if array binding is needed) and no more than needed are set.
        /// False, if the count of input arguemtns set is wrong.
        /// </returns>
        public bool SetInputArguments(IEnumerable<object> inputArguments)
        {
            var inputArgs = inputArguments.ToList();
            // Array-binding array parameters are not counted as required, because their element
            // count comes from a separate length argument. Example: three parameters, one of them
            // a bound array, need at least two arguments.
            if(inputArgs.Count < MethodDefinition.InputParameters.Count(x=>!(x.IsArray && x.IsArrayBinding)))
            {
                return false;
            }
            else if (MethodDefinition.InputParameters.All(x => !x.IsArrayBinding) && (inputArgs.Count != MethodDefinition.InputParameters.Count()))
            {
                return false;
            }
            else
            {
                inputArgs = inputArguments?.ToList();
            }

            // Only reached when the count checks pass, so a rejected call never overwrites
            // previously set arguments.
            InputArguments = inputArgs;
            return true;
        }


        /// <summary>
        /// The output arguments delivered by the device as response to this message.
        /// </summary>
        public IEnumerable<object> OutputArguments { get; protected set; }

        /// <summary>
        /// Define if the method should be sent in a block transfer message
        /// </summary>
        public bool WantBlockTransfer { get; set; }


        /// <summary>
        /// Get the method definition which is described in the device description.
        /// </summary>
        public IMethodDefinition MethodDefinition { get; }

        /// <summary>
        /// Parses the output arguments from the response content.
        /// </summary>
        /// <param name="messageContentResponse">The byte array containing the response content.</param>
        protected override void ParseMessageContent(byte[] messageContentResponse)
        {

            // Arguments parsed before a failure stay in this list, so OutputArguments may be
            // shorter than the output parameter list after a bad answer.
            var outputArguments = new List<object>();
            // Position in outputArguments where each output parameter's value starts.
            var argumentIndices = new List<int>();

            using (var memoryStream = new MemoryStream(messageContentResponse))
            {
                var reader = new BinaryReader(memoryStream, Encoding.UTF8);

                try
                {
                    // Output parameters are read strictly in description order, because the
                    // response carries no field tags, only the concatenated values.
                    if (MethodDefinition?.OutputParameters != null)
                        foreach (var outputParameter in MethodDefinition.OutputParameters)
                        {
                            argumentIndices.Add(outputArguments.Count);
                            // A bound array has no fixed length; its element count was read
                            // earlier as another output parameter named by ArrayBindingDataName.
                            if (outputParameter.IsArray && outputParameter.IsArrayBinding)
                            {
                                // Searches backwards from this parameter for the length parameter,
                                // so the length must come before the array in the description.
                                for (int i = MethodDefinition.OutputParameters.ToList().IndexOf(outputParameter); i >= 0; i--)
                                {
                                    if (MethodDefinition.OutputParameters.ToList()[i].Name.Equals(outputParameter.ArrayBindingDataName))
                                    {
                                        // Uses the parsed value at the length parameter's position
                                        // as the element count. Example: a length value of 3 reads
                                        // three elements of this array's type.
                                        for (int k = 0; k < int.Parse(outputArguments[argumentIndices[i]].ToString()); k++)
                                        {
                                            outputArguments.Add(GetOutputArgument(reader, outputParameter));
                                        }
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                outputArguments.Add(GetOutputArgument(reader, outputParameter));
                            }
                        }
                }
                catch (Exception)
                {
                    var reportMessage = Translation.DynamicMessageAnswerNotCorrectText;
                    var logMessage = string.Format(Translation.DynamicMessageAnswerFromDeviceNotCorrectText, MethodDefinition.MethodIdentifier);
                    var speacialLogMessage = $"Answer not correct: The answer from device of method: {MethodDefinition.MethodIdentifier} is not correct";

                    CommunicationErrorReport?.SendWarningReport(new ReportEventArgs(this.MethodName, reportMessage, logMessage, speacialLogMessage));
                }
            }

            OutputArguments = outputArguments;
        }

        /// <summary>
        /// Adds the message content to a BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter.</param>
        protected override void GetContentBytes(BinaryWriter writer)
        {
            // Arguments are written in the order they were set, which must match the order of the
            // input parameters in the device description.
            foreach (var inputArgument in InputArguments)
            {
                AddInputArgument(writer, inputArgument);
            }
        }

        /// <summary>
        /// Add an input argument to the given writer.
        /// Only supported types are written, e.g. bool, int, float, string, enum entries and parameter identifiers.
        /// Other types are ignored.
        /// </summary>
        /// <param name="writer">The writer to add the argument to.</param>
        /// <param name="inputArgument">The argument to be added.</param>
        private void AddInputArgument(BinaryWriter writer, object inputArgument)
        {
            // A null argument writes nothing and MessageContentLength skips it too, so the
            // declared length and the written bytes stay equal.
            if (inputArgument == null)
                return;
            // Exact type matches are used, so derived or boxed-as-other types fall through and are
            // not written.
            if (inputArgument.GetType() == typeof(bool))
                writer.Write((bool)inputArgument);
            else if (inputArgument.GetType() == typeof(byte))
                writer.Write((byte)inputArgument);
            else if (inputArgument.GetType() == typeof(sbyte))
                writer.Write((sbyte)inputArgument);
            else if (inputArgument.GetType() == typeof(Int16))
                writer.Write((Int16)inputArgument);
            else if (inputArgument.GetType() == typeof(UInt16))
                writer.Write((UInt16)inputArgument);
            else if (inputArgument.GetType() == typeof(Int32))
                writer.Write((Int32)inputArgument);
            else if (inputArgument.GetType() == typeof(UInt32))
                writer.Write((UInt32)inputArgument);
            else if (inputArgument.GetType() == typeof(Int64))
                writer.Write((Int64)inputArgument);
            else if (inputArgument.GetType() == typeof(UInt64))
                writer.Write((UInt64)inputArgument);
            else if (inputArgument.GetType() == typeof(char))
                writer.Write((char)inputArgument);
            else if (inputArgument.GetType() == typeof(string))
                writer.Write((string)inputArgument);
            else if (inputArgument.GetType() == typeof(float))
                writer.Write((float)inputArgument);
            else if (inputArgument.GetType() == typeof(double))
                writer.Write((double)inputArgument);
            else if (inputArgument.GetType() == typeof(EnumEntry))
            {
                var enumEntry = (EnumEntry)inputArgument;
                // The enum value is written with the byte size and signedness of its parent
                // definition, not as a fixed int.
                EnumEntry.AddToWriter(writer, enumEntry.Index, enumEntry.Parent);
            }
            else if(inputArgument.GetType() == typeof(ParameterIdentifier))
            {
                var parameterIdentifier = inputArgument as ParameterIdentifier;
                if(parameterIdentifier != null)
                {
                    writer.Write(parameterIdentifier.AxisId);
                    writer.Write(parameterIdentifier.Id);
                    writer.Write(parameterIdentifier.Indexer);
                    writer.Write(parameterIdentifier.ListIndexer);
                }
            }
        }

        /// <summary>
        /// Read the value of the given output parameter from reader.
        /// </summary>
        /// <param name="reader">The BinaryReader in the answer with the bytes of the answer.</param>
        /// <param name="outputParameter">The output parameter which describes the data type.</param>
        /// <returns>The value as the given type.</returns>
        private object GetOutputArgument(BinaryReader reader, IMethodVarDefinition outputParameter)
        {
            if (outputParameter != null)
            {
                if (outputParameter.ValueType == typeof(bool))
                    return reader.ReadBoolean();
                if (outputParameter.ValueType == typeof(byte))
                    return reader.ReadByte();
                if (outputParameter.ValueType == typeof(sbyte))
                    return reader.ReadSByte();
                if (outputParameter.ValueType == typeof(Int16))
                    return reader.ReadInt16();
                if (outputParameter.ValueType == typeof(UInt16))
                    return reader.ReadUInt16();
                if (outputParameter.ValueType == typeof(Int32))
                    return reader.ReadInt32();
                if (outputParameter.ValueType == typeof(UInt32))
                    return reader.ReadUInt32();
                if (outputParameter.ValueType == typeof(Int64))
                    return reader.ReadInt64();
                if (outputParameter.ValueType == typeof(UInt64))
                    return reader.ReadUInt64();
                if (outputParameter.ValueType == typeof(char))
                    return reader.ReadChar();
                if (outputParameter.ValueType == typeof(string))
                    return reader.ReadString();
                if (outputParameter.ValueType == typeof(float))
                    return reader.ReadSingle();
                if (outputParameter.ValueType == typeof(double))
                    return reader.ReadDouble();
                // Enum outputs are returned as the raw integer of the definition's width, not as
                // an EnumEntry; an unsupported byte size returns null without reading.
                if (outputParameter.ValueType == typeof(EnumEntry))
                {
                    var signed = outputParameter.EnumDefinition.EnumValueSigned;
                    var bytes = outputParameter.EnumDefinition.EnumByteSize;

                    if (signed && bytes == 1)
                        return reader.ReadSByte();
                    if (!signed && bytes == 1)
                        return reader.ReadByte();
                    if (signed && bytes == 2)
                        return reader.ReadInt16();
                    if (!signed && bytes == 2)
                        return reader.ReadUInt16();
                    if (signed && bytes == 4)
                        return reader.ReadInt32();
                    if (!signed && bytes == 4)
                        return reader.ReadUInt32();
                    if (signed && bytes == 8)
                        return reader.ReadInt64();
                    if (!signed && bytes == 8)
                        return reader.ReadUInt64();
                }
                else if (outputParameter.ValueType == typeof(ParameterIdentifier))
                {
                    if(typeof(ParameterIdentifier) == outputParameter.ValueType)
                    {
                        // Reads 2 + 4 + 2 + 2 = 10 bytes; this only lines up with the writer when
                        // its property types have those widths.
                        ushort axisId = reader.ReadUInt16();
                        uint id = reader.ReadUInt32();
                        ushort indexer = reader.ReadUInt16();
                        ushort listIndexer = reader.ReadUInt16();
                        return new ParameterIdentifier(null, axisId, id, indexer, listIndexer);
                    }
                }
            }

            // Unsupported types return null without consuming bytes, so later parameters are read
            // from the position of this one.
            return null;
        }
        /// <summary>
        /// Get the summed up size of byte's needed to store all arguments in the methodArgumentValues Array to one array.
        /// </summary>
        /// <param name="methodArgumentValues">An Array with the arguments.</param>
        /// <returns>The summed up size of byte's needed to store all arguments in the methodArgumentValues Array to one array.</returns>
        /// <exception cref="ArgumentException">A type is not supported in this method. Size cannot be calculated.</exception>
        private uint GetSizeOfTypesInByte(IEnumerable<object> methodArgumentValues)
        {
            uint size = 0;
            foreach (var methodArgumentValue in methodArgumentValues)
            {
                // Enum entries count the byte size of their parent definition, matching how
                // AddInputArgument writes them.
                if (methodArgumentValue is EnumEntry)
                {
                    size += (methodArgumentValue as EnumEntry).Parent.EnumByteSize;
                }
                else if (methodArgumentValue is bool)
                {
                    size += 1;
                }
                else if (methodArgumentValue is byte)
                {
                    size += 1;
                }
                else if (methodArgumentValue is sbyte)
                {
                    size += 1;
                }
                else if (methodArgumentValue is Int16)
                {
                    size += 2;
                }
                else if (methodArgumentValue is UInt16)
                {
                    size += 2;
                }
                else if (methodArgumentValue is int)
                {
                    size += 4;
                }
                else if (methodArgumentValue is UInt32)
                {
                    size += 4;
                }
                else if (methodArgumentValue is long)
                {
                    size += 8;
                }
                else if (methodArgumentValue is ulong)
                {
                    size += 8;
                }
                else if (methodArgumentValue is float)
                {
                    size += 4;
                }
                else if (methodArgumentValue is double)
                {
                    size += 8;
                }
                else if (methodArgumentValue is string)
                {
                    // BinaryWriter writes a 7-bit encoded length prefix followed by the UTF-8 bytes.
                    var byteCount = (uint)Encoding.UTF8.GetByteCount((string)methodArgumentValue);
                    size += byteCount;
                    do { size++; byteCount >>= 7; } while (byteCount != 0);
                }
                else
                {
                    size += (uint)Marshal.SizeOf(methodArgumentValue.GetType());
                }
            }

            return size;
        }
    }
}
