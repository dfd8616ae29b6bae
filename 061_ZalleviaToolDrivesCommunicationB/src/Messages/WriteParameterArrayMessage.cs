/*
 * Builds a request that writes a run of values into an addressed parameter array on the device,
 * and checks the reply, which echoes the same address. The base Message calls GetContentBytes to
 * serialize an axis/id/indexer address, a start index, a count, a byte length and then one encoded
 * value per element, taken from SendValues starting at StartIndex. When the reply arrives,
 * ParseMessageContent reads the return code and checks the echoed address and start index. It then
 * replaces Count with the device's count and, on a success return code, decodes the value bytes
 * into ReceiveValues. Both directions choose the element encoding from the identifier's Type, and
 * any mismatch or unsupported type goes to CommunicationErrorReport before an ArgumentException is
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.CommunicationBase.Messages
{
	/// <summary>Write parameter array method</summary>
	public abstract class WriteParameterArrayMessage : Message, IWriteParameterArrayMessage
	{
		/// <summary>
		/// Only the reply carries this two-byte return code, so MessageContentLength leaves it out
		/// while FixLengthPerOutputParameter counts it.
		/// </summary>
		private const uint ReturnCodeSize = sizeof(ushort);
		/// <summary>
		/// The address is axis id (2 bytes), parameter id (4 bytes) and indexer (2 bytes), 8 bytes
		/// in total. This matches the first three request parameter types and the three address
		/// reads in ParseMessageContent.
		/// </summary>
		private const uint AddressSize = sizeof(ushort) + sizeof(uint) + sizeof(ushort);
		private const uint StartIndexSize = sizeof(ushort);
		/// <summary>
		/// Count goes on the wire as two bytes, so one message holds at most 65535 elements.
		/// </summary>
		private const uint CountSize = sizeof(ushort);
		/// <summary>
		/// The four-byte length field holds the number of value bytes. It is written as Count *
		/// DataTypeLength and compared against that same product when a reply is parsed.
		/// </summary>
		private const uint ValueLengthSize = sizeof(uint);

		///<inheritdoc />
		public override Boolean BlockTransferCompatible => false;

		/// <inheritdoc />
		public override Type[] RequestParameters =>
			new[]
			{
				typeof ( ushort )
				, typeof ( uint )
				, typeof ( ushort )
				, typeof ( ushort )
				, typeof ( ushort )
				, typeof ( uint )
				, typeof ( byte )
			};

		///<inheritdoc />
		public override Type[] ResponseParameters =>
			new[]
			{
				typeof ( ushort )
				, typeof ( ushort )
				, typeof ( uint )
				, typeof ( ushort )
				, typeof ( ushort )
				, typeof ( ushort )
				, typeof ( uint )
				, typeof ( byte )
			};

		/// <inheritdoc />
		public ParameterArrayIdentifier ParameterArrayIdentifier { get; set; }

		/// <inheritdoc />
		public ushort StartIndex
		{
			// The getter is private, so callers can set the start offset but only this class reads
			// it. It is used as the offset into SendValues when writing and as the value the
			// reply's start index must echo.
			private get;
			set;
		}

		/// <inheritdoc />
		public ushort Count
		{
			// Count must be set before the request is serialized, because both
			// MessageContentLength and the write loop depend on it. ParseMessageContent overwrites
			// it with the count the device reports.
			get;
			set;
		}

		/// <inheritdoc />
		public List<Object> ReceiveValues { get; set; }

		/// <inheritdoc />
		public List<Object> SendValues { get; set; }

		/// <summary>Gets the fix length of the value per parameter in bytes to write.</summary>
		public static uint FixLengthPerOutputParameter => ReturnCodeSize + AddressSize + StartIndexSize + CountSize + ValueLengthSize;

		/// <inheritdoc />
		public Type DataType => ParameterArrayIdentifier.Type;

		/// <inheritdoc />
		public uint DataTypeLength => CommunicationHelper.GetValueLengthByDatatype( DataType
		                                                                            , ParameterArrayIdentifier.EnumDefinition
		                                                                            , ParameterArrayIdentifier.UnionDefinition );

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parameterArrayIdentifier">Identifier of the parameter array.</param>
		/// <param name="values">Values as Object.</param>
		/// <param name="messenger">SDK object for communication abstraction.</param>
		public WriteParameterArrayMessage( ParameterArrayIdentifier parameterArrayIdentifier
		                                   , List<Object> values
		                                   , IMessenger messenger )
			: base ( messenger )
		{
			// The identifier supplies the address fields and the element Type that selects every
			// encoding in both directions.
			ParameterArrayIdentifier = parameterArrayIdentifier;
			// SendValues keeps the reference to the caller's list, so changes made to that list
			// before serialization are what gets sent.
			SendValues = values;
		}

		///<inheritdoc />
		public override String MethodName => "Write parameter array";

		/// <inheritdoc />
		public override UInt32 MessageContentLength => AddressSize + StartIndexSize + CountSize + ValueLengthSize + Count * DataTypeLength;

		/// <inheritdoc />
		public override UInt32 BlockCount => 1;

		/// <inheritdoc />
		protected override void GetContentBytes( BinaryWriter writer )
		{
			// Header fields go out in the order of RequestParameters: the three address parts,
			// start index, count, then the byte length of the values. BinaryWriter writes each
			// multi-byte field little-endian.
			writer.Write( ParameterArrayIdentifier.AxisId );
			writer.Write( ParameterArrayIdentifier.Id );
			writer.Write( ParameterArrayIdentifier.Indexer );
			writer.Write( StartIndex );
			writer.Write( Count );
			// Count is a ushort and DataTypeLength a uint, so the product is a uint and fills the
			// four-byte length field. For 3 elements of a 2-byte type it is 6, the same amount
			// MessageContentLength adds to its 16 fixed bytes.
			writer.Write( Count * DataTypeLength );
			// Elements are read from SendValues at StartIndex + i, so for every type except String
			// the list must reach index StartIndex + Count - 1. With StartIndex 2 and Count 3,
			// indexes 2, 3 and 4 are sent.
			for ( Int32 i = 0; i < Count; i++ )
			{
				// Each Boolean is sent as a single byte: 1 for true and 0 for false.
				if ( DataType == typeof ( Boolean ) )
				{
					// The unboxing cast requires each element to be a boxed Boolean; any other
					// boxed type throws InvalidCastException.
					writer.Write( (Boolean) SendValues[StartIndex + i] == true
						              ? (byte) 0x01
						              : (byte) 0x00 );
				}
				else if ( DataType == typeof ( String ) )
				{
					// For String arrays, positions past the end of SendValues are padded with zero
					// bytes, so a shorter list still yields exactly Count bytes. The elements that
					// are present must be boxed bytes because of the cast.
					if ( StartIndex + i < SendValues.Count )
					{
						writer.Write( (byte) SendValues[StartIndex + i] );
					}
					else
					{
						writer.Write( (byte) 0x00 );
					}
				}
				else if ( DataType == typeof ( Byte ) )
				{
					// For every numeric type, each element must be boxed as exactly the array's
					// type, because an unboxing cast does not convert. BinaryWriter then writes it
					// at that type's natural size.
					writer.Write( (Byte) SendValues[StartIndex + i] );
				}
				else if ( DataType == typeof ( SByte ) )
				{
					writer.Write( (SByte) SendValues[StartIndex + i] );
				}
				else if ( DataType == typeof ( UInt16 ) )
				{
					writer.Write( (UInt16) SendValues[StartIndex + i] );
				}
				else if ( DataType == typeof ( Int16 ) )
				{
					writer.Write( (Int16) SendValues[StartIndex + i] );
				}
				else if ( DataType == typeof ( UInt32 ) )
				{
					writer.Write( (UInt32) SendValues[StartIndex + i] );
				}
				else if ( DataType == typeof ( Int32 ) )
				{
					writer.Write( (Int32) SendValues[StartIndex + i] );
				}
				else if ( DataType == typeof ( UInt64 ) )
				{
					writer.Write( (UInt64) SendValues[StartIndex + i] );
				}
				else if ( DataType == typeof ( Int64 ) )
				{
					writer.Write( (Int64) SendValues[StartIndex + i] );
				}
				else if ( DataType == typeof ( Single ) )
				{
					writer.Write( (Single) SendValues[StartIndex + i] );
				}
				else if ( DataType == typeof ( Double ) )
				{
					writer.Write( (Double) SendValues[StartIndex + i] );
				}
				else if ( DataType == typeof ( EnumEntry ) )
				{
					// Each enum value is serialized through the static AddToWriter from the
					// entry's Index and Parent.
					EnumEntry.AddToWriter( writer
					                       , ( ( EnumEntry ) SendValues[StartIndex + i] ).Index
					                       , ( ( EnumEntry ) SendValues[StartIndex + i] ).Parent );
				}
				else if ( DataType == typeof ( UnionDefinition ) && ParameterArrayIdentifier.UnionDefinition != null )
				{
					// Union elements are raw byte sequences written as they are. The length field
					// already sent assumes each element supplies exactly DataTypeLength bytes.
					writer.Write( ( ( IEnumerable<byte> ) SendValues[StartIndex + i] ).ToArray() );
				}
				else
				{
					// Reached for any Type not handled above, including a union type whose
					// identifier has no UnionDefinition. The return code shown is whatever
					// ReturnCode holds at serialization time.
					String errorMessage = String.Format( Translation.WriteParameterArrayMessageUnknownRequestText
					                                     , DataType.Name
					                                     , ReturnCode );
					String errorLogMessage = ApplicationErrorLogText + ": " + String.Format( "Unknown requested data type {0} Return Code is: {1}"
					                                                                         , DataType.Name
					                                                                         , ReturnCode );
					// The report goes out before the throw. Because of the null-conditional call,
					// nothing is reported when no CommunicationErrorReport is set, but the
					// exception is thrown either way.
					CommunicationErrorReport?.SendErrorReport( new ReportEventArgs( MethodName + " (" + ParameterArrayIdentifier + ")"
					                                                                , ApplicationErrorText
					                                                                , errorMessage
					                                                                , errorLogMessage
					                                                                , null
					                                                                , false ) );
					// Throwing here stops serialization midway, after the header and any earlier
					// elements have already gone to the writer.
					throw new ArgumentException( Translation.WriteParameterArrayMessageUnknownRequestExceptionText );
				}
			}
		}

		/// <inheritdoc />
		protected override void ParseMessageContent( byte[] messageContentResponse )
		{
			// ReceiveValues is replaced on every parse, so values from an earlier reply never mix
			// with new ones. If parsing throws, the list is left empty or only partly filled.
			ReceiveValues = new List<Object>();
			using ( MemoryStream stream = new MemoryStream( messageContentResponse ) )
			using ( BinaryReader reader = new BinaryReader( stream, Encoding.UTF8 ) )
			{
				// The reply layout follows ResponseParameters: return code, three address parts,
				// start index, count, byte length, then value bytes.
				ReturnCode = ( MethodReturnCode ) reader.ReadUInt16();
				UInt16 responseAxisId = reader.ReadUInt16();
				UInt32 responseId = reader.ReadUInt32();
				UInt16 responseIndex = reader.ReadUInt16();
				// The echoed address must match the request's axis id, id and indexer exactly.
				// Otherwise a semantic error is reported and parsing stops before any value is
				// decoded.
				if ( ParameterArrayIdentifier.AxisId != responseAxisId
				     || ParameterArrayIdentifier.Id != responseId
				     || ParameterArrayIdentifier.Indexer != responseIndex )
				{
					// The received address is shown as P{axis}.{id}.{index} next to the expected
					// identifier, with the return code appended.
					String errorMessage = UnexpectedParameterAddressText
					                      + " "
					                      + string.Format( ExpectedButWasText
					                                       , ParameterArrayIdentifier
					                                       , string.Format( "P{0}.{1}.{2}"
					                                                        , responseAxisId
					                                                        , responseId
					                                                        , responseIndex )
					                                       , String.Empty )
					                      + " "
					                      + Translation.WriteParameterArrayMessageReturnCodeText
					                      + " "
					                      + ReturnCode;
					String ErrorLogMessage = SemanticErrorLogText
					                         + ": "
					                         + UnexpectedParameterAddressLogText
					                         + " "
					                         + string.Format( ExpectedButWasLogText
					                                          , ParameterArrayIdentifier
					                                          , string.Format( "P{0}.{1}.{2}"
					                                                           , responseAxisId
					                                                           , responseId
					                                                           , responseIndex )
					                                          , String.Empty )
					                         + " Return Code is: "
					                         + ReturnCode;
					CommunicationErrorReport?.SendErrorReport( new ReportEventArgs( MethodName + " (" + ParameterArrayIdentifier + ")"
					                                                                , SemanticErrorText
					                                                                , errorMessage
					                                                                , ErrorLogMessage
					                                                                , null
					                                                                , false ) );
					throw new ArgumentException( UnexpectedParameterAddressText );
				}

				UInt16 responseStartIndex = reader.ReadUInt16();
				// The start index is checked before any value bytes are read, using the same
				// report-then-throw handling as the address.
				if ( StartIndex != responseStartIndex )
				{
					String errorMessage = UnexpectedStartIndexText
					                      + " "
					                      + string.Format( ExpectedButWasText
					                                       , StartIndex
					                                       , responseStartIndex
					                                       , String.Empty )
					                      + " "
					                      + Translation.WriteParameterArrayMessageReturnCodeText
					                      + " "
					                      + ReturnCode;
					String ErrorLogMessage = SemanticErrorLogText
					                         + ": "
					                         + UnexpectedStartIndexLogText
					                         + " "
					                         + string.Format( ExpectedButWasLogText
					                                          , StartIndex
					                                          , responseStartIndex
					                                          , String.Empty )
					                         + " Return Code is: "
					                         + ReturnCode;
					CommunicationErrorReport?.SendErrorReport( new ReportEventArgs( MethodName + " (" + ParameterArrayIdentifier + ")"
					                                                                , SemanticErrorText
					                                                                , errorMessage
					                                                                , ErrorLogMessage
					                                                                , null
					                                                                , false ) );
					throw new ArgumentException( UnexpectedStartIndexText );
				}

				// Count takes the device's value, not the requested one, so every length check and
				// decoding loop below uses the count the reply claims.
				Count = reader.ReadUInt16();
				UInt32 valueLength = reader.ReadUInt32();
				// valueLength comes off the wire and is cast to Int32; ReadBytes returns fewer
				// bytes than asked if the stream ends early, which is rejected as end of stream.
				byte[] messageValue = reader.ReadBytes( (Int32) valueLength );
				if ( messageValue.Length < valueLength )
					throw new EndOfStreamException();
				// For any other return code, no length check or decoding happens. ReceiveValues
				// stays empty and the method returns normally, so the caller must inspect
				// ReturnCode.
				if ( ReturnCode == MethodReturnCode.NoError
				     || ReturnCode == MethodReturnCode.NoErrorButChecksumError )
				{
					if ( !BitConverter.IsLittleEndian )
						Array.Reverse( messageValue );
					// The byte length must equal DataTypeLength * Count exactly. With Count 3 and
					// a 2-byte type the expected length is 6, so 4 is rejected here as too little
					// data and 8 below as too much.
					if ( DataTypeLength * Count > valueLength )
					{
						String errorMessage = TooLittleValueDataText
						                      + " "
						                      + string.Format( ExpectedButWasText
						                                       , DataTypeLength * Count
						                                       , valueLength
						                                       , "bytes" )
						                      + " "
						                      + Translation.WriteParameterArrayMessageReturnCodeText
						                      + " "
						                      + ReturnCode;
						String ErrorLogMessage = ProtocolErrorLogText
						                         + ": "
						                         + TooLittleValueDataLogText
						                         + " "
						                         + string.Format( ExpectedButWasLogText
						                                          , DataTypeLength * Count
						                                          , valueLength
						                                          , "bytes" )
						                         + " Return Code is: "
						                         + ReturnCode;
						CommunicationErrorReport?.SendErrorReport( new ReportEventArgs( MethodName + " (" + ParameterArrayIdentifier + ")"
						                                                                , ProtocolErrorText
						                                                                , errorMessage
						                                                                , ErrorLogMessage
						                                                                , null
						                                                                , false ) );
						throw new ArgumentException( TooLittleValueDataText );
					}

					// Extra bytes are refused as well, rather than ignored, with the same protocol
					// error reporting.
					if ( DataTypeLength * Count < valueLength )
					{
						String errorMessage = TooMuchValueDataText
						                      + " "
						                      + string.Format( ExpectedButWasText
						                                       , DataTypeLength * Count
						                                       , valueLength
						                                       , "bytes" )
						                      + " "
						                      + Translation.WriteParameterArrayMessageReturnCodeText
						                      + " "
						                      + ReturnCode;
						String ErrorLogMessage = ProtocolErrorLogText
						                         + ": "
						                         + TooMuchValueDataLogText
						                         + " "
						                         + string.Format( ExpectedButWasLogText
						                                          , DataTypeLength * Count
						                                          , valueLength
						                                          , "bytes" )
						                         + " Return Code is: "
						                         + ReturnCode;
						CommunicationErrorReport?.SendErrorReport( new ReportEventArgs( MethodName + " (" + ParameterArrayIdentifier + ")"
						                                                                , ProtocolErrorText
						                                                                , errorMessage
						                                                                , ErrorLogMessage
						                                                                , null
						                                                                , false ) );
						throw new ArgumentException( TooMuchValueDataText );
					}

					// The two checks above force valueLength to equal DataTypeLength * Count, so
					// this branch is reached only when the reply reports zero elements or the type
					// length is zero. That case is treated as a failed read.
					if ( valueLength == 0 )
					{
						String errorMessage = ParameterCouldNotBeReadText
						                      + " "
						                      + Translation.WriteParameterArrayMessageReturnCodeText
						                      + " "
						                      + ReturnCode;
						String ErrorLogMessage = SemanticErrorLogText
						                         + ": "
						                         + ParameterCouldNotBeReadLogText
						                         + " Return Code is: "
						                         + ReturnCode;
						CommunicationErrorReport?.SendErrorReport( new ReportEventArgs( MethodName + " (" + ParameterArrayIdentifier + ")"
						                                                                , SemanticErrorText
						                                                                , errorMessage
						                                                                , ErrorLogMessage
						                                                                , null
						                                                                , false ) );
						throw new ArgumentException( ParameterCouldNotBeReadText );
					}

					if ( DataType == typeof ( Boolean ) )
					{
						// Each element starts DataTypeLength bytes after the previous one, and
						// BitConverter reads one byte at pos, where any nonzero byte means true.
						Int32 pos = 0;
						for ( Int32 i = 0; i < Count; i++ )
						{
							ReceiveValues.Add( BitConverter.ToBoolean( messageValue, pos ) );
							pos += ( Int32 ) DataTypeLength;
						}
					}

					else if ( DataType == typeof ( String ) )
					{
						// String arrays are decoded as UTF-8 over the whole buffer, and each
						// resulting char is boxed as its own entry. The entry count is therefore
						// the character count, which drops below Count whenever multi-byte
						// sequences occur.
						ReceiveValues.AddRange( Encoding.UTF8.GetChars( messageValue ).Cast<Object>() );
					}

					else if ( DataType == typeof ( Byte ) )
					{
						// Byte and SByte arrays are indexed by i directly instead of by a
						// DataTypeLength stride, one buffer byte per element.
						for ( Int32 i = 0; i < Count; i++ )
						{
							ReceiveValues.Add( messageValue[i] );
						}
					}

					else if ( DataType == typeof ( SByte ) )
					{
						for ( Int32 i = 0; i < Count; i++ )
						{
							ReceiveValues.Add( ( SByte ) messageValue[i] );
						}
					}

					else if ( DataType == typeof ( UInt16 ) )
					{
						// The numeric branches below share this pattern: pos starts at 0 and moves
						// by DataTypeLength per element, so element i is read at offset i *
						// DataTypeLength.
						Int32 pos = 0;
						for ( Int32 i = 0; i < Count; i++ )
						{
							ReceiveValues.Add( BitConverter.ToUInt16( messageValue, pos ) );
							pos += ( Int32 ) DataTypeLength;
						}
					}

					else if ( DataType == typeof ( Int16 ) )
					{
						Int32 pos = 0;
						for ( Int32 i = 0; i < Count; i++ )
						{
							ReceiveValues.Add( BitConverter.ToInt16( messageValue, pos ) );
							pos += ( Int32 ) DataTypeLength;
						}
					}

					else if ( DataType == typeof ( UInt32 ) )
					{
						Int32 pos = 0;
						for ( Int32 i = 0; i < Count; i++ )
						{
							ReceiveValues.Add( BitConverter.ToUInt32( messageValue, pos ) );
							pos += ( Int32 ) DataTypeLength;
						}
					}

					else if ( DataType == typeof ( Int32 ) )
					{
						Int32 pos = 0;
						for ( Int32 i = 0; i < Count; i++ )
						{
							ReceiveValues.Add( BitConverter.ToInt32( messageValue, pos ) );
							pos += ( Int32 ) DataTypeLength;
						}
					}

					else if ( DataType == typeof ( UInt64 ) )
					{
						Int32 pos = 0;
						for ( Int32 i = 0; i < Count; i++ )
						{
							ReceiveValues.Add( BitConverter.ToUInt64( messageValue, pos ) );
							pos += ( Int32 ) DataTypeLength;
						}
					}

					else if ( DataType == typeof ( Int64 ) )
					{
						Int32 pos = 0;
						for ( Int32 i = 0; i < Count; i++ )
						{
							ReceiveValues.Add( BitConverter.ToInt64( messageValue, pos ) );
							pos += ( Int32 ) DataTypeLength;
						}
					}

					else if ( DataType == typeof ( Single ) )
					{
						Int32 pos = 0;
						for ( Int32 i = 0; i < Count; i++ )
						{
							ReceiveValues.Add( BitConverter.ToSingle( messageValue, pos ) );
							pos += ( Int32 ) DataTypeLength;
						}
					}

					else if ( DataType == typeof ( Double ) )
					{
						Int32 pos = 0;
						for ( Int32 i = 0; i < Count; i++ )
						{
							ReceiveValues.Add( BitConverter.ToDouble( messageValue, pos ) );
							pos += ( Int32 ) DataTypeLength;
						}
					}

					else if ( DataType == typeof ( EnumEntry ) )
					{
						Int32 pos = 0;
						for ( Int32 i = 0; i < Count; i++ )
						{
							// Entries the parser returns as null are skipped, so ReceiveValues may
							// hold fewer than Count enum entries. Later entries then sit at lower
							// list positions than their array index.
							EnumEntry enumEntry = EnumEntry.ParseEnumEntryFromByteArray( messageValue
							                                                             , pos
							                                                             , ParameterArrayIdentifier.EnumDefinition );
							if ( enumEntry != null )
							{
								ReceiveValues.Add( enumEntry );
							}

							// pos still advances for a skipped entry, so each later entry is read
							// from its own offset in the buffer.
							pos += ( Int32 ) DataTypeLength;
						}
					}

					else if ( DataType == typeof ( UnionDefinition ) && ParameterArrayIdentifier.UnionDefinition != null )
					{
						Int32 pos = 0;
						for ( Int32 i = 0; i < Count; i++ )
						{
							// Each union element becomes a new array of DataTypeLength bytes
							// copied out of the buffer, so the results do not share storage with
							// messageValue.
							byte[] valueByte = new byte[DataTypeLength];
							Array.Copy( messageValue, pos, valueByte, 0, DataTypeLength );
							ReceiveValues.Add( valueByte );
							pos += ( Int32 ) DataTypeLength;
						}
					}
					else
					{
						// Same unknown-type report and exception as during serialization. Here it
						// is raised only after the length checks have passed on a success return
						// code.
						String errorMessage = String.Format( Translation.WriteParameterArrayMessageUnknownRequestText
						                                     , DataType.Name
						                                     , ReturnCode );
						String errorLogMessage = ApplicationErrorLogText + ": " + String.Format( "Unknown requested data type {0} Return Code is: {1}"
						                                                                         , DataType.Name
						                                                                         , ReturnCode );
						CommunicationErrorReport?.SendErrorReport( new ReportEventArgs( MethodName + " (" + ParameterArrayIdentifier + ")"
						                                                                , ApplicationErrorText
						                                                                , errorMessage
						                                                                , errorLogMessage
						                                                                , null
						                                                                , false ) );
						throw new ArgumentException( Translation.WriteParameterArrayMessageUnknownRequestExceptionText );
					}
				}
			}
		}
	}
}
