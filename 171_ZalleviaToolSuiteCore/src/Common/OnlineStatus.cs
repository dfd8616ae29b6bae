/*
 * Maps response status codes, given as an int or an HttpStatusCode, to OnlineStatusType values and
 * to message texts from the resources. Both GetStatus overloads use the same bands: 2xx is Ok, 4xx
 * is NoDownloads except 408, 5xx is ServerError except 503, and 901 is FileMismatch. Only the
 * HttpStatusCode overload reports 3xx as Redirected. GetResponseText uses the same bands but
 * returns an empty string wherever no message applies.
 */
using System.Net;
using Zallevia.ToolSuite.Core.Properties;

namespace Zallevia.ToolSuite.Core.Common
{
  public static class OnlineStatus
  {
    /// <summary>
    /// There is no 3xx band here, so 302 gives UnknownError. For example, 404 gives NoDownloads and
    /// 408 gives TimeOut.
    /// </summary>
    public static OnlineStatusType GetStatus(int status)
    {
      if (status is >= 200 and <= 299) return OnlineStatusType.Ok;

      if (status is >= 400 and <= 499)
      {
        return status == 408 ? OnlineStatusType.TimeOut : OnlineStatusType.NoDownloads;
      }

      if (status is >= 500 and <= 599)
      {
        return status == 503 ? OnlineStatusType.ServerNotAvailable : OnlineStatusType.ServerError;
      }

      if (status == 901) return OnlineStatusType.FileMismatch;

      return OnlineStatusType.UnknownError;
    }

    public static OnlineStatusType GetStatus(HttpStatusCode status)
    {
      // Ambiguous is 300, BadRequest is 400 and InternalServerError is 500, so this band is
      // 200–299. The casts to 599 and 901 allow values that have no named member.
      if (status is >= HttpStatusCode.OK and < HttpStatusCode.Ambiguous)
        return OnlineStatusType.Ok;
      if (status is >= HttpStatusCode.Ambiguous and < HttpStatusCode.BadRequest)
        return OnlineStatusType.Redirected;
      if (status is >= HttpStatusCode.BadRequest and < HttpStatusCode.InternalServerError)
        return status == HttpStatusCode.RequestTimeout ? OnlineStatusType.TimeOut : OnlineStatusType.NoDownloads;
      if (status is >= HttpStatusCode.InternalServerError and <= (HttpStatusCode)599)
        return status == HttpStatusCode.ServiceUnavailable ? OnlineStatusType.ServerNotAvailable : OnlineStatusType.ServerError;
      if (status == (HttpStatusCode)901)
       return OnlineStatusType.FileMismatch;
      return OnlineStatusType.UnknownError;
    }

    /// <summary>
    /// A 2xx status yields text only when ignoreCnt is false and docCount is zero. For example,
    /// (200, 0, false) gives NoDocumentsFound, while (200, 0, true) and (200, 3, false) give an
    /// empty string.
    /// </summary>
    public static string GetResponseText(int status, int docCount, bool ignoreCnt)
    {
      string result = string.Empty;

      if (status is >= 200 and <= 299)
      {
        if (!ignoreCnt)
        {
          if (docCount == 0)
            result = Resources.SuiteCore_NoDocumentsFound;
        }
      }
      else if (status is >= 300 and <= 399)
      {
        result = Resources.SuiteCore_DocumentCouldNotBeDownloaded;
      }
      else if (status is >= 400 and <= 499)
      {
        // Every 4xx other than 408 is reported as no documents found.
        result = status == 408 ? Resources.SuiteCore_ServerTimeout : Resources.SuiteCore_NoDocumentsFound;
      }
      else if (status is >= 500 and <= 599)
      {
        result = status == 503 ? Resources.SuiteCore_ServerUnavailable : Resources.SuiteCore_ServerError;
      }
      else if (status == 901)
      {
        result = Resources.SuiteCore_FileMismatch;
      }
      else if (status == 1)
      {
        result = Resources.SuiteCore_ServerError;
      }

      return result;
    }
  }
}
