// A small stand-in for Microsoft.AspNet.Web.Optimization (System.Web.Optimization), which cannot be
// had here (it is not served). It holds only what the web site calls: bundles of style or script files
// registered under a virtual path, and Styles.Render / Scripts.Render, which write one plain tag for
// each file of the named bundle (files are neither joined nor minified). "~/" is resolved by
// System.Web's VirtualPathUtility when there is a request, else to "/".
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Web.Optimization
{
    public class Bundle
    {
        private readonly List<string> files = new List<string>();

        public Bundle(string virtualPath)
        {
            if (string.IsNullOrWhiteSpace(virtualPath))
            {
                throw new ArgumentException("A bundle needs a virtual path.", "virtualPath");
            }
            Path = virtualPath;
        }

        internal string Path { get; private set; }

        internal IEnumerable<string> Files
        {
            get { return files; }
        }

        /// <summary>Adds files, in order; a file already in the bundle is not added twice.</summary>
        public Bundle Include(params string[] virtualPaths)
        {
            foreach (string path in virtualPaths)
            {
                if (!files.Contains(path, StringComparer.OrdinalIgnoreCase))
                {
                    files.Add(path);
                }
            }
            return this;
        }
    }

    public class StyleBundle : Bundle
    {
        public StyleBundle(string virtualPath) : base(virtualPath)
        {
        }
    }

    public class ScriptBundle : Bundle
    {
        public ScriptBundle(string virtualPath) : base(virtualPath)
        {
        }
    }

    /// <summary>File name patterns ("*" for any text) that bundles leave out when they render. It starts
    /// with the files that only editors or minified builds need.</summary>
    public class IgnoreList
    {
        private readonly List<Regex> patterns = new List<Regex>();

        internal IgnoreList()
        {
            foreach (string pattern in new[] { "*.intellisense.js", "*-vsdoc.js", "*.debug.js", "*.min.js", "*.min.css" })
            {
                patterns.Add(new Regex("^" + Regex.Escape(pattern).Replace(@"\*", ".*") + "$",
                    RegexOptions.IgnoreCase | RegexOptions.CultureInvariant));
            }
        }

        public void Clear()
        {
            patterns.Clear();
        }

        internal bool Ignores(string virtualPath)
        {
            string name = virtualPath.Substring(virtualPath.LastIndexOf('/') + 1);
            return patterns.Any(p => p.IsMatch(name));
        }
    }

    public class BundleCollection
    {
        private readonly Dictionary<string, Bundle> bundles = new Dictionary<string, Bundle>(StringComparer.OrdinalIgnoreCase);
        private readonly IgnoreList ignoreList = new IgnoreList();

        public IgnoreList IgnoreList
        {
            get { return ignoreList; }
        }

        /// <summary>Registers a bundle; one of the same virtual path is replaced.</summary>
        public void Add(Bundle bundle)
        {
            if (bundle == null)
            {
                throw new ArgumentNullException("bundle");
            }
            lock (bundles)
            {
                bundles[bundle.Path] = bundle;
            }
        }

        /// <summary>The files to render for a path: a bundle's files less the ignored ones, else the path itself.</summary>
        internal IEnumerable<string> FilesFor(string virtualPath)
        {
            Bundle bundle;
            lock (bundles)
            {
                if (!bundles.TryGetValue(virtualPath, out bundle))
                {
                    return new[] { virtualPath };
                }
                return bundle.Files.Where(f => !ignoreList.Ignores(f)).ToList();
            }
        }
    }

    public static class BundleTable
    {
        private static readonly BundleCollection bundles = new BundleCollection();

        public static BundleCollection Bundles
        {
            get { return bundles; }
        }
    }

    public static class Styles
    {
        public static IHtmlString Render(params string[] paths)
        {
            return Tags.Render("<link href=\"{0}\" rel=\"stylesheet\"/>", paths);
        }
    }

    public static class Scripts
    {
        public static IHtmlString Render(params string[] paths)
        {
            return Tags.Render("<script src=\"{0}\"></script>", paths);
        }
    }

    internal static class Tags
    {
        internal static IHtmlString Render(string tag, string[] paths)
        {
            var html = new StringBuilder();
            foreach (string path in paths)
            {
                foreach (string file in BundleTable.Bundles.FilesFor(path))
                {
                    html.AppendFormat(tag, HttpUtility.HtmlAttributeEncode(Resolve(file))).Append("\r\n");
                }
            }
            return new HtmlString(html.ToString());
        }

        private static string Resolve(string virtualPath)
        {
            if (!virtualPath.StartsWith("~", StringComparison.Ordinal))
            {
                return virtualPath;
            }
            if (HttpContext.Current != null)
            {
                return VirtualPathUtility.ToAbsolute(virtualPath);
            }
            return "/" + virtualPath.Substring(virtualPath.StartsWith("~/", StringComparison.Ordinal) ? 2 : 1);
        }
    }
}
