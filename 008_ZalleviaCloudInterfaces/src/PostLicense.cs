/*
 * Same fields as License plus ItemId. Every property is a plain settable value, with no
 * constructor defaults and no validation.
 */
using System;

namespace Zallevia.Cloud.Interfaces
{
    public class PostLicense
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string ContainerTypeId { get; set; }

        public string ProductKey { get; set; }

        public string FirmId { get; set; }

        public string ItemId { get; set; }

        public string ContainerSerialNumber { get; set; }

        public Uri Url { get; set; }

        public string ErrorText { get; set; }

        public ActivationInformation ActivationInformation { get; set; }
    }
}
