/*
 * Event arguments holding a snapshot of the tool options reported as changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Zallevia.ToolOptions.Contract.Dtos;

namespace Zallevia.ToolOptions.Contract.Interfaces
{
	public class ToolOptionsChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Leaves ChangedToolOptions null.
		/// </summary>
		public ToolOptionsChangedEventArgs()
		{
		}

		public ToolOptionsChangedEventArgs(IEnumerable<ToolOptionDto> changedToolOptions)
		{
			// ToArray copies the sequence once, so later changes to the source don't show here; a
			// null argument throws.
			this.ChangedToolOptions = changedToolOptions.ToArray();
		}

		public virtual IEnumerable<ToolOptionDto> ChangedToolOptions { get; }
	}
}
