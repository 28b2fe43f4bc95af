using System;
using System.IO;

namespace HelperLib.Web
{
    public static class WebResources
    {
        /// <summary>
        /// A cache-busting query ("?v=...") for a site file: its last write time when a file of that
        /// name is found under the application folder, else HelperLib's version.
        /// </summary>
        public static string GetVersion(string fileName)
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            if (!string.IsNullOrEmpty(fileName) && fileName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0)
            {
                string[] files = Directory.GetFiles(root, fileName, SearchOption.AllDirectories);
                if (files.Length > 0)
                    return "?v=" + File.GetLastWriteTimeUtc(files[0]).Ticks;
            }
            return "?v=" + typeof(WebResources).Assembly.GetName().Version;
        }
    }
}
