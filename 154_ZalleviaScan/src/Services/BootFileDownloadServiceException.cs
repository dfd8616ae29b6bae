/*
 * Exception that a boot file download service throws when its pre-download check fails.
 */
using System;


namespace Zallevia.Scan.Services
{
  public class BootFileDownloadServiceException : Exception
  {
    public BootFileDownloadServiceException(string message)
      : base(message)
    {
    }
  }
}
