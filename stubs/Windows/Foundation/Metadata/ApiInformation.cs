// Stand-in for Windows.Foundation.Metadata.ApiInformation (UWP): a type is present when the running
// program (app or stand-ins) holds it.
using System;

namespace Windows.Foundation.Metadata
{
    public static class ApiInformation
    {
        /// <summary>
        /// True when a type of that full name is loaded.
        /// </summary>
        public static bool IsTypePresent(string typeName)
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.GetType(typeName, false) != null)
                    return true;
            }
            return false;
        }
    }
}
