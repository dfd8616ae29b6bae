using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Zallevia.ToolSuite.Core.Jobs
{
	/// <summary>
	/// Read-only view of a job except Params; implementers should raise PropertyChanged when
	/// Progress or State change.
	/// </summary>
	public interface IJob : INotifyPropertyChanged
	{
		/// <summary>
		///     Execution progress in percent
		///     <remarks>0 - 100</remarks>
		/// </summary>
		/// <value>
		///     The progress.
		/// </value>
		double Progress { get; }

		/// <summary>
		///     Human readable state
		/// </summary>
		/// <value>
		///     The state.
		/// </value>
		string State { get; }

		/// <summary>
		///     Human readable job title
		/// </summary>
		/// <value>
		///     The name.
		/// </value>
		string Name { get; }

		/// <summary>
		/// Params is settable through the interface, unlike the other members; it is a key/value
		/// array that may be null.
		/// </summary>
		KeyValuePair<string, string>[] Params { get; set; }

		/// <summary>
		///     Job identifier
		/// </summary>
		/// <value>
		///     The id.
		/// </value>
		Guid Id { get; }
	}
}
