/*
 * Recoverable exception that carries a server error number and, optionally, a resource name with
 * format parameters. Its Message puts a prefix before the base message: a layer label chosen from
 * the high bits of the number, then its hex value, then the member name when the number is a
 * defined CommonRemotingError. CommonResourceKey builds a lookup key from the number and resource
 * name, and GetCommonResourceParameters hands out a copy of the parameters.
 */
using System;
using System.Text;
using System.Globalization;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace Syritia.CommonRemoting {
    [Serializable()]
    public sealed class CommonRemotingServerException : CommonRemotingRecoverableException {

        private readonly long errorNumber;
        private readonly string resourceName;
        private readonly object[] parameters;

        public CommonRemotingServerException() {
        }

        public CommonRemotingServerException(string message) : base(message) {
        }

        public CommonRemotingServerException(string message, Exception innerException) : base(message, innerException) {
        }

        public CommonRemotingServerException(long errorNumber, string message) : base(message) {
            this.errorNumber = errorNumber;
        }


        /// <summary>
        /// Null parameters become an empty array, so this constructor never stores null. The other
        /// constructors leave the array null, which GetCommonResourceParameters also treats as
        /// empty.
        /// </summary>
        public CommonRemotingServerException(long messageNumber, string resourceName, object[] parameters) {
            this.errorNumber = messageNumber;
            this.resourceName = resourceName;
            if (parameters == null) {
                this.parameters = new object[0];
            }
            else {
                this.parameters = parameters;
            }
        }

        public long ErrorNumber {
            get {
                return errorNumber;
            }
        }

        public string ResourceName {
            get {
                return resourceName;
            }
        }

        public string CommonResourceKey {
            get {
                if (string.IsNullOrEmpty(resourceName))
                {
                    return null;
                }

                // Example: errorNumber 0x1A and resource name "Errors" give "MSG0000001A@Errors".
                // X8 pads the number to at least eight hex digits.
                return string.Format(CultureInfo.InvariantCulture, "MSG{0:X8}@{1}", errorNumber, resourceName);                
            }
        }

        public override string Message {
            get {
                StringBuilder errorMessage = new StringBuilder();

                // Bit 31 is tested before bit 30, so a number with both set, such as 0xC0000001,
                // gets the communication-layer label.
                if ((errorNumber & 0x80000000) != 0)
                {
                    errorMessage.AppendFormat("Communication error on communcation layer 0x{0:X}", errorNumber);
                }
                else if ((errorNumber & 0x40000000) != 0)
                {
                    errorMessage.AppendFormat("Communication error on remoting layer 0x{0:X}", errorNumber);
                }
                else
                {
                    errorMessage.AppendFormat("Communication error 0x{0:X}", errorNumber);
                }

                // The enum name is appended only for values defined in CommonRemotingError; other
                // numbers show just the hex value before the colon.
                if (System.Enum.IsDefined(typeof(CommonRemotingError), errorNumber))
                {
                    errorMessage.Append(" ");
                    errorMessage.Append(Enum.GetName(typeof(CommonRemotingError), errorNumber));
                }

                errorMessage.Append(": ");
                errorMessage.Append(base.Message);

                return errorMessage.ToString();
            }
        }


        /// <summary>
        /// Clone gives a shallow copy. Callers can replace entries without touching the stored
        /// array, but the element objects are shared.
        /// </summary>
        public object[] GetCommonResourceParameters()
        {
            if (this.parameters == null) {
                return new object[0];
            }
            return (object[]) this.parameters.Clone();
        }

        private CommonRemotingServerException(SerializationInfo info, StreamingContext context) : base(info, context) {
            if (info == null) {
                throw new ArgumentNullException("info");
            }
            // Only ErrorNumber and ResourceName are serialized. The parameters stay null after
            // deserialization, so GetCommonResourceParameters then returns an empty array.
            errorNumber = info.GetUInt32("ErrorNumber");
            resourceName = info.GetString("ResourceName");
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter=true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context) {
            base.GetObjectData(info, context);

            if (info == null) {
                throw new ArgumentNullException("info");
            }
            info.AddValue("ErrorNumber", errorNumber);
            info.AddValue("ResourceName", resourceName);
        }
    }
}
