using System;

namespace Zallevia.CPX.CI
{
    public class ModuleDiagnosis : IEquatable<ModuleDiagnosis>
    {
        public ModuleError Error { get; set; }
        public int ChannelNumber { get; set; }
        public int ErrorNumber { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleDiagnosis" /> class.
        /// </summary>
        /// <param name="first">The first.</param>
        /// <param name="second">The second.</param>
        public ModuleDiagnosis(byte first, byte second)
        {
            Error = (ModuleError)((first & 0xC0) >> 6);
            ChannelNumber = (first & 0x3F);
            ErrorNumber = (second);
        }

        #region Equality Members

        /// <summary>
        /// Determines whether the specified <see cref="ModuleDiagnosis" /> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="ModuleDiagnosis" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="ModuleDiagnosis" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(ModuleDiagnosis other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            return this.Error == other.Error && this.ChannelNumber == other.ChannelNumber && this.ErrorNumber == other.ErrorNumber;

        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" /> is equal to this instance.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            return obj.GetType() == this.GetType() && Equals((ModuleDiagnosis)obj);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
        /// </returns>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = (int)this.Error;
                hashCode = (hashCode * 397) ^ this.ChannelNumber;
                hashCode = (hashCode * 397) ^ this.ErrorNumber;
                return hashCode;
            }
        }
        public static bool operator ==(ModuleDiagnosis left, ModuleDiagnosis right)
        {
            return Equals(left, right);
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator !=(ModuleDiagnosis left, ModuleDiagnosis right)
        {
            return !Equals(left, right);
        }


        #endregion
    }
}
