using System;

namespace BraveNor.LIMS.ServicesLibrary.Utilities
{
    /// <summary>
    /// The logger as the services name it (<c>Utilities.BVLogger</c>) from within
    /// BraveNor.LIMS.ServicesLibrary, where this namespace is found before BraveNor.Utilities:
    /// it hands every call on to BraveNor.Utilities.BVLogger.
    /// </summary>
    public static class BVLogger
    {
        public static void LogException(string message, Exception ex)
        {
            BraveNor.Utilities.BVLogger.LogException(message, ex);
        }

        public static void LogInformation(string message)
        {
            BraveNor.Utilities.BVLogger.LogInformation(message);
        }

        public static void LogInformation(string message, string category, int level = 0)
        {
            BraveNor.Utilities.BVLogger.LogInformation(message, category, level);
        }
    }
}
