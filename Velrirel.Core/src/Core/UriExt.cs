/*
 * Appends a relative path to a base URI as a child of its last segment.
 */
using System;

namespace Velrirel.Core
{
    public static class UriExt
    {
        public static Uri Combine(this Uri uri, string relative)
		{
			if (null == uri)
			{
				throw new ArgumentNullException("uri");
			}

			// normalize
			Uri baseUri = uri.AbsoluteUri.EndsWith("/", StringComparison.OrdinalIgnoreCase) ? uri : new Uri(uri.AbsoluteUri + "/");
			return new Uri(baseUri, new Uri(relative, UriKind.Relative));
		}
    }
}
