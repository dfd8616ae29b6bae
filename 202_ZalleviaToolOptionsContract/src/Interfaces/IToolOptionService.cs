/*
 * Declares a service contract that lists the tool options and exposes an event carrying event
 * arguments for changed ones.
 */
using System;
using System.Collections.Generic;

using Zallevia.ToolOptions.Contract.Dtos;

namespace Zallevia.ToolOptions.Contract.Interfaces
{
	public interface IToolOptionService
	{
		event EventHandler<ToolOptionsChangedEventArgs> ToolOptionsChanged;
		IEnumerable<ToolOptionDto> GetAllOptions();
	}
}
