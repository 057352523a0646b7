/*
 * Looks up texts by key from resources embedded under this class's full name in its own assembly.
 */
using System;
using System.Resources;

namespace LordaRex.Utilities
{
    /// <summary>
    /// Reads the texts of StringResource.resx by key.
    /// </summary>
    public static class StringResource
    {
        private static readonly ResourceManager mResourceManager =
            new ResourceManager(typeof(StringResource).FullName, typeof(StringResource).Assembly);

        public static String GetString(String key)
        {
            // Yields null for an unknown key.
            return mResourceManager.GetString(key);
        }
    }
}
