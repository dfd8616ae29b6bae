/*
 * Exposes a component's data and a pass-through REST channel to an opened device. The data
 * endpoints branch on a ComponentDataType query value: PUT hands the request body to the service
 * to paste or load, and GET asks the service to copy or save and returns the datasets as JSON.
 * OpenComponent resolves a project and component to a session Guid. Clients then put that Guid in
 * rest/{id}/... routes, where each verb handler calls DeviceParameter. DeviceParameter looks the
 * device up by that Guid, splits the request URI into a base address and parameter text, forwards
 * the method, URI parts and body to the device, and returns the device's status code and content.
 */
using Zallevia.Rest.Contract;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using log4net;
using Zallevia.ToolSuite.Rest.Models.Device;
using NSwag.Annotations;
using Zallevia.ToolSuite.Rest.Models.Requests;
using Zallevia.ToolSuite.Rest.Services;
using Zallevia.ToolSuite.Rest.Utils.Exceptions;
using Zallevia.ToolSuite.Rest.Utils.ExceptionFilters;

namespace Zallevia.ToolSuite.Rest.Controllers
{
    /// <summary>
    /// Provides methods for search, copy and paste and data management via REST calls to the component
    /// </summary>
    [RoutePrefix("api/v{version:apiVersion}")]
    [InternalExceptionFilter]
    public class ComponentController : ApiController
    {
        /// <summary>
        /// Both fields are static but set by the instance constructor, so each construction
        /// replaces the logger and service seen by every instance of the controller.
        /// </summary>
        private static log4net.ILog _logger;
        private static ComponentService _componentService;

        internal ComponentController(ComponentService componentService, ILog logger)
        {
            _componentService = componentService;
            _logger = logger;
        }

        /// <summary>
        /// Sets Component data
        /// </summary>
        [Microsoft.Web.Http.ApiVersion("1.0")]
        [Route("projects/{projectId}/components/{componentId}/data")]
        [HttpPut]
        [SwaggerResponse(200, typeof(DataSet), Description = "Successful call")]
        [SwaggerResponse(400, null, Description = "The type parameter is invalid.")]
        [SwaggerResponse(404, null, Description = "The project or the component was not found.")]
        public async Task<HttpResponseMessage> PostComponentData(Guid projectId, Guid componentId, 
            [FromBody]IEnumerable<DataSet> dataSets,
            [FromUri]ComponentDataType type)
        {
            // The type comes from the query string. CopyData pastes the body into the component
            // and SaveData loads it, so the same dataset list goes to a different service call for
            // each type.
            switch (type)
            {
                case ComponentDataType.CopyData:
                    await _componentService.PasteComponentData(projectId, componentId, dataSets);
                    break;
                case ComponentDataType.SaveData:
                    await _componentService.LoadComponentData(projectId, componentId, dataSets);
                    break;
                // Undefined is answered directly with 501 and a JSON-encoded message string, and
                // the service is not called.
                case ComponentDataType.Undefined:
                    return new HttpResponseMessage()
                    {
                        StatusCode = System.Net.HttpStatusCode.NotImplemented,
                        Content = new StringContent(JsonConvert.SerializeObject("Undefined type is not implemented! Choose type parameter 1, to Copy data, or 2, to save data"), Encoding.UTF8,
                            "application/json")
                    };
                // Any value not named above throws BadRequestException, which leaves building the
                // response to the exception filter declared on the class.
                default:
                    throw new BadRequestException("Invalid data type");
            }

            // Success carries no body; the 200 status only tells the caller that the service call
            // finished without throwing.
            return new HttpResponseMessage()
            {
                StatusCode = System.Net.HttpStatusCode.OK
            };
        }

        /// <summary>
        /// Gets Component data
        /// </summary>
        [Microsoft.Web.Http.ApiVersion("1.0")]
        [Route("projects/{projectId}/components/{componentId}/data")]
        [HttpGet]
        [SwaggerResponse(200, typeof(DataSet), Description = "Successful call")]
        [SwaggerResponse(400, null, Description = "The type parameter is invalid.")]
        [SwaggerResponse(404, null, Description = "The project or the component was not found.")]
        public async Task<HttpResponseMessage> SaveComponentData(Guid projectId, Guid componentId,
            [FromUri]ComponentDataType type)
        {
            // Only the two branches that fall through to the final return assign this; the
            // Undefined and default branches leave it unset and exit first.
            IEnumerable<DataSet> dataSets;
            // Here SaveData calls SaveComponentData and CopyData calls CopyComponentData, the read
            // counterparts of the PUT endpoint's load and paste.
            switch (type)
            {
                case ComponentDataType.SaveData:
                    dataSets = await _componentService.SaveComponentData(projectId, componentId);
                    break;
                case ComponentDataType.CopyData:
                    dataSets = await _componentService.CopyComponentData(projectId, componentId);
                    break;
                case ComponentDataType.Undefined:
                    return new HttpResponseMessage()
                    {
                        StatusCode = System.Net.HttpStatusCode.NotImplemented,
                        Content = new StringContent(JsonConvert.SerializeObject("Undefined type is not implemented! Choose type parameter 1, to Copy data, or 2, to save data"), Encoding.UTF8,
                            "application/json")
                    };
                default:
                    throw new BadRequestException("Invalid data type");
            }

            // NullValueHandling.Ignore drops properties whose value is null, so absent fields are
            // left out of the JSON instead of being written as null.
            return new HttpResponseMessage()
            {
                StatusCode = System.Net.HttpStatusCode.OK,
                Content = new StringContent(JsonConvert.SerializeObject(dataSets, new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                }), Encoding.UTF8, "application/json")
            };
        }

        /// <summary>
        /// Looks up the selected Project and Component and returns the id used for its REST calls
        /// </summary>
        [Route("projects/{projectId}/components/{componentId}/rest/openComponent")]
        [HttpGet]
        [Microsoft.Web.Http.ApiVersion("2.0")]
        [SwaggerResponse(200, null, Description = "Successful call" +
                                           "<br><br>Id from open Device: 4faceca7-a46d-48cf-a3e9-873aac6a1dc8")]
        [SwaggerResponse(400, null, Description = "The type parameter is invalid.")]
        [SwaggerResponse(404, null, Description = "The project or the component was not found.")]
        public HttpResponseMessage OpenComponent(Guid projectId, Guid componentId)
        {
            // The lookup is waited on synchronously through Result, and a Guid.Empty result stands
            // for no matching session.
            _logger.Info("Search for Component");
            var result = _componentService.GetComponentBySession(projectId, componentId).Result;
            if (result == Guid.Empty)
            {
                // An unknown project and component pair is answered with 400 and a JSON-encoded
                // message string.
                return new HttpResponseMessage()
                {
                    StatusCode = System.Net.HttpStatusCode.BadRequest,
                    Content = new StringContent(JsonConvert.SerializeObject("The Component does not exist pls try a another Key"), Encoding.UTF8,
                        "application/json")
                };
            }

            if (result != Guid.Empty)
            {
                // The Guid is serialized as a quoted JSON string, and clients pass it as the
                // idFromOpenDevice segment of the rest/ routes.
                return new HttpResponseMessage()
                {
                    StatusCode = System.Net.HttpStatusCode.OK,
                    Content = new StringContent(JsonConvert.SerializeObject(result), Encoding.UTF8,
                        "application/json")
                };
            }

            return new HttpResponseMessage()
            {
                StatusCode = System.Net.HttpStatusCode.NotImplemented,
                Content = new StringContent(JsonConvert.SerializeObject("MethodType not implemented"), Encoding.UTF8,
                    "application/json")
            };
        }

        #region Get REST Calls

        /// <summary>
        /// All five verb handlers on this route ignore the bound leftUri and call DeviceParameter,
        /// which reparses the raw request URI so that the query string and URL decoding are handled
        /// in one place.
        /// </summary>
        [Microsoft.Web.Http.ApiVersion("2.0")]
        [Route("rest/{idFromOpenDevice}/{leftUri}")]
        [HttpGet]
        [SwaggerResponse(200, null, Description = "Successful call")]
        [SwaggerResponse(400, null, Description = "The Component does not exist pls try a another Key")]
        [SwaggerResponse(404, null, Description = "The project or the component was not found.")]
        public async Task<HttpResponseMessage> GetDeviceParameters(Guid idFromOpenDevice, string leftUri)
        {
            return await DeviceParameter(idFromOpenDevice);
        }

        #endregion

        #region Post REST Calls
        [Microsoft.Web.Http.ApiVersion("2.0")]
        [Route("rest/{idFromOpenDevice}/{leftUri}")]
        [HttpPost]
        [SwaggerResponse(200, null, Description = "Successful call")]
        [SwaggerResponse(400, null, Description = "The Component does not exist pls try a another Key")]
        [SwaggerResponse(404, null, Description = "The project or the component was not found.")]
        public async Task<HttpResponseMessage> PostDeviceParameters(Guid idFromOpenDevice, string leftUri)
        {
            return await DeviceParameter(idFromOpenDevice);
        }
        #endregion

        #region Put REST Calls
        [Microsoft.Web.Http.ApiVersion("2.0")]
        [Route("rest/{idFromOpenDevice}/{leftUri}")]
        [HttpPut]
        [SwaggerResponse(200, null, Description = "Successful call")]
        [SwaggerResponse(400, null, Description = "The Component does not exist pls try a another Key")]
        [SwaggerResponse(404, null, Description = "The project or the component was not found.")]
        public async Task<HttpResponseMessage> PutDeviceParameters(Guid idFromOpenDevice, string leftUri)
        {
            return await DeviceParameter(idFromOpenDevice);
        }
        #endregion

        #region Patch REST Calls
        [Microsoft.Web.Http.ApiVersion("2.0")]
        [Route("rest/{idFromOpenDevice}/{leftUri}")]
        [HttpPatch]
        [SwaggerResponse(200, null, Description = "Successful call")]
        [SwaggerResponse(400, null, Description = "The Component does not exist pls try a another Key")]
        [SwaggerResponse(404, null, Description = "The project or the component was not found.")]
        public async Task<HttpResponseMessage> PatchDeviceParameters(Guid idFromOpenDevice, string leftUri)
        {
            return await DeviceParameter(idFromOpenDevice);
        }

        #endregion

        #region Delete REST Calls
        [Microsoft.Web.Http.ApiVersion("2.0")]
        [Route("rest/{idFromOpenDevice}/{leftUri}")]
        [HttpDelete]
        [SwaggerResponse(200, null, Description = "Successful call")]
        [SwaggerResponse(400, null, Description = "The Component does not exist pls try a another Key")]
        [SwaggerResponse(404, null, Description = "The project or the component was not found.")]
        public async Task<HttpResponseMessage> DeleteDeviceParameters(Guid idFromOpenDevice, string leftUri)
        {
            return await DeviceParameter(idFromOpenDevice);
        }
        #endregion

        #region Post ResetToFactorySettings REST Calls
        /// <summary>
        /// In attribute routing a literal last segment ranks ahead of the {leftUri} parameter, so a
        /// POST ending in ResetToFactorySettings reaches this method rather than
        /// PostDeviceParameters.
        /// </summary>
        [Microsoft.Web.Http.ApiVersion("2.0")]
        [Route("rest/{deviceId}/ResetToFactorySettings")]
        [HttpPost]
        [SwaggerResponse(200, null, Description = "Successful call")]
        [SwaggerResponse(400, null, Description = "The Component does not exist pls try a another Key")]
        [SwaggerResponse(404, null, Description = "The project or the component was not found.")]
        public async Task<HttpResponseMessage> ResetDevice(Guid deviceId)
        {
            // Null means no opened device is registered under this Guid, which is answered with
            // 404 and a plain-text message.
            IRestService currentComponent = _componentService.GetComponentFromDict(deviceId);

            if (currentComponent == null)
            {

                return new HttpResponseMessage()
                {
                    StatusCode = System.Net.HttpStatusCode.NotFound,
                    Content = new StringContent("The Component does not exist pls try a another Key")
                };
            }
            // Removing the word leaves the URI ending in the device Guid and a slash, for example
            // .../rest/{id}/ResetToFactorySettings becomes .../rest/{id}/, which is the same base
            // address DeviceParameter builds.
            string baseUri = Request.RequestUri.AbsoluteUri.Replace("ResetToFactorySettings", "");

            baseUri = HttpUtility.UrlDecode(baseUri);

            // The device receives a POST with the removed word as its parameter text and an empty
            // body; its status code is cast back, and its content is returned as UTF-8 text.
            ResponseData response = await currentComponent.RequestAsync(new RequestData2(MethodType.Post, baseUri, "ResetToFactorySettings", ""));

            return new HttpResponseMessage((System.Net.HttpStatusCode)response.ResponseCode)
            {
                Content = new StringContent(response.ResponseContent, Encoding.UTF8)
            };
        }
        #endregion

        #region Send request to the opened Device
        /// <summary>
        /// Sends a Request to the opened Device  <br>And return a normal HttpRespone</br>
        /// </summary>
        private async Task<HttpResponseMessage> DeviceParameter(Guid deviceId)
        {
            // HttpMethod compares by method name, ignoring case, so this new instance matches an
            // incoming PATCH in the last branch.
            var patchMethod = new HttpMethod("PATCH");
            // The lookup and the 404 for an unknown Guid mirror ResetDevice.
            IRestService currentComponent = _componentService.GetComponentFromDict(deviceId);

            if (currentComponent == null)
            {

                return new HttpResponseMessage()
                {
                    StatusCode = System.Net.HttpStatusCode.NotFound,
                    Content = new StringContent("The Component does not exist pls try a another Key")
                };
            }
            // A Guid in its default string form is 36 characters long, so adding 37 skips the Guid
            // and its slash; for .../rest/{id}/Status?x=1 the index lands on the S. The search
            // ignores case because the Guid is printed in lower case while the URI may carry
            // upper-case hex.
            int index = Request.RequestUri.AbsoluteUri.LastIndexOf($"{deviceId}/", StringComparison.OrdinalIgnoreCase) + 37;

            // The parameter text runs to the end of AbsoluteUri, so it keeps any query string, for
            // example Status?x=1.
            string parameterString = Request.RequestUri.AbsoluteUri.Substring(index);
            // The base address is everything in front of the parameter text, so only the trailing
            // part is removed.
            string baseUri = Request.RequestUri.AbsoluteUri.Substring(0, index);

            // Both parts are decoded once here, turning %2F into a slash and a plus sign into a
            // space, before they reach the device.
            parameterString = HttpUtility.UrlDecode(parameterString);
            baseUri = HttpUtility.UrlDecode(baseUri);
            

            // The body is read as text for every method and is forwarded unchanged to the device.
            string bodyText = await this.Request.Content.ReadAsStringAsync();
            
            
            // Only the GET branch URL-decodes the device's response content before returning it;
            // the other branches copy it as received.
            if (Request.Method == HttpMethod.Get)
            {
                ResponseData response =
                    await currentComponent.RequestAsync(new RequestData2(MethodType.Get, baseUri, parameterString, bodyText));

                // The device's numeric response code is cast straight to HttpStatusCode, so the
                // caller sees the device's status rather than one chosen here.
                return new HttpResponseMessage((System.Net.HttpStatusCode)response.ResponseCode)
                {
                    Content = new StringContent(HttpUtility.UrlDecode(response.ResponseContent), Encoding.UTF8)
                };
            }
            else if (Request.Method == HttpMethod.Post)
            {
                ResponseData response =
                    await currentComponent.RequestAsync(new RequestData2(MethodType.Post, baseUri, parameterString, bodyText));

                return new HttpResponseMessage((System.Net.HttpStatusCode)response.ResponseCode)
                {
                    Content = new StringContent(response.ResponseContent, Encoding.UTF8)
                };
            }
            else if (Request.Method == HttpMethod.Delete)
            {
                ResponseData response =
                    await currentComponent.RequestAsync(new RequestData2(MethodType.Delete, baseUri, parameterString, bodyText));

                return new HttpResponseMessage((System.Net.HttpStatusCode)response.ResponseCode)
                {
                    Content = new StringContent(response.ResponseContent, Encoding.UTF8)
                };
            }
            else if (Request.Method == HttpMethod.Put)
            {
                ResponseData response =
                    await currentComponent.RequestAsync(new RequestData2(MethodType.Put, baseUri, parameterString, bodyText));
                return new HttpResponseMessage((System.Net.HttpStatusCode)response.ResponseCode)
                {
                    Content = new StringContent(response.ResponseContent, Encoding.UTF8)
                };
            }
            else if (Request.Method == patchMethod)
            {
                ResponseData response =
                    await currentComponent.RequestAsync(new RequestData2(MethodType.Patch, baseUri, parameterString, bodyText));

                return new HttpResponseMessage((System.Net.HttpStatusCode)response.ResponseCode)
                {
                    Content = new StringContent(response.ResponseContent, Encoding.UTF8)
                };

            }

            // Any method not matched above is answered with 501 and a plain-text message.
            return new HttpResponseMessage()
            {
                StatusCode = System.Net.HttpStatusCode.NotImplemented,
                Content = new StringContent("MethodType not implemented", Encoding.UTF8)
            };

        }
        #endregion
    }
}
