/*
 * Mirrors the availability handler for the update endpoints, with the same paths, status checks
 * and job parsing. A job's content, however, comes back as a single Content record rather than a
 * list. Each call sends its request through HttpAction and, on success, parses the body with
 * ProxyJobs, ProxyJob or ProxyContent.
 */
using System;
using Zallevia.ID.Contract;
using Newtonsoft.Json;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ID.ClientLib
{
	public class UpdateHandler : HandlerBase, IUpdateHandler
	{
		public async Task<List<Job>> GetJobsAsync(CancellationToken cancellationToken)
		{
			(string content, HttpStatusCode statusCode) = await HttpAction(cancellationToken);
			return statusCode == HttpStatusCode.OK ? ProxyJobs(content) : throw new HttpRequestException(content);
		}

		public async Task<Job> GetJobAsync(long id, CancellationToken cancellationToken)
		{
			(string content, HttpStatusCode statusCode) = await HttpAction(cancellationToken, $"{id}");
			return statusCode == HttpStatusCode.OK ? ProxyJob(content) : throw new HttpRequestException(content);
		}

		public async Task<Content> GetJobContentAsync(long id, CancellationToken cancellationToken)
		{
			(string content, HttpStatusCode statusCode) = await HttpAction(cancellationToken, $"{id}/content");
			switch (statusCode)
			{
				case HttpStatusCode.OK:
					return ProxyContent(content);
				// A 204 reply has an empty body, so a fixed message is used instead.
				case HttpStatusCode.NoContent:
					throw new HttpRequestException("No Content");
				default:
					throw new HttpRequestException(content);
			}
		}

		/// <summary>
		/// Only 201 Created counts as success; the body is one JSON array of configurations with
		/// name/value entries.
		/// </summary>
		public async Task<Job> PostJobAsync(List<Configuration> configurations, CancellationToken cancellationToken)
		{
			(string content, HttpStatusCode statusCode) = await HttpAction(cancellationToken, "", ActionMode.Post, JsonConvert.SerializeObject(configurations.Select(c=>new { type = c.Type.ToString(), configurations = c.Configurations.Select(i=>new { name=i.Key, value=i.Value }).ToArray() })));
			return statusCode == HttpStatusCode.Created ? ProxyJob(content) : throw new HttpRequestException(content);
		}

		/// <summary>
		/// Any status outside 2xx is thrown, with the response body as the exception message.
		/// </summary>
		public async Task DeleteJobAsync(long id, CancellationToken cancellationToken)
		{
			(string content, HttpStatusCode statusCode) = await HttpAction(cancellationToken, $"{id}", ActionMode.Delete);
			if ((int)statusCode < 200 || (int)statusCode > 299)
				throw new HttpRequestException(content);
		}

		static Content ProxyContent(string content)
		{
			// id is templated as 0L so that Json.NET reads it as a long.
			var temp = JsonConvert.DeserializeAnonymousType(content, new
			{
				blobName=String.Empty,
				uri=String.Empty,
				sasToken=String.Empty,
				id=0L
			});

			// A relative or malformed uri yields a null Uri instead of an exception.
			Uri.TryCreate(temp.uri, UriKind.Absolute, out Uri uri);
			return new Content { BlobName=temp.blobName, Uri=uri, SasToken=temp.sasToken, Id=temp.id };
		}
	}
}
