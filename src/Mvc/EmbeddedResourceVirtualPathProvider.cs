/*
 * Serves views embedded as assembly resources through the ASP.NET virtual path system, while files
 * on disk take precedence. Every manifest resource whose name contains "views" is indexed under a
 * key made of the segments of its dot-separated name, starting at "views" and prefixed with "~".
 * Incoming paths are split on both '.' and '/' into the same form. For example,
 * "~/Views/Shared/x.cshtml" and resource "EVVEVAN.Web.UI.Views.Shared.x.cshtml" both become [~,
 * views, shared, x, cshtml].
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Hosting;

namespace EVVEVAN.Web.UI.Mvc
{
    public class EmbeddedResourceKey : IEquatable<EmbeddedResourceKey>
    {
        /// <summary>
        /// Segments are compared in order, so [a, b] and [b, a] are different keys.
        /// </summary>
        private readonly string[] _parts;

        public EmbeddedResourceKey(IEnumerable<string> parts)
        {
            _parts = parts.ToArray();
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as EmbeddedResourceKey);
        }

        public bool Equals(EmbeddedResourceKey other)
        {
            if (ReferenceEquals(null, other))
                return false;

            if (ReferenceEquals(this, other))
                return true;

            return _parts.SequenceEqual(other._parts);
        }

        public override string ToString()
        {
            return string.Join(".", _parts);
        }

        public override int GetHashCode()
        {
            // Hashes the dot-joined string, so equal segment sequences always give equal hashes.
            return _parts != null ? string.Join(".", _parts).GetHashCode() : 0;
        }
    }

    public class StreamFunctionResourceFile : VirtualFile
    {
        private readonly Func<Stream> _stream;

        public StreamFunctionResourceFile(string virtualPath, Func<Stream> stream) : base(virtualPath)
        {
            _stream = stream;
        }

        public override Stream Open()
        {
            // Each Open call runs the function again, so every read gets a fresh resource stream.
            return _stream();
        }
    }

    public class EmbeddedViewsVirtualPathProvider : VirtualPathProvider
    {
        private readonly Dictionary<EmbeddedResourceKey, Func<Stream>> _views;

        public EmbeddedViewsVirtualPathProvider() : this(typeof(EmbeddedViewsVirtualPathProvider).Assembly)
        {
        }
        
        public EmbeddedViewsVirtualPathProvider(Assembly containingAssembly)
        {
            _views = new Dictionary<EmbeddedResourceKey, Func<Stream>>();
            foreach (var resourceName in containingAssembly
                .GetManifestResourceNames()
                .Where(a => a.ToLower().Contains("views")))
            {
                var path = resourceName.ToLower();
                // Everything before the first "views" is dropped, which removes the namespace
                // prefix of the resource name.
                var viewsDirPos = path.IndexOf("views");
                var parts = new List<string> {"~"};
                parts.AddRange(path.Substring(viewsDirPos).Split(new char[] {'.'}));
                var key = new EmbeddedResourceKey(parts);
                // Add throws if two resource names reduce to the same key. The lambda captures
                // resourceName, so the stream is opened only when the file is read.
                _views.Add(key, () => containingAssembly.GetManifestResourceStream(resourceName));
            }
        }

        public override bool FileExists(string virtualPath)
        {
            var appRelativePath = VirtualPathUtility.ToAppRelative(virtualPath);
            return HasStreamFunc(appRelativePath) || base.FileExists(virtualPath);
        }

        public override VirtualFile GetFile(string virtualPath)
        {
            // A file on disk wins over an embedded view at the same path.
            if (base.FileExists(virtualPath))
            {
                return base.GetFile(virtualPath);
            }
            var appRelativePath = VirtualPathUtility.ToAppRelative(virtualPath);
            var key = GetResourceKey(appRelativePath);
            // If neither disk nor the embedded index has the path, this indexer throws
            // KeyNotFoundException.
            var func = _views[key];
            return new StreamFunctionResourceFile(virtualPath, func);
        }

        private bool HasStreamFunc(string virtualPath)
        {
            return _views.ContainsKey(GetResourceKey(virtualPath));
        }

        private static EmbeddedResourceKey GetResourceKey(string virtualPath)
        {
            var parts = virtualPath.Split('.', '/');
            // Dropping empty segments removes the gaps left by a leading '/' or doubled
            // separators. Lowercasing makes path matching case-insensitive.
            var searchParts = parts.Where(a => a.Length > 0).Select(a => a.ToLower());
            return new EmbeddedResourceKey(searchParts);
        }
    }
}
