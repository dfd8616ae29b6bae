using System;
using System.IO;

namespace Zallevia.Common.Xml
{
	/// <summary>
	/// Location of an XML document; gives the base for documents it includes. Uri.Empty stands for
	/// "no location" (relative includes are then resolved against the current directory).
	/// </summary>
	public class Uri
	{
		public static readonly Uri Empty = new Uri();

		private readonly System.Uri inner;

		private Uri()
		{
		}

		public Uri(string uriString)
		{
			if (uriString == null) throw new ArgumentNullException("uriString");
			if (!System.Uri.TryCreate(uriString, UriKind.Absolute, out inner))
				inner = new System.Uri(Path.GetFullPath(uriString));
		}

		public Uri(System.Uri uri)
		{
			if (uri == null) throw new ArgumentNullException("uri");
			inner = uri;
		}

		public bool IsEmpty
		{
			get { return inner == null; }
		}

		/// <summary>The location as System.Uri, null for Uri.Empty.</summary>
		public System.Uri SystemUri
		{
			get { return inner; }
		}

		public override string ToString()
		{
			return inner == null ? string.Empty : inner.AbsoluteUri;
		}

		public static implicit operator System.Uri(Uri uri)
		{
			return uri == null ? null : uri.inner;
		}

		public static bool IsNullOrEmpty(Uri uri)
		{
			return uri == null || uri.IsEmpty;
		}
	}
}
