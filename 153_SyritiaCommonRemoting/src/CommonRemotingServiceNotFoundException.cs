/*
 * Exception for a service that could not be located, optionally naming the service and the
 * component that was searched. When a service name is present, Message is rebuilt around the base
 * message from the service and component names. Otherwise the base message is returned unchanged.
 */
using System;
using System.Globalization;

namespace Syritia.CommonRemoting {

    public sealed class CommonRemotingServiceNotFoundException : CommonRemotingException {

        private string service = String.Empty;
        private string component = string.Empty;

        public CommonRemotingServiceNotFoundException() {
        }

        public CommonRemotingServiceNotFoundException(string message) : base(message) {
        }

        public CommonRemotingServiceNotFoundException(string message, Exception innerException) : base(message, innerException) {
        }

        public CommonRemotingServiceNotFoundException(string message, string service, string component) : base(message) {
            this.service = service;
            this.component = component;
        }

        public CommonRemotingServiceNotFoundException(string service, string component) {
            this.service = service;
            this.component = component;
        }

        /// <summary>
        /// VerifyServiceArgument runs while the chained constructor's arguments are evaluated. A
        /// null Type therefore raises ArgumentNullException before FullName is touched. The
        /// component is left empty.
        /// </summary>
        public CommonRemotingServiceNotFoundException(Type service) : this(VerifyServiceArgument(service).FullName, String.Empty) {
        }

        public override string Message {
            get {
                string message = base.Message;

                if (!String.IsNullOrEmpty(service)) {
                    // Example: service "Demo.IClock", component "Core" and message "timeout" give
                    // "Cannot find the service 'Demo.IClock' in the component 'Core': timeout".
                    // Constructors without a message put the default Exception text there instead.
                    message = String.Format(CultureInfo.InvariantCulture, "Cannot find the service '{0}'", service);

                    if (!String.IsNullOrEmpty(component)) {
                        message += String.Format(CultureInfo.InvariantCulture, " in the component '{0}'", component);
                    }

                    message += String.Format(CultureInfo.InvariantCulture, ": {0}", base.Message);
                }

                return message;
            }
        }

        private static Type VerifyServiceArgument(Type service) {
            if (service == null) {
                throw new ArgumentNullException("service");
            }
            return service;
        }
    }
}
