/*
 * Secure service that returns a connection's DiagReg through an out parameter, together with a
 * ModbusClientResult.
 */
namespace Arp.Io.ModbusClient.Services.Internal {

	using global::System;
	using global::Arp.Base.Rsc.Commons.Services;

	[RscService ( "Arp" )]
	[Secure]
	unsafe public interface IModbusClientDiagService
	{
		[RscMethod ( 1 )]
		ModbusClientResult GetDiagInfo ( uint connectionId, out DiagReg diagRegs );
	}
}
