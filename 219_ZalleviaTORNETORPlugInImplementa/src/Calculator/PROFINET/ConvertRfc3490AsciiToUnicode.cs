/*
 * Turns a dot-separated hostname that contains ACE labels into Unicode, label by label, using
 * IdnMapping.GetUnicode.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using System;
using System.Globalization;
using System.Text;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.PROFINET
{
	/// <summary>
	/// Convert the provided hostname with RFC3490 encoded octets to unicode representation.
	/// </summary>
	public class ConvertRfc3490AsciiToUnicode : FunctionCalc
	{
		#region Fields
		/// <summary>
		/// Created once and shared by every call of this class.
		/// </summary>
		private static readonly IdnMapping IdnMapper = new IdnMapping();

		#endregion

		#region Protected methods

		protected override Zallevia.EditorSDK.Data.Variant Calculate()
		{
			Zallevia.EditorSDK.Data.Variant result;
			string hostname = Operands[0].Var.Value.StringValue;
			// Trailing NUL characters are stripped so they do not end up inside the last label.
			hostname = hostname.TrimEnd(new[] { '\0' });
			var unicode = new StringBuilder();
			string[] labels = hostname.Split(new[] { '.' });
			foreach (var label in labels)
			{
				// Empty labels from leading, trailing or doubled dots are skipped, so "a..b"
				// yields "a.b".
				if (label.Length == 0) continue;
				// A label that GetUnicode rejects is dropped without an error, so the output can
				// contain fewer labels than the input.
				try
				{
					unicode.AppendFormat("{0}.", IdnMapper.GetUnicode(label));
				}
				catch (Exception)
				{
				}
			}
			// Removes the dot appended after the last label; when every label was skipped, the
			// result is an empty string.
			if(unicode.Length > 0)
				unicode.Remove(unicode.Length - 1, 1);
			result = unicode.ToString();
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
		/// Operation ("ConvertRfc3490AsciiToUnicode").
		/// </summary>
		protected override string Operation
		{
			get { return "ConvertRfc3490AsciiToUnicode"; }
		}

		#endregion
	}
}
