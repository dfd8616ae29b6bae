/*
 * Read-only result holding one error byte and a sequence of diagnosis messages.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication
{
	using System.Collections.Generic;

	using CommonLibBase;

	public interface IDiagnosisMessageResult
	{
		#region Public Properties

		byte Error { get; }

		IEnumerable<DiagnosisMessage> DiagnosisMessages { get; }

		#endregion Public Properties
	}
}
