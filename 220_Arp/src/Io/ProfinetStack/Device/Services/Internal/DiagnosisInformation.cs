/*
 * Diagnosis entry passed to SetDiagnosis and ClearDiagnosis, addressed by a SubmoduleAddress.
 */
namespace Arp.Io.ProfinetStack.Device.Services.Internal {

	using global::System;
	using global::System.Runtime.InteropServices;
	using global::Arp.Io.ProfinetStack.System.Internal.Commons;

	[StructLayout ( LayoutKind.Sequential )]
	unsafe public struct DiagnosisInformation
	{
		public SubmoduleAddress Address;
		/// <summary>
		/// DiagnosisType values are 32768, 32770 and 32771, or 0 for None.
		/// </summary>
		public DiagnosisType UserStructureIdentifier;
		public ushort ChannelErrorType;
		public ushort ExtChannelErrorType;
		public uint ExtChannelAddValue;
		/// <summary>
		/// A uint ChannelQualifier.
		/// </summary>
		public ChannelQualifier QualifiedChannelQualifier;
	}
}
