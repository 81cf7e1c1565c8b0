/*
 * Looks up the design assembly's localized strings by name through one ResourceManager over its
 * embedded strings resources, shared by every call.
 */
namespace Infragistics.Controls.Charts.OlapDesign
{
    using System.Resources;

    // The design assembly's string resources (strings.resx).
    internal static class SR
    {
        private static readonly ResourceManager _resources = new ResourceManager(typeof(SR).Namespace + ".strings", typeof(SR).Assembly);

        internal static string GetString(string name)
        {
            return _resources.GetString(name);
        }
    }
}
