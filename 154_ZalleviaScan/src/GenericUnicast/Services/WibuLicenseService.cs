/*
 * Talks to a device's license endpoints over HTTP or HTTPS: it reads the license version, fetches
 * license information and its RaC content, checks a product code, and uploads RaU content as a
 * multipart POST. The read calls download the JSON reply into a temp file with HttpDownloader,
 * deserialize it with JavaScriptSerializer and then delete the file. The URL scheme lives in
 * _httpProtocol, which GetLicenseVersion may switch from https to http. Calling GetLicenseVersion
 * first therefore makes the later calls use the scheme that answered. Apart from the version
 * queries, every call acts only for license version 1.0; other versions give null or false, and a
 * null version throws ArgumentException.
 */
using System;
using System.Web.Script.Serialization;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Security;
using Zallevia.Scan.Services.LicenseService;
using log4net;

namespace Zallevia.Scan.GenericUnicast.Services
{
	public class WibuLicenseService : IWibuLicenseService
	{
		/// <summary>
		/// Target type for the version reply's JSON. Its Version string may carry a leading "v",
		/// such as "v1.0".
		/// </summary>
		internal class VersionClass
		{
			public string Version { get; set; }
		}

		private readonly ScanInformationVar _info;

		private readonly ILog _logger;

		/// <summary>
		/// Scheme used to build every endpoint URL. It starts as https, and GetLicenseVersion
		/// changes it to http when https gives no version; that change stays for the life of the
		/// instance.
		/// </summary>
		private string _httpProtocol;

		public WibuLicenseService(ScanInformationVar device)
		{
			_logger = LogManager.GetLogger("LicenseService");
			_info = device;
			_httpProtocol = "https";
		}

		/// <summary>
		/// Returns the RaC field of the license information. It is null when the download fails,
		/// when the version is not 1.0, or when the reply holds no RaC.
		/// </summary>
		public string GetRaCFile(Version version)
		{
			if (version == null)
			{
				throw new ArgumentException("Parameter version must not be null");
			}

			return (GetLicenseInformation(version) as WibuLicense)?.RaC;
		}

		/// <summary>
		/// Downloads the context JSON from the device and deserializes it into a WibuLicense. It
		/// returns null for any version other than 1.0 or when the download fails.
		/// </summary>
		public IWibuLicense GetLicenseInformation(Version version)
		{
			if (version == null)
			{
				throw new ArgumentException("Parameter version must not be null");
			}

			IWibuLicense license = null;
			JavaScriptSerializer serializer = new JavaScriptSerializer();
			string ipAddress = WibuLicensePortSetting.Host(_info.IPAddress.ToString());
			if (version.Equals(new Version(1, 0)))
			{
				UriBuilder uriBuilder = new UriBuilder(_httpProtocol + "://" + ipAddress + "/cgi-bin/support/wibu-context-command2.lua");
				Zallevia.Sys.Net.HttpDownloader httpDownloader = new Zallevia.Sys.Net.HttpDownloader();
				// Path.GetTempFileName already returns a rooted path and creates the empty file
				// there, so Combine yields that same path and the download writes into it.
				string tempFileName = Path.Combine(Path.GetTempPath(), Path.GetTempFileName());
				bool downloaded = httpDownloader.Download(uriBuilder.Uri.AbsoluteUri, tempFileName, true);
				if (downloaded)
				{
					using (StreamReader streamReader = new StreamReader(new FileStream(tempFileName, FileMode.Open)))
					{
						string content = streamReader.ReadToEnd();
						license = serializer.Deserialize<WibuLicense>(content);
					}

					// Deletion runs after the reader is disposed, so the file handle is already
					// closed. A failed delete only logs a warning, and the parsed license is still
					// returned.
					try
					{
						File.Delete(tempFileName);
					}
					catch (Exception ex)
					{
						_logger.Warn(ex.Message, ex);
					}
				}
			}

			return license;
		}

		/// <summary>
		/// Uploads rauFile, which holds the RaU content itself rather than a path, as a
		/// multipart/form-data POST to the import endpoint. It returns true only when the JSON
		/// reply's Response equals "Ok", ignoring case. Any exception is logged and gives false.
		/// </summary>
		public bool ImportRaUFile(string rauFile, Version version)
		{
			if (version == null)
			{
				throw new ArgumentException("Parameter version must not be null");
			}

			string ipAddress = WibuLicensePortSetting.Host(_info.IPAddress.ToString());
			if (version.Equals(new Version(1, 0)))
			{
				UriBuilder uri = new UriBuilder(_httpProtocol + "://" + ipAddress + "/cgi-bin/support/wibu-import-command.lua");
				_logger.Debug($"Uploading {rauFile} to {uri}");
				// The boundary is a dash prefix plus the current tick count in hex. The same value
				// goes into the Content-Type header, the opening delimiter and the closing
				// delimiter, so all three must stay in step.
				string boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");
				byte[] boundaryBytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");
				HttpWebRequest httpWebRequest = (HttpWebRequest)System.Net.WebRequest.Create(uri.Uri);
				httpWebRequest.ContentType = "multipart/form-data; boundary=" + boundary;
				httpWebRequest.Referer = _httpProtocol + "://" + ipAddress + "/cgi-bin/support/wibu-import-command.lua";
				httpWebRequest.Method = "POST";
				httpWebRequest.KeepAlive = true;
				httpWebRequest.Credentials = System.Net.CredentialCache.DefaultCredentials;
				// With Expect100Continue off, the body is sent at once instead of after a 100
				// Continue reply.
				httpWebRequest.ServicePoint.Expect100Continue = false;
				httpWebRequest.ServerCertificateValidationCallback = (RemoteCertificateValidationCallback)Delegate.Combine(httpWebRequest.ServerCertificateValidationCallback, new RemoteCertificateValidationCallback(ServerCertificateValidationCallback));
				System.Net.WebResponse webResponse = null;
				try
				{
					Stream requestStream = httpWebRequest.GetRequestStream();
					requestStream.Write(boundaryBytes, 0, boundaryBytes.Length);
					string format = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: {2}\r\n\r\n";
					// The single part is named "filename" and always carries the file name
					// "new.rau", whatever the caller's content.
					string header = string.Format(format, "filename", "new.rau", "application/octet-stream");
					byte[] headerBytes = System.Text.Encoding.UTF8.GetBytes(header);
					requestStream.Write(headerBytes, 0, headerBytes.Length);
					// The content is encoded as UTF-8 and copied into the request in chunks of up
					// to 4096 bytes.
					MemoryStream memoryStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(rauFile));
					byte[] buffer = new byte[4096];
					int count;
					while ((count = memoryStream.Read(buffer, 0, buffer.Length)) != 0)
					{
						requestStream.Write(buffer, 0, count);
					}

					memoryStream.Close();
					// The closing delimiter ends with "--" to terminate the multipart body. The
					// request stream must be closed before GetResponse is called.
					byte[] trailerBytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");
					requestStream.Write(trailerBytes, 0, trailerBytes.Length);
					requestStream.Close();
					JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer();
					WibuLicenseResponse wibuLicenseResponse = null;
					webResponse = httpWebRequest.GetResponse();
					Stream responseStream = webResponse.GetResponseStream();
					if (responseStream != null)
					{
						using (StreamReader streamReader = new StreamReader(responseStream))
						{
							string content = streamReader.ReadToEnd();
							wibuLicenseResponse = javaScriptSerializer.Deserialize<WibuLicenseResponse>(content);
						}
					}

					_logger.Debug("File uploaded, server response is: " + wibuLicenseResponse?.Response);
					// A null response stream leaves wibuLicenseResponse null, which falls through
					// to false.
					if (wibuLicenseResponse != null && wibuLicenseResponse.Response.Equals("Ok", StringComparison.InvariantCultureIgnoreCase))
					{
						return true;
					}
				}
				catch (Exception e)
				{
					_logger.Error("Error uploading file", e);
					webResponse?.Close();
				}
			}

			return false;
		}

		private bool ServerCertificateValidationCallback(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslpolicyerrors)
		{
			return true;
		}

		/// <summary>
		/// Asks the device whether productCode is licensed by adding it as the productcode query
		/// parameter. Only an "Ok" reply, ignoring case, gives true. "Error", any other reply, a
		/// failed download or another version all give false.
		/// </summary>
		public bool CheckLicense(string productCode, Version version)
		{
			if (version == null)
			{
				throw new ArgumentException("Parameter version must not be null");
			}

			JavaScriptSerializer serializer = new JavaScriptSerializer();
			string ipAddress = WibuLicensePortSetting.Host(_info.IPAddress.ToString());
			if (version.Equals(new Version(1, 0)))
			{
				UriBuilder uriBuilder = new UriBuilder(_httpProtocol + "://" + ipAddress + "/cgi-bin/support/wibu-check-command.lua");
				// The collection returned by ParseQueryString URL-encodes its values in ToString,
				// so the product code is escaped in the query.
				NameValueCollection nameValueCollection = System.Web.HttpUtility.ParseQueryString(uriBuilder.Query);
				nameValueCollection["productcode"] = productCode;
				uriBuilder.Query = nameValueCollection.ToString();
				Zallevia.Sys.Net.HttpDownloader httpDownloader = new Zallevia.Sys.Net.HttpDownloader();
				string tempFileName = Path.Combine(Path.GetTempPath(), Path.GetTempFileName());
				bool downloaded = httpDownloader.Download(uriBuilder.Uri.AbsoluteUri, tempFileName, true);
				WibuLicenseResponse wibuLicenseResponse = null;
				if (downloaded)
				{
					using (StreamReader streamReader = new StreamReader(new FileStream(tempFileName, FileMode.Open)))
					{
						string content = streamReader.ReadToEnd();
						wibuLicenseResponse = serializer.Deserialize<WibuLicenseResponse>(content);
					}

					try
					{
						File.Delete(tempFileName);
					}
					catch (Exception ex)
					{
						_logger.Warn(ex.Message, ex);
					}
				}

				if (wibuLicenseResponse == null)
				{
					return false;
				}

				if (wibuLicenseResponse.Response.Equals("Ok", StringComparison.InvariantCultureIgnoreCase))
				{
					return true;
				}

				if (wibuLicenseResponse.Response.Equals("Error", StringComparison.InvariantCultureIgnoreCase))
				{
					return false;
				}
			}

			return false;
		}

		/// <summary>
		/// Tries https first. If that yields no version, it switches _httpProtocol to http for this
		/// and every later call, even when http also fails and null is returned.
		/// </summary>
		public Version GetLicenseVersion()
		{
			Version version = CheckLicenseVersion(_httpProtocol);
			if (version != null)
			{
				_logger.Info("GetLicenseVersion worked with https for device " + _info.DeviceName);
				return version;
			}

			_httpProtocol = "http";
			version = CheckLicenseVersion(_httpProtocol);
			if (version != null)
			{
				_logger.Info("GetLicenseVersion worked with http for device " + _info.DeviceName);
			}
			else
			{
				_logger.Info("GetLicenseVersion return no version for device " + _info.DeviceName + ":");
			}

			return version;
		}

		/// <summary>
		/// Fetches the version JSON with the given scheme and leaves _httpProtocol unchanged. A
		/// leading "v" is stripped, so "v1.0" and "1.0" both give Version 1.0. A string
		/// Version.Parse rejects throws, and a failed download logs the downloader's last error and
		/// returns null.
		/// </summary>
		public Version CheckLicenseVersion(string addressProtocol)
		{
			JavaScriptSerializer serializer = new JavaScriptSerializer();
			string ipAddress = WibuLicensePortSetting.Host(_info.IPAddress.ToString());
			UriBuilder uriBuilder = new UriBuilder(addressProtocol + "://" + ipAddress + "/cgi-bin/support/wibu-version-command.lua");
			Zallevia.Sys.Net.HttpDownloader httpDownloader = new Zallevia.Sys.Net.HttpDownloader();
			string tempFileName = Path.Combine(Path.GetTempPath(), Path.GetTempFileName());
			bool downloaded = httpDownloader.Download(uriBuilder.Uri.AbsoluteUri, tempFileName, true);
			if (downloaded)
			{
				VersionClass versionClass;
				using (StreamReader streamReader = new StreamReader(new FileStream(tempFileName, FileMode.Open)))
				{
					string content = streamReader.ReadToEnd();
					versionClass = serializer.Deserialize<VersionClass>(content);
				}

				try
				{
					File.Delete(tempFileName);
				}
				catch (Exception ex)
				{
					_logger.Warn(ex.Message, ex);
				}

				if (versionClass != null)
				{
					if (versionClass.Version.StartsWith("v"))
					{
						return Version.Parse(versionClass.Version.Substring(1));
					}

					return Version.Parse(versionClass.Version);
				}
			}
			else
			{
				_logger.Info(httpDownloader.GetLastError());
			}

			return null;
		}
	}
}
