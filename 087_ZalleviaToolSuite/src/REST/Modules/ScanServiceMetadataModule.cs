/*
 * Publishes Swagger metadata for the scan-service REST routes, attaching a response list,
 * parameters, models and tag to each route name. Nancy keeps each assigned lambda and calls it
 * with the route's description only when metadata is requested, so this constructor runs no route
 * logic itself. The operations follow one workflow: list the scan services, trigger a scan on one
 * instance, read the scanned devices, then address a single device by its index in that result.
 * Per-device operations include settings, features, identify, reboot, firmware, backup, restore
 * and diagnostics.
 */
using Nancy.Metadata.Swagger.Core;
using Nancy.Metadata.Swagger.Fluent;
using Nancy.Metadata.Swagger.Model;
using Nancy.Metadata.Modules;
using SwaggerMeta = Nancy.Metadata.Swagger.Core.SwaggerRouteMetadata;

namespace Zallevia.ToolSuite.REST.Modules
{
    /// <summary>
    /// Nancy's default convention pairs a metadata module with the route module of the same name
    /// minus "Metadata", so renaming this class or moving it to another namespace can detach all
    /// these descriptions from their routes.
    /// </summary>
    public class ScanServiceMetadataModule : MetadataModule<SwaggerMeta>
    {
        /// <summary>
        /// Every operation below passes this one tag to WithDescription, which groups all of them
        /// under a single "Scan Services" section in the generated Swagger document.
        /// </summary>
        private const string Tags = "Scan Services";

        /// <summary>
        /// This array is shared by reference among the operations that use it, so changing its
        /// contents would change the advertised content type for all of them at once. The
        /// backup-content operation passes its own array instead.
        /// </summary>
        private static readonly string[] _produces = { "application/json" };

        /// <summary>
        /// Each Describe key must equal the name the matching route was registered under. A key
        /// that matches no route name describes nothing, and a route without a matching key gets no
        /// Swagger entry from this module.
        /// </summary>
        public ScanServiceMetadataModule()
        {
            // Lists the scan services and takes no parameters. Its 200 model is the list wrapper
            // nested in the service-locator wrapper, and its instance IDs are the GUIDs the later
            // operations expect in their "instance" path segment.
            Describe["{53DEA8AB-0797-4D00-AD3E-B04A752680ED}"] = desc => new SwaggerMeta(desc)
                .With(i => i
                    .WithResponse("200", "OK, returned a list of all scan services available.")
                    .WithResponseModel("200", typeof(Wrappers.ServiceLocatorWrapper.ListWrapper), null)
                    .WithDescription("Returns a list of all scan services.", new[] { Tags })
                    .WithProduces(_produces)
                    .WithSummary("Returns all scan services."));

            // Triggers a scan and documents no response model, only the status codes. The optional
            // "searchtime" form field is declared through the integer helper with the values 1, 5
            // and 3, next to a description of a 1 to 5 second search window. Per the documented
            // responses, the device operations below return 404 until a scan like this one has
            // produced a result.
            Describe["{8F166798-3953-48DC-B470-D58E6C495634}"] = desc => new SwaggerMeta(desc)
                .With(i => i
                    .WithResponse("200", "OK, a scan has been triggered successfully.")
                    .WithResponse("404", "Error, no service for the given instance ID found.")
                    .WithRequestParameter("instance", "string", null, true, "The instance ID of the scan service (GUID).", "path")
                    .WithRequestParameterInt("searchtime", 1, 5, 3, null, false, "The time to search for devices: 1-5sec).", "formData")
                    .WithDescription("Executes a scan on the given instance ID.", new[] { Tags })
                    .WithSummary("Executes a scan."));

            // Returns the scanned devices for an instance. The two optional query strings are
            // described as regular expressions, one for the device type and one for the device
            // name. Per the 404 text, the same code covers both an unknown instance and a scan
            // result that is not yet available, so clients cannot tell these apart by status
            // alone.
            Describe["{1EAC89C6-AB4D-487A-B610-B903B77B9D47}"] = desc => new SwaggerMeta(desc)
                .With(i => i
                    .WithResponse("200", "OK, successfully returned a list of scanned devices.")
                    .WithResponse("404", "Error, no service for the given instance ID found, or scan result not yet available.")
                    .WithRequestParameter("instance", "string", null, true, "The instance ID of the scan service (GUID).", "path")
                    .WithRequestParameter("devicetype", "string", null, false, "The device type used to filter for specific devices (Regex).", "query")
                    .WithRequestParameter("devicename", "string", null, false, "The device name used to filter for specific devices (Regex).", "query")
                    .WithResponseModel("200", typeof(Wrappers.DeviceDescriptionListWrapper), null)
                    .WithDescription("Returns a list of scanned devices for the given instance. Please ensure a scan has been triggered before, using the POST method.", new[] { Tags })
                    .WithProduces(_produces)
                    .WithSummary("Returns a list of devices."));

            // Returns one device. "device" is declared as an integer path parameter and is an
            // index into the scanned list, not a stable identifier. The index is therefore only
            // meaningful for the scan result it was read from.
            Describe["{9C81A576-64D5-44DC-B3AB-E32F65979608}"] = desc => new SwaggerMeta(desc)
                .With(i => i
                    .WithResponse("200", "OK, returned the scanned device for the given index.")
                    .WithResponse("404", "Error, no service/no device found or scan result not yet available.")
                    .WithRequestParameter("instance", "string", null, true, "The instance ID of the scan service (GUID).", "path")
                    .WithRequestParameter("device", "integer", null, true, "The index of the scanned device.", "path")
                    .WithResponseModel("200", typeof(Wrappers.DeviceDescriptionListWrapper.DeviceDescriptionWrapper), null)
                    .WithDescription("Returns a scanned device for the given instance and device index.", new[] { Tags })
                    .WithProduces(_produces)
                    .WithSummary("Returns a device."));

            // Reads the device's communication settings. Its 200 model is the same settings-list
            // type that the settings-change operation takes as its request body and returns.
            Describe["{E636BF58-EED7-45B4-B2E5-36D2B0C618FF}"] = desc => new SwaggerMeta(desc)
                .With(i => i
                    .WithResponse("200", "OK, returned the settings of the scanned device for the given index.")
                    .WithResponse("404", "Error, no service/no device found or scan result not yet available.")
                    .WithRequestParameter("instance", "string", null, true, "The instance ID of the scan service (GUID).", "path")
                    .WithRequestParameter("device", "integer", null, true, "The index of the scanned device.", "path")
                    .WithResponseModel("200", typeof(Wrappers.DeviceDescriptionListWrapper.DeviceDescriptionWrapper.CommunicationSettingList), null)
                    .WithDescription("Returns settings of a scanned device for the given instance and device index.", new[] { Tags })
                    .WithProduces(_produces)
                    .WithSummary("Returns device settings."));

            // Changes the device's settings. The required body parameter uses the settings-list
            // type, and a 400 response is documented for a body that is not in the correct format.
            // The 200 response echoes the same model back.
            Describe["{244968B4-C546-48A6-A10B-6AD512A8D53B}"] = desc => new SwaggerMeta(desc)
                .With(i => i
                    .WithResponse("200", "OK, successfully changed the settings of the scanned device for the given index.")
                    .WithResponse("400", "Error, settings not given in a correct format.")
                    .WithResponse("404", "Error, no service/no device found or scan result not yet available.")
                    .WithRequestParameter("instance", "string", null, true, "The instance ID of the scan service (GUID).", "path")
                    .WithRequestParameter("device", "integer", null, true, "The index of the scanned device.", "path")
                    .WithRequestModel(typeof(Wrappers.DeviceDescriptionListWrapper.DeviceDescriptionWrapper.CommunicationSettingList), "body", "The settings of the device.", true, "body")
                    .WithResponseModel("200", typeof(Wrappers.DeviceDescriptionListWrapper.DeviceDescriptionWrapper.CommunicationSettingList), null)
                    .WithDescription("Changes settings of a scanned device for the given instance and device index.", new[] { Tags })
                    .WithProduces(_produces)
                    .WithSummary("Changes device settings."));

            // Returns the device's features as the function-list model nested in the device
            // wrapper. The 404 conditions are the same as for the other per-device reads.
            Describe["{5EDE1FA5-C948-4629-9CA9-A736744E5E39}"] = desc => new SwaggerMeta(desc)
                .With(i => i
                    .WithResponse("200", "OK, returned the features of the scanned device for the given index.")
                    .WithResponse("404", "Error, no service/no device found or scan result not yet available.")
                    .WithRequestParameter("instance", "string", null, true, "The instance ID of the scan service (GUID).", "path")
                    .WithRequestParameter("device", "integer", null, true, "The index of the scanned device.", "path")
                    .WithResponseModel("200", typeof(Wrappers.DeviceDescriptionListWrapper.DeviceDescriptionWrapper.DeviceFunctionList), null)
                    .WithDescription("Returns features of a scanned device for the given instance and device index.", new[] { Tags })
                    .WithProduces(_produces)
                    .WithSummary("Returns device features."));

            // Runs the identify command. A 500 response is documented alongside the usual 404 for
            // a procedure that fails. No response model or WithProduces is set, so the Swagger
            // entry advertises only status codes and no response content type.
            Describe["{90E5988B-0533-48B6-94FE-270C31C8A341}"] = desc => new SwaggerMeta(desc)
                .With(i => i
                    .WithResponse("200", "OK, identify successfully executed.")
                    .WithResponse("404", "Error, no service/no device found or scan result not yet available.")
                    .WithResponse("500", "Error, the requested procedure was not successfully.")
                    .WithRequestParameter("instance", "string", null, true, "The instance ID of the scan service (GUID).", "path")
                    .WithRequestParameter("device", "integer", null, true, "The index of the scanned device.", "path")
                    .WithDescription("Executes the identify command for the given instance ID and device index.", new[] { Tags })
                    .WithSummary("Executes the identify command."));

            // Runs the reboot command. It is documented the same way as identify: it takes the
            // instance and device path parameters, lists 200, 404 and 500, and has no response
            // model or content type.
            Describe["{B15DC394-B791-4F5F-AFBE-CDA8C8570186}"] = desc => new SwaggerMeta(desc)
                .With(i => i
                    .WithResponse("200", "OK, reboot successfully executed.")
                    .WithResponse("404", "Error, no service/no device found or scan result not yet available.")
                    .WithResponse("500", "Error, the requested procedure was not successfully.")
                    .WithRequestParameter("instance", "string", null, true, "The instance ID of the scan service (GUID).", "path")
                    .WithRequestParameter("device", "integer", null, true, "The index of the scanned device.", "path")
                    .WithDescription("Executes the reboot command for the given instance ID and device index.", new[] { Tags })
                    .WithSummary("Executes the reboot command."));

            // Returns the firmware download information. Its 200 model is the firmware job type,
            // which presumably describes the state of a download started by the upload operation
            // below.
            Describe["{8DBDC1A8-0EE7-4D7F-A0FA-200EEAC59611}"] = desc => new SwaggerMeta(desc)
                .With(i => i
                    .WithResponse("200", "OK, returned the firmware download information.")
                    .WithResponse("404", "Error, no service/no device found or scan result not yet available.")
                    .WithRequestParameter("instance", "string", null, true, "The instance ID of the scan service (GUID).", "path")
                    .WithRequestParameter("device", "integer", null, true, "The index of the scanned device.", "path")
                    .WithResponseModel("200", typeof(Jobs.FirmwareJob), null)
                    .WithDescription("Returns the firmware download information for the given instance ID and device index.", new[] { Tags })
                    .WithSummary("Returns the firmware download information."));

            // Starts a firmware download from a required multipart form file. A 400 response is
            // documented for a missing file, in addition to the 404 and 500 that the other device
            // commands use.
            Describe["{8B77614C-E0D8-4A16-AFEC-765494322EA1}"] = desc => new SwaggerMeta(desc)
                .With(i => i
                    .WithResponse("200", "OK, firmware download successfully triggered.")
                    .WithResponse("400", "Error, firmware file missing.")
                    .WithResponse("404", "Error, no service/no device found or scan result not yet available.")
                    .WithResponse("500", "Error, the requested procedure was not successfully.")
                    .WithRequestParameter("instance", "string", null, true, "The instance ID of the scan service (GUID).", "path")
                    .WithRequestParameter("device", "integer", null, true, "The index of the scanned device.", "path")
                    .WithRequestParameter("file", "file", null, true, "The firmware file to download.", "formData")
                    .WithDescription("Executes the firmware download command for the given instance ID and device index.", new[] { Tags })
                    .WithSummary("Executes the firmware download command."));

            // Returns the backup information using the backup job model. That job is the read side
            // of the trigger operation that follows.
            Describe["{455F7857-7877-47AC-B991-34E8B88FA19C}"] = desc => new SwaggerMeta(desc)
                .With(i => i
                    .WithResponse("200", "OK, returned the backup information.")
                    .WithResponse("404", "Error, no service/no device found or scan result not yet available.")
                    .WithRequestParameter("instance", "string", null, true, "The instance ID of the scan service (GUID).", "path")
                    .WithRequestParameter("device", "integer", null, true, "The index of the scanned device.", "path")
                    .WithResponseModel("200", typeof(Jobs.BackupJob), null)
                    .WithDescription("Returns the backup information for the given instance ID and device index.", new[] { Tags })
                    .WithSummary("Returns the backup information."));

            // Triggers a backup. The user and password form fields are optional and are only
            // needed when the device requires credentials. They are sent as form data rather than
            // in the path or query.
            Describe["{3DE6571C-51B8-4819-8043-C8FE248F2587}"] = desc => new SwaggerMeta(desc)
                .With(i => i
                    .WithResponse("200", "OK, backup successfully triggered.")
                    .WithResponse("404", "Error, no service/no device found or scan result not yet available.")
                    .WithResponse("500", "Error, the requested procedure was not successfully.")
                    .WithRequestParameter("instance", "string", null, true, "The instance ID of the scan service (GUID).", "path")
                    .WithRequestParameter("device", "integer", null, true, "The index of the scanned device.", "path")
                    .WithRequestParameter("user", "string", null, false, "The user name, if credentials are needed for the backup.", "formData")
                    .WithRequestParameter("password", "string", null, false, "The password, if credentials are needed for the backup.", "formData")
                    .WithDescription("Triggers a backup for the given instance ID and device index.", new[] { Tags })
                    .WithSummary("Triggers a backup."));

            // Returns the backup content as a raw octet stream instead of the shared JSON content
            // type. That is why it builds its own produces array, and it declares no response
            // model.
            Describe["{3E3DBABA-79B1-4260-84DF-5B06F7D6CD07}"] = desc => new SwaggerMeta(desc)
                .With(i => i
                    .WithResponse("200", "OK, backup content successfully returned.")
                    .WithResponse("404", "Error, no service/no device found or scan result not yet available.")
                    .WithRequestParameter("instance", "string", null, true, "The instance ID of the scan service (GUID).", "path")
                    .WithRequestParameter("device", "integer", null, true, "The index of the scanned device.", "path")
                    .WithProduces(new [] { "application/octet-stream" })
                    .WithDescription("Returns the content of a backup for the given instance ID and device index.", new[] { Tags })
                    .WithSummary("Returns the content of a backup."));

            // Returns the restore information using the restore job model. This mirrors the
            // backup-information operation.
            Describe["{AA841019-3438-4DF6-9F2A-AEDE2642CEE8}"] = desc => new SwaggerMeta(desc)
                .With(i => i
                    .WithResponse("200", "OK, returned the restore information.")
                    .WithResponse("404", "Error, no service/no device found or scan result not yet available.")
                    .WithRequestParameter("instance", "string", null, true, "The instance ID of the scan service (GUID).", "path")
                    .WithRequestParameter("device", "integer", null, true, "The index of the scanned device.", "path")
                    .WithResponseModel("200", typeof(Jobs.RestoreJob), null)
                    .WithDescription("Returns the restore information for the given instance ID and device index.", new[] { Tags })
                    .WithSummary("Returns the restore information."));

            // Triggers a restore. It requires a backup file in the form, and its user and password
            // fields are optional, as they are for backup. The 500 response covers a restore
            // procedure that does not succeed.
            Describe["{031F18D9-4412-4BE2-9606-F7603AA122EF}"] = desc => new SwaggerMeta(desc)
                .With(i => i
                    .WithResponse("200", "OK, restore successfully triggered.")
                    .WithResponse("404", "Error, no service/no device found or scan result not yet available.")
                    .WithResponse("500", "Error, the requested procedure was not successfully.")
                    .WithRequestParameter("instance", "string", null, true, "The instance ID of the scan service (GUID).", "path")
                    .WithRequestParameter("device", "integer", null, true, "The index of the scanned device.", "path")
                    .WithRequestParameter("file", "file", null, true, "The backup file to download.", "formData")
                    .WithRequestParameter("user", "string", null, false, "The user name, if credentials are needed for the restore.", "formData")
                    .WithRequestParameter("password", "string", null, false, "The password, if credentials are needed for the restore.", "formData")
                    .WithDescription("Triggers a restore for the given instance ID and device index.", new[] { Tags })
                    .WithSummary("Triggers a restore."));

            // Returns the device's diagnose messages. It declares no response model or content
            // type, and it is the only read-style device operation here that also lists a 500
            // response.
            Describe["{DE3EF886-40DE-4C34-9AAB-C79FC64E1A71}"] = desc => new SwaggerMeta(desc)
                .With(i => i
                    .WithResponse("200", "OK, returned the diagnose messages of the scanned device for the given index.")
                    .WithResponse("404", "Error, no service/no device found or scan result not yet available.")
                    .WithResponse("500", "Error, the requested procedure was not successfully.")
                    .WithRequestParameter("instance", "string", null, true, "The instance ID of the scan service (GUID).", "path")
                    .WithRequestParameter("device", "integer", null, true, "The index of the scanned device.", "path")
                    .WithDescription("Returns diagnose messages of a scanned device for the given instance and device index.", new[] { Tags })
                    .WithSummary("Returns diagnose messages."));
        }
    }
}
