using Zallevia.Cloud.Interfaces;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Cloud.Client
{
	/// <summary>
	/// Handler class for all document related actions.
	/// </summary>
	public sealed class DocumentsHandler : HandlerBase, IDocumentsHandler
	{
		/// <summary>
		/// initialize logging
		/// </summary>
		private static readonly ILog Log = LogManager.GetLogger("DocumentsHandler");

		#region IDocumentsHandler implementation

		/// <summary>
		/// gets DocumentInfo for a given ID
		/// </summary>
		/// <param name="partNumber">partnumber for the document</param>
		/// <param name="id">Document ID</param>
		/// <param name="language">
		/// language to filter by. If language does not exist List will be empty.
		/// </param>
		/// <returns>Document info for a given ID.</returns>
		public async Task<ServiceResult<DocumentInfo>> GetDocumentInfoAsync(string partNumber, Guid id, CultureInfo language = null)
		{
			if (Log.IsDebugEnabled)
			{
				Log.Debug($"{nameof(GetDocumentInfoAsync)}: void - Entered method.");
				Log.Debug($"{nameof(GetDocumentInfoAsync)}: void - Trying to get document info for '{id}'.");
			}

			// Only one optional parameter follows, so the separator is never advanced here.
			var urlParameterStart = "?";

			var relPath = $"{partNumber}/documents/{id}";

			if (language != null)
			{
				// Uses CultureInfo.Name, e.g. "en-US"; the invariant culture has an empty name and
				// would send an empty language value.
				relPath += $"{urlParameterStart}language={language.Name}";
			}

			if (Log.IsDebugEnabled)
			{
				Log.Debug($"{nameof(GetDocumentInfoAsync)}: void - Using request URL '{relPath}'.");
			}


			// No cancellation token is accepted by this method, so the request cannot be cancelled
			// by the caller; the default token never signals.
			var (json, statusCode) = await HttpAction(default(CancellationToken), relPath, ActionMode.Get)
										   .ConfigureAwait(false);

			// Only a 200 response carries the document info; an error body is none.
			var info = statusCode == HttpStatusCode.OK
				? JsonConvert.DeserializeObject<DocumentInfo>(json, new JsonSerializerSettings
				{
					NullValueHandling = NullValueHandling.Ignore
				})
				: null;

			if (Log.IsDebugEnabled)
			{
				Log.Debug($"{nameof(GetDocumentInfoAsync)}: void - Leaving method.");
			}

			// Data is null for any status other than 200, including other 2xx codes; callers must
			// inspect ResponseInfo to tell a failure from an empty result.
			return new ServiceResult<DocumentInfo>
			{
				ResponseInfo = new HttpResponseInfo(BaseUri, relPath, statusCode),
				Data = statusCode == HttpStatusCode.OK ? info : null
			};
		}

		/// <summary>
		/// gets DocumentInfo object for the given partnumber
		/// </summary>
		/// <param name="partNumber">partnumber for the document</param>
		/// <param name="language">
		/// language to filter by. If language does not exist List will be empty.
		/// </param>
		/// <param name="count">
		/// How many records should be returned, Default is -1 -> all records for the given partnumber will be returned.
		/// The setting Default value might lead to an <see cref="OutOfMemoryException"/> in case of to many requested records.
		/// </param>
		/// <param name="progress">Progress handler</param>
		/// <param name="cancellationToken">Cancellation token</param>
		/// <returns>DocumentInfo object for the given partnumber.</returns>
		public async Task<ServiceResult<IList<DocumentInfo>>> GetDocumentInfosAsync(string partNumber, CultureInfo language = null, int count = -1, IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = new CancellationToken())
		{
			return await GetDocumentInfosByDocumentTypeAsync(partNumber, Guid.Empty, language, count, progress, cancellationToken)
			   .ConfigureAwait(false);
		}

		/// <summary>
		/// gets DocumentInfo object for the given partnumber and document type id (combination by AND expression)
		/// </summary>
		/// <param name="partNumber">partnumber for the document</param>
		/// <param name="documentTypeId">DocumentInfo.id of the desired DocumentInfo</param>
		/// <param name="language">
		/// language to filter by. If language does not exist List will be empty.
		/// </param>
		/// <param name="count">
		/// How many records should be returned, Default is -1 -> all records for the given partnumber will be returned.
		/// The setting Default value might lead to an <see cref="OutOfMemoryException"/> in case of to many requested records.
		/// </param>
		/// <param name="progress">Progress handler</param>
		/// <param name="cancellationToken">Cancellation token</param>
		/// <returns>DocumentInfo object for the given partnumber and document type.</returns>
		public async Task<ServiceResult<IList<DocumentInfo>>> GetDocumentInfosByDocumentTypeAsync(string partNumber, Guid documentTypeId, CultureInfo language = null, int count = -1, IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = new CancellationToken())
		{
			if (Log.IsDebugEnabled)
			{
				Log.Debug($"{nameof(GetDocumentInfosByDocumentTypeAsync)}(string, Guid, {nameof(EventHandler)}<ServiceResult<IList<{nameof(DocumentInfo)}>>>, {nameof(EventHandler)}<{nameof(HttpProgressEventArgs)}>, {nameof(CultureInfo)}, int): void - Entered method.");
				Log.Debug($"{nameof(GetDocumentInfosByDocumentTypeAsync)}(string, Guid, {nameof(EventHandler)}<ServiceResult<IList<{nameof(DocumentInfo)}>>>, {nameof(EventHandler)}<{nameof(HttpProgressEventArgs)}>, {nameof(CultureInfo)}, int): void - Trying to retrieve all document types for language '{language}'.");
			}

			// Tracks the separator for the next query parameter: the first appended parameter uses
			// "?", every later one "&". Each block that appends must switch it to "&" or the next
			// parameter would start a second query string.
			var urlParameterStart = "?";

			var relPath = partNumber + "/documents";

			// Guid.Empty means "no document type filter"; GetDocumentInfosAsync relies on this to
			// list all documents of a part.
			if (documentTypeId != Guid.Empty)
			{
				relPath += $"{urlParameterStart}documenttypeid={documentTypeId}";
				urlParameterStart = "&";
			}

			if (language != null)
			{
				relPath += $"{urlParameterStart}language={language.Name}";
				urlParameterStart = "&";
			}

			// Only values of zero or more are sent; -1 and any other negative value omit the
			// parameter, which asks for all records. Example: count 5 with language "de-DE" gives
			// "P1/documents?language=de-DE&count=5".
			if (count > -1)
			{
				// Last parameter appended, so the separator is not advanced here; a parameter
				// added after this one must set it to "&" first.
				relPath += $"{urlParameterStart}count={count}";
			}

			if (Log.IsDebugEnabled)
			{
				Log.Debug($"{nameof(GetDocumentInfosByDocumentTypeAsync)}(string, Guid, {nameof(EventHandler)}<ServiceResult<IList<{nameof(DocumentInfo)}>>>, {nameof(EventHandler)}<{nameof(HttpProgressEventArgs)}>, {nameof(CultureInfo)}, int): void - Using request URL '{relPath}'.");
			}


			var (json, statusCode) = await HttpAction(cancellationToken, relPath, ActionMode.Get)
									   .ConfigureAwait(false);

			// Only a 200 response carries the list; an error body is no list.
			var info = statusCode == HttpStatusCode.OK
				? JsonConvert.DeserializeObject<IList<DocumentInfo>>(json, new JsonSerializerSettings
				{
					NullValueHandling = NullValueHandling.Ignore
				})
				: null;

			if (Log.IsDebugEnabled)
			{
				Log.Debug($"{nameof(GetDocumentInfosByDocumentTypeAsync)}(string, Guid, {nameof(EventHandler)}<ServiceResult<IList<{nameof(DocumentInfo)}>>>, {nameof(EventHandler)}<{nameof(HttpProgressEventArgs)}>, {nameof(CultureInfo)}, int): void - Leaving method.");
			}

			return new ServiceResult<IList<DocumentInfo>>
			{
				ResponseInfo = new HttpResponseInfo(BaseUri, relPath, statusCode),
				Data = statusCode == HttpStatusCode.OK ? info : null
			};
		}

		#endregion

		/// <summary>
		/// Retrieves url to download a content.
		/// </summary>
		/// <param name="query">specifies the location of the data to retreive.</param>
		/// <param name="progress">Progress handler</param>
		/// <param name="cancellationToken">Cancellation token</param>
		/// <returns>Specified <see cref="ResourceInfo"/>.</returns>
		public async Task<ServiceResult<ResourceInfo>> GetContentUrlAsync(QueryDocumentInfo query, IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default)
		{
			if (Log.IsDebugEnabled)
			{
				Log.Debug($"{nameof(GetContentUrlAsync)}(QueryDocumentInfo, {nameof(EventHandler)}<ServiceResult<ResourceInfo>>, {nameof(EventHandler)}<{nameof(HttpProgressEventArgs)}>, {nameof(CultureInfo)}, int): void - Entered method.");
			}

			// The id is formatted with Guid.ToString(), which gives the hyphenated "D" form,
			// matching the form used by GetDocumentInfoAsync.
			var relPath = query.PartNumber + "/documents/" + query.Id.ToString() + "/content";

			if (Log.IsDebugEnabled)
			{
				Log.Debug($"{nameof(GetContentUrlAsync)}(QueryDocumentInfo, {nameof(EventHandler)}<ServiceResult<ResourceInfo>>, {nameof(EventHandler)}<{nameof(HttpProgressEventArgs)}>, {nameof(CultureInfo)}, int): void - Using request URL '{relPath}'.");
			}


			var (json, statusCode) = await HttpAction(cancellationToken, relPath, ActionMode.Get)
									   .ConfigureAwait(false);

			if (Log.IsDebugEnabled)
			{
				Log.Debug($"{nameof(GetContentUrlAsync)}(QueryDocumentInfo, {nameof(EventHandler)}<ServiceResult<IList<{nameof(DocumentInfo)}>>>, {nameof(EventHandler)}<{nameof(HttpProgressEventArgs)}>, {nameof(CultureInfo)}, int): void - Leaving method.");
			}

			return new ServiceResult<ResourceInfo>
			{
				ResponseInfo = new HttpResponseInfo(BaseUri, relPath, statusCode),
				Data = statusCode == HttpStatusCode.OK ? JsonConvert.DeserializeObject<ResourceInfo>(json) : null
			};
		}
	}
}
