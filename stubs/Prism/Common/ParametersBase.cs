// Stand-in for Prism.Common.ParametersBase (Prism.Core): an ordered key/value list, filled from a query string.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Prism.Common
{
    /// <summary>
    /// Only the indexer, Count, Add, ContainsKey and enumeration are offered. Prism's class also
    /// has Keys, GetValue&lt;T&gt;, GetValues&lt;T&gt; and TryGetValue&lt;T&gt;.
    /// </summary>
    public abstract class ParametersBase : IEnumerable<KeyValuePair<string, object>>
    {
        private readonly List<KeyValuePair<string, object>> mEntries = new List<KeyValuePair<string, object>>();

        protected ParametersBase()
        {
        }

        /// <summary>Reads "?a=1&amp;b=x" (the leading '?' is optional); names and values are URI-unescaped.</summary>
        protected ParametersBase(string query)
        {
            if (string.IsNullOrWhiteSpace(query)) return;
            foreach (var pair in query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int equals = pair.IndexOf('=');
                string name = equals < 0 ? pair : pair.Substring(0, equals);
                string value = equals < 0 ? string.Empty : pair.Substring(equals + 1);
                Add(Uri.UnescapeDataString(name), Uri.UnescapeDataString(value));
            }
        }

        /// <summary>The first value stored under the key, or null.</summary>
        public object this[string key]
        {
            get
            {
                foreach (var entry in mEntries)
                {
                    if (string.Equals(entry.Key, key, StringComparison.Ordinal)) return entry.Value;
                }
                return null;
            }
        }

        public int Count => mEntries.Count;

        public void Add(string key, object value)
        {
            mEntries.Add(new KeyValuePair<string, object>(key, value));
        }

        public bool ContainsKey(string key)
        {
            return mEntries.Exists(e => string.Equals(e.Key, key, StringComparison.Ordinal));
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => mEntries.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
