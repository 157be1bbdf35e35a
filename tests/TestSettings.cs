using System;

// The program keeps its host, user and paths in statics (CoreGlobals), so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SOLRIFEN.Tests
{
    /// <summary>Where the local database servers are: set by .ci/run, defaults for this machine.</summary>
    internal static class TestSettings
    {
        public static string Host { get { return Get("SOLRIFEN_DB_HOST", "127.0.0.1"); } }
        public static string User { get { return Get("SOLRIFEN_DB_USER", "solrifen"); } }
        public static string Password { get { return Get("SOLRIFEN_DB_PASSWORD", "solrifen"); } }

        /// <summary>A database name of its own for each test run.</summary>
        public static string NewDatabase(string prefix)
        {
            return prefix + "_" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        private static string Get(string name, string fallback)
        {
            return Environment.GetEnvironmentVariable(name) ?? fallback;
        }
    }
}
