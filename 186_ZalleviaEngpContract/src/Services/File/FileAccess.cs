using JetBrains.Annotations;

namespace Zallevia.Engp.Contract.Services.File
{
	/// <summary>
	///     Specifies the desired access mode when a file is opened in regard to <see cref="IFileService" />.
	/// </summary>
	[PublicAPI]
	public enum FileAccess : ushort
	{
		/// <summary>
		///     FILE_ACCESS_READONLY
		/// </summary>
		Read = 0x0,

		/// <summary>
		///     FILE_ACCESS_WRITEONLY
		/// </summary>
		Write = 0x1
	}
}
