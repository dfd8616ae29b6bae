/*
 * Immutable value that identifies a breakpoint by assembly name, method handle and native offset.
 * Its equality and hashing treat the assembly name case-insensitively, so it can serve as a
 * dictionary or set key.
 */
using System;
using System.Globalization;

namespace Syritia.CommonRemoting.Internal
{
	internal sealed class BreakpointPosition : IEquatable<BreakpointPosition>
	{
		public BreakpointPosition(string assemblyName, uint methodHandle, uint offsetNative)
		{
			AssembylName = assemblyName;
			MethodHandle = methodHandle;
			OffsetNative = offsetNative;
		}

		public string AssembylName { get; private set; }

		public uint MethodHandle { get; private set; }

		public uint OffsetNative { get; private set; }

		public override bool Equals(object obj)
		{
			return Equals(obj as BreakpointPosition);
		}

		public override int GetHashCode()
		{
			// AssembylName is hashed ignoring case, matching Equals.
			int result = this.MethodHandle.GetHashCode() ^ this.OffsetNative.GetHashCode();
			if (this.AssembylName != null)
				result ^= StringComparer.OrdinalIgnoreCase.GetHashCode(this.AssembylName);

			return result;
		}

		/// <summary>
		/// The offset is printed as lowercase hex padded to at least four digits, so an offset of
		/// 26 shows as 0x001a.
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture,
			                     "Assembly = {0}, Method = {1}, Offset = 0x{2:x4}",
			                     this.AssembylName, this.MethodHandle, this.OffsetNative);
		}

		/// <summary>
		/// Handles and offsets must match exactly, while the assembly names are compared ordinally
		/// ignoring case; two null names compare equal.
		/// </summary>
		public bool Equals(BreakpointPosition other)
		{
			// This is a reference comparison, because the class defines no == operator.
			if (other == this)
				return true;

			if (other == null)
				return false;

			return this.MethodHandle == other.MethodHandle &&
			       this.OffsetNative == other.OffsetNative &&
			       string.Compare(this.AssembylName, other.AssembylName, StringComparison.OrdinalIgnoreCase) == 0;
		}
	}
}
