using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Bratero.EnvisionPlatform.Library.Base.Community
{
    /// <summary>
    /// Reads text files embedded in an assembly (usage keys, controller configuration templates).
    /// </summary>
    public static class ResourceLoader
    {
        /// <summary>
        /// The text of the embedded resource whose manifest name is <paramref name="resourceName"/>
        /// or ends with "." + <paramref name="resourceName"/>; null when the assembly holds no such
        /// resource or the name is empty.
        /// </summary>
        public static string GetEmbeddedResourceString(Assembly assembly, string resourceName)
        {
            if (assembly == null || string.IsNullOrEmpty(resourceName))
            {
                return null;
            }

            var manifestName = assembly.GetManifestResourceNames()
                .FirstOrDefault(n => n == resourceName || n.EndsWith("." + resourceName, StringComparison.Ordinal));
            if (manifestName == null)
            {
                return null;
            }

            using (var stream = assembly.GetManifestResourceStream(manifestName))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
