/*
 * Exposes HTTP GET and PUT endpoints under the api/v{version} prefix for general options, per-tool
 * options and developer options. Each action hands its work to the shared OptionsService and,
 * where it returns data, serializes the service's result with Newtonsoft.Json, omitting null
 * properties. The options PUT applies one change per request, and the proxy case keeps the parsed
 * enum in an instance field between the switch and the service call. Tool-option errors are raised
 * as BadRequestException, while the options PUT builds its 400 responses directly.
 */
using Zallevia.Cloud.Interfaces;
using Zallevia.ToolSuite.Rest.Client;
using Zallevia.ToolSuite.Rest.Models.Options;
using Zallevia.ToolSuite.Rest.Services;
using Zallevia.ToolSuite.Rest.Utils.ExceptionFilters;
using Zallevia.ToolSuite.Rest.Utils.Exceptions;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Web.Http;

namespace Zallevia.ToolSuite.Rest.Controllers
{
    [Microsoft.Web.Http.ApiVersion("2.0")]
    [RoutePrefix("api/v{version:apiVersion}")]
	[InternalExceptionFilter]
	public class OptionsController : ApiController
    {
		/// <summary>
		/// Static, so every construction of the controller replaces the service seen by all
		/// instances.
		/// </summary>
		static OptionsService _optionsService;
		/// <summary>
		/// Holds the proxy mode parsed from SetMode during a single options PUT; it is only read
		/// right after the switch assigns it.
		/// </summary>
		Models.Options.Options.ProxyMode Mode;

		internal OptionsController (OptionsService optionsService)
		{
			_optionsService = optionsService;
		}

		[Route("options")]
		[HttpGet]
		[NSwag.Annotations.SwaggerResponse(HttpStatusCode.OK, typeof(Models.Options.Options), Description = "Successful call")]
		[NSwag.Annotations.SwaggerResponse(HttpStatusCode.BadRequest, null, Description = "The type parameter is invalid.")]
		[NSwag.Annotations.SwaggerResponse(HttpStatusCode.NotFound, null, Description = "The project or the component was not found.")]
		public HttpResponseMessage GetComponentData()
		{
			// Nulls are dropped on serialization, so unset option properties are absent from the
			// JSON rather than sent as null.
			var options = _optionsService.GetOptions();
			return new HttpResponseMessage
			{
				StatusCode = HttpStatusCode.OK,
				Content = (new StringContent(JsonConvert.SerializeObject(options, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }), Encoding.UTF8, "application/json"))
			};

		}

		[Route("options")]
		[HttpPut]
		[NSwag.Annotations.SwaggerResponse(HttpStatusCode.OK, typeof(Models.Options.Options), Description = "Successful call")]
		[NSwag.Annotations.SwaggerResponse(HttpStatusCode.BadRequest, null, Description = "The type parameter is invalid.")]
		[NSwag.Annotations.SwaggerResponse(HttpStatusCode.NotFound, null, Description = "The project or the component was not found.")]
		public HttpResponseMessage PostComponentData([FromBody] Models.Options.Options options)
		{
			// A body that binds to null gets a plain-text 400; the checks after it apply exactly
			// one change, in fixed priority. A non-empty DefaultProjectPath wins, then a non-null
			// Culture, then a non-empty SetMode. For example, a body with both Culture and SetMode
			// only changes the language.
			if (options == null)
			{
				return new HttpResponseMessage
				{
					StatusCode = HttpStatusCode.BadRequest,
					Content = new StringContent("Invalid data type")
				};
			}

			else if(!string.IsNullOrEmpty(options.DefaultProjectPath))
			{
				var newOption = _optionsService.ChangeDefaultProjectPath(options.DefaultProjectPath);
				return new HttpResponseMessage
				{
					StatusCode = HttpStatusCode.OK,
					Content = (new StringContent(JsonConvert.SerializeObject(newOption, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }), Encoding.UTF8, "application/json"))
				};
			}

			else if (options.Culture != null)
			{
				var newOption = _optionsService.ChangeLanguage(options.Culture);
				return new HttpResponseMessage
				{
					StatusCode = HttpStatusCode.OK,
					Content = (new StringContent(JsonConvert.SerializeObject(newOption, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }), Encoding.UTF8, "application/json"))
				};
			}

			else if(string.IsNullOrEmpty(options.SetMode))
			{
				// Reached only when the body has no path, no culture and no SetMode, so no change
				// is made and null is returned in place of a response message.
				return null;
			}
			
			else
			{
				// The branch is entered on SetMode being non-empty, and that value is switched on;
				// the match is case-sensitive, so only the exact strings "Auto",
				// "None" and "System" are accepted and anything else returns 400.
				switch (options.SetMode)
				{
					case "Auto":
						Mode = Models.Options.Options.ProxyMode.Auto;
						break;
					case "None":
						Mode = Models.Options.Options.ProxyMode.None;
						break;
					case "System":
						Mode = Models.Options.Options.ProxyMode.System;
						break;
					default:
						return new HttpResponseMessage
						{
							StatusCode = HttpStatusCode.BadRequest,
							Content = new StringContent("Use Auto,None or System to set the Mode correctly"),

						};
				}
				// Reached only after one of the three matching cases has set Mode; the default
				// case has already returned 400.
				var newOption = _optionsService.ChangeProxyState(Mode);
				return new HttpResponseMessage
				{
					StatusCode = HttpStatusCode.OK,
					Content = (new StringContent(JsonConvert.SerializeObject(newOption, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }), Encoding.UTF8, "application/json"))
				};
			}

		}

		[Route("tooloptions")]
		[HttpGet]
		[NSwag.Annotations.SwaggerResponse(HttpStatusCode.OK, typeof(RestToolOption), Description = "Successful call")]
		[NSwag.Annotations.OpenApiTag("Tool Options")]
		public HttpResponseMessage GetToolOptions(string toolName)
		{
			// Empty and whitespace-only names are both rejected before the service is called.
			if (string.IsNullOrWhiteSpace(toolName))
			{
				throw new BadRequestException("Write a Tool or Extension name into the required field");
			}
			var options = _optionsService.LoadLocalToolOptions(toolName);
			return new HttpResponseMessage
			{
				StatusCode = HttpStatusCode.OK,
				Content = (new StringContent(JsonConvert.SerializeObject(options, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, ReferenceLoopHandling = ReferenceLoopHandling.Ignore }), Encoding.UTF8, "application/json"))
			};
		}

		[Route("tooloptions")]
		[HttpPut]
		[NSwag.Annotations.SwaggerResponse(HttpStatusCode.OK, typeof(RestToolOption), Description = "Successful call")]
		[NSwag.Annotations.OpenApiTag("Tool Options")]
		public HttpResponseMessage SetToolOptions(string toolName, [FromBody] RestToolOption toolOption)
		{
			if (string.IsNullOrWhiteSpace(toolName))
			{
				throw new BadRequestException("Write a Tool or Extension name into the required field");
			}
			// Tool options are checked for a null body before the service call.
			if (toolOption == null)
			{
				throw new BadRequestException("The Body can not be null");
			}
			try
			{
				// The response carries only a confirmation string, not the stored options.
				_optionsService.SetToolOptions(toolOption, toolName);
				return new HttpResponseMessage { StatusCode = HttpStatusCode.OK, Content = new StringContent("request successfully sent") };

			}
			catch(Exception e)
			{
				// Any failure from the service is rethrown as BadRequestException carrying only
				// its message, so the original exception type and stack trace are not passed on.
				throw new BadRequestException($"{e.Message}");
			}

		}

		[Route("developeroptions")]
		[HttpGet]
		[NSwag.Annotations.SwaggerResponse(HttpStatusCode.OK, typeof(RestDeveloperOptions), Description = "Successful call")]
		[NSwag.Annotations.OpenApiTag("Developer Options")]
		public HttpResponseMessage GetDeveloperOptions()
		{
			// Serialized with the same null and loop settings as the tool options.
			var restDeveloperOption = _optionsService.GetDeveloperOptions();
			return new HttpResponseMessage
			{
				StatusCode = HttpStatusCode.OK,
				Content = (new StringContent(JsonConvert.SerializeObject(restDeveloperOption, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, ReferenceLoopHandling = ReferenceLoopHandling.Ignore }), Encoding.UTF8, "application/json"))
			};
		}

		[Route("developeroptions")]
		[HttpPut]
		[NSwag.Annotations.SwaggerResponse(HttpStatusCode.OK, typeof(RestDeveloperOptions), Description = "Successful call")]
		[NSwag.Annotations.OpenApiTag("Developer Options")]
		public HttpResponseMessage SetDeveloperOptions([FromBody] RestDeveloperOptions developerOptions)
		{
			// The body goes to the service with no null check, and the service's returned options
			// are what the client receives.
			var newDeveloperOptions = _optionsService.SetDeveloperOptions(developerOptions);
			return new HttpResponseMessage
			{
				StatusCode = HttpStatusCode.OK,
				Content = (new StringContent(JsonConvert.SerializeObject(newDeveloperOptions, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, ReferenceLoopHandling = ReferenceLoopHandling.Ignore }), Encoding.UTF8, "application/json"))
			};
		}

	}

}
