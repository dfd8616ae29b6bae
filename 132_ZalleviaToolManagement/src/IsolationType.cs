	namespace Zallevia.ToolManagement
	{
		/// <summary>
		/// Enumeartion for isolation types
		/// </summary>
		public enum IsolationType
		{
			/// <summary>
			/// ProcessType of any bitness
			/// </summary>
			ProcessAny,
			/// <summary>
			/// ProcessType 32Bit
			/// </summary>
			Process32,
			/// <summary>
			/// ProcessType 64Bit
			/// </summary>
			Process64,
			/// <summary>
			/// AppDomain
			/// </summary>
			AppDomain,
			/// <summary>
			/// AppDomain with its own WPF dispatcher main thread
			/// </summary>
			AppDomainWithOwnMainThread,
			/// <summary>
			/// Embedded into process hosting Codesys
			/// </summary>
			ProcessCodesys,
			/// <summary>
			/// ProcessType 64Bit hosting Codesys
			/// </summary>
			ProcessCodesys64,
		}
	}
