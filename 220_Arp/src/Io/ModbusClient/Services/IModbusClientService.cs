/*
 * Secure Modbus client service: CreateServerConfiguration hands back a connectionId, and every
 * later connect, disconnect, delete and function-code call takes that id. Each method returns a
 * ModbusClientResult.
 */
namespace Arp.Io.ModbusClient.Services {

	using global::System;
	using global::Arp.Base.Rsc.Commons.Services;

	[RscService ( "Arp" )]
	[Secure]
	unsafe public interface IModbusClientService
	{
		[RscMethod ( 1 )]
		ModbusClientResult CreateServerConfiguration ( ServerConfiguration configuration, out uint connectionId );
		[RscMethod ( 2 )]
		ModbusClientResult GetServerConfiguration ( out ServerConfiguration[] configuration );
		[RscMethod ( 3 )]
		ModbusClientResult DeleteServerConfiguration ( uint connectionId );
		[RscMethod ( 4 )]
		ModbusClientResult ConnectServer ( uint connectionId );
		[RscMethod ( 5 )]
		ModbusClientResult DisconnectServer ( uint connectionId );
		/// <summary>
		/// Runs functionCode at address for length, and the reply is delivered as bytes in output.
		/// </summary>
		[RscMethod ( 6 )]
		ModbusClientResult ExecuteReadFunctionCode ( uint connectionId, uint functionCode, uint address, uint length, out byte[] output );
		[RscMethod ( 7 )]
		ModbusClientResult ExecuteWriteFunctionCode ( uint connectionId, uint functionCode, uint address, uint length, byte[] input );
		/// <summary>
		/// Unlike the other execute calls, this one takes no function code, and it carries separate
		/// in and out addresses and lengths.
		/// </summary>
		[RscMethod ( 8 )]
		ModbusClientResult ExecuteReadWriteFunctionCode ( uint connectionId, uint addressIn, uint addressOut, uint lengthIn, uint lengthOut, byte[] input, out byte[] output );
	}
}
