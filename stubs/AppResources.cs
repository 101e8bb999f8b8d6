// Stand-in for the string store that the obfuscated build carried (AppResources.ResourceEntries).
// The strings stay hidden: every key comes back as its own decimal text, nothing is decoded.
using System.Globalization;

namespace AppResources
{
    internal static class ResourceEntries
    {
        internal static string vDOPDxjwiX(int key) => key.ToString(CultureInfo.InvariantCulture);

        internal static string Decode(int key) => vDOPDxjwiX(key);

        internal static string GetString(int key) => vDOPDxjwiX(key);
    }
}
