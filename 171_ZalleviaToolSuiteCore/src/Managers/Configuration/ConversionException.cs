using System;

namespace Zallevia.ToolSuite.Core.Managers.Configuration
{
	/// <summary>
	/// An exception which is thrown when a 
	/// configuration value couldn't be converted to a specific type.
	/// </summary>
	public class ConversionException : Exception
	{
		public object Value { get; }
		public Type Type { get; }

		public ConversionException(object value, Type type, string message)
			: base(message)
		{
			Value = value;
			Type = type;
		}

		public ConversionException(object value, Type type)
			: base($"Cannot convert value of {value} to type {type}")
		{
			Value = value;
			Type = type;
		}
	}
}
