/*
 * Turns a dot-separated hostname into its ASCII form by encoding each label with
 * IdnMapping.GetAscii, so non-ASCII labels become ACE labels starting with xn--.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using System;
using System.Globalization;
using System.Text;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.PROFINET
{
	/// <summary>
	/// Convert the provided hostname with unicode characters to RFC3490 encoded octets.
	/// </summary>
	public class ConvertRfc3490UnicodeToAscii : FunctionCalc
	{
		#region Fields
		private static readonly IdnMapping IdnMapper = new IdnMapping();

		#endregion

		#region Protected methods

		protected override Zallevia.EditorSDK.Data.Variant Calculate()
		{
			Zallevia.EditorSDK.Data.Variant result;

			string hostname = Operands[0].Var.Value.StringValue;
			hostname = hostname.TrimEnd(new[]{'\0'});
			// Lowercasing with the invariant culture before encoding makes the result independent
			// of the input's case and of the current culture.
			hostname = hostname.ToLowerInvariant();
			var ascii = new StringBuilder();
			string[] labels = hostname.Split(new[]{'.'});
			foreach (var label in labels)
			{
				// Empty labels are skipped, and a label that GetAscii rejects is dropped silently,
				// so the output may have fewer labels than the input.
				if(label.Length == 0) continue;
				try
				{
					ascii.AppendFormat("{0}.", IdnMapper.GetAscii(label));
				}
				catch (Exception)
				{
				}
			}
			// Strips the trailing dot left by the format string; an input with no usable labels
			// returns an empty string.
			if(ascii.Length > 0)
				ascii.Remove(ascii.Length - 1 , 1);
			result = ascii.ToString();
			return result;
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
		/// Operation ("ConvertRfc3490UnicodeToAscii").
		/// </summary>
		protected override string Operation
		{
			get { return "ConvertRfc3490UnicodeToAscii"; }
		}

		#endregion
	}
}
