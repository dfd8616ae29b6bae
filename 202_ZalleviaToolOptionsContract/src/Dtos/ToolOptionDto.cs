/*
 * Carries one tool option as a name paired with an untyped value.
 */
using System;

namespace Zallevia.ToolOptions.Contract.Dtos
{
	[Serializable]
	public struct ToolOptionDto
	{
		public string Name { get; set; }
		public object Value { get; set; }
	}
}
