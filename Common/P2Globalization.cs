using System.Resources;

namespace Common
{
    /// <summary>
    /// Reads the program's messages from the resource file P2Globalization.resx.
    /// </summary>
    public static class P2Globalization
    {
        private static readonly ResourceManager resources = new ResourceManager("Common.P2Globalization", typeof(P2Globalization).Assembly);

        public static string GetString(string key)
        {
            return resources.GetString(key);
        }
    }
}
