namespace Arp.Io.ProfinetStack.Device.Services.Internal {

	using global::System;

	/// <summary>
	/// PROFINET IO:  DiagnosisToChannelMapping.dt_identifiers
	/// </summary>
	public enum DiagnosisType : ushort
	{
		/// <summary>
		/// Invalid or unsupported identifier
		/// </summary>
		None = 0,
		/// <summary>
		///  default identifier of diagnosis
		/// </summary>
		ChannelDiagnosis = 32768,
		/// <summary>
		/// ExtChannelDiagnosis
		/// </summary>
		ExtendedChannelDiagnosis = 2 + 32768,
		/// <summary>
		/// Extended diagnosis with 	qualifier
		/// </summary>
		QualifiedChannelDiagnosis = 3 + 32768,
	}
}
