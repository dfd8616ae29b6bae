using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.PROFINET
{
	/// <summary>
	/// Returns true if the specified device name is a valid DNS hostname. Here we consider invalid also those hostnames
	/// that are used for name resolution by PNIO. The device name may not exceed 240 characters.
	/// 
	/// By the definition at <see href="http://en.wikipedia.org/wiki/Hostname#Restrictions_on_valid_host_names">Wikipedia</see>.
	/// "Each label must be 1 to 63 characters long, consisting only of the letters A to Z, 
	/// the digits 0 to 9 and the minus sign (-) [...] Labels cannot begin or end with a minus sign. 
	/// Some of the labels may used in http://en.wikipedia.org/wiki/International_domain_name. 
	/// They begin with the characters xn-- and are the result of converting the literal to punycode."
	/// </summary>
	public class IsValidProfinetDeviceName : FunctionCalc
	{
		#region Fields

		/// <summary>
		/// Regular expression to validate "port-xxx" and "port-xxx-xxxxx" values.
		/// </summary>
		private static readonly Regex InvalidFirstLabelExpression = new Regex(@"^port-\d\d\d$|^port-\d\d\d-\d\d\d\d\d$", RegexOptions.Compiled);
		/// <summary>
		/// Regular expression to detect names in the form of an IP address "n.n.n.n".
		/// </summary>
		private static readonly Regex InvalidStationNameExpression = new Regex(@"^(\d{1,3}\.){3}\d{1,3}$", RegexOptions.Compiled);
		/// <summary>
		/// Regular expression to validate single label.
		/// </summary>
		private static readonly Regex ValidLabelExpression = new Regex(@"^([a-z0-9-]{1,63})$", RegexOptions.Compiled);
		/// <summary>
		/// Converts each label to its ASCII form so that Unicode labels can be checked against the
		/// ASCII label pattern.
		/// </summary>
		private static readonly IdnMapping IdnMapper = new IdnMapping();

		#endregion

		#region Protected methods

		protected override Zallevia.EditorSDK.Data.Variant Calculate()
		{
			Zallevia.EditorSDK.Data.Variant result;

			string deviceName = Operands[0].Var.Value.StringValue;
			result = Validate(deviceName);

			return result;
		}
		/// <summary>
		/// Returns true for an empty name, which counts as valid. Any exception, for example from
		/// IdnMapping on an invalid label, counts as invalid.
		/// </summary>
		private static bool Validate(string deviceName)
		{
			try
			{
				// Trailing NULs are stripped before checking because the value may arrive as a
				// fixed-size buffer.
				deviceName = deviceName.TrimEnd(new[] { '\0' });

				if (deviceName.Equals(string.Empty)) return true;
				if (deviceName.Length > 240) return false;

				if (deviceName.StartsWith(".") || deviceName.EndsWith(".")) return false;

				// Names shaped like a dotted IPv4 address are rejected.
				var match = InvalidStationNameExpression.Match(deviceName);
				if (match.Success) return false;

				string[] labels = deviceName.Split(new[] { '.' });

				// Only the first label is tested against the port-xxx forms.
				match = InvalidFirstLabelExpression.Match(labels[0]);
				if (match.Success) return false;

				foreach (var label in labels)
				{
					// Split yields empty labels for consecutive dots, so "a..b" fails the minimum
					// length check.
					if (label.Length > 63 || label.Length < 1) return false;
					if (label.StartsWith("-") || label.EndsWith("-")) return false;
					// Labels already in punycode form are rejected, and only their Unicode form is
					// accepted.
					if (label.StartsWith("xn--")) return false;
					// The ASCII form must be lowercase, so uppercase input fails the pattern.
					match = ValidLabelExpression.Match(IdnMapper.GetAscii(label));
					if (!match.Success) return false;
				}
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Required number of operands (1).
		/// </summary>
		protected override int RequiredOperands
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// Maximum number of operands (1).
		/// </summary>
		protected override int MaxOperands
		{
			get
			{
				return RequiredOperands;
			}
		}

		/// <summary>
		/// Operation ("IsValidProfinetDeviceName").
		/// </summary>
		protected override string Operation
		{
			get { return "IsValidProfinetDeviceName"; }
		}

		#endregion
	}
}
