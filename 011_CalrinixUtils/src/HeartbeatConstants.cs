/*
 * Holds one string constant for each heartbeat event, covering startup, schema upgrade, client ID
 * changes, auto-update steps, session end, SageLink start and problem reports. Each constant's
 * value is exactly its own identifier, so a received value can be matched back to its constant by
 * name.
 */
namespace Calrinix.Utils
{
    public static class HeartbeatConstants
    {
        public const string SchemaUpgraded          = "SchemaUpgraded";
        public const string Startup                 = "Startup";
        public const string ClientIdUpdated         = "ClientIdUpdated";
        public const string AutoUpdateAvailable     = "AutoUpdateAvailable";
        public const string AutoUpdateDownloadStarted = "AutoUpdateDownloadStarted";
        public const string AutoUpdateCancelled = "AutoUpdateCancelled";
        public const string SessionEnded            = "SessionEnded";
        public const string SageLinkStarted         = "SageLinkStarted";
        public const string ProblemReported         = "ProblemReported";
    }
}
