namespace Calrinix.SchemaUpgradeEngine
{
    /// <summary>
    /// The outcome of SchemaUpgradeEngine.CheckAndPerformUpgrade. The start-up code checks for
    /// UpgradeCompleted (check again for a further step) and UpgradeRequestedAndFailed (close the
    /// program); the engine returns them under the names CompletedSuccessfully and Error.
    /// </summary>
    public enum UpgradeStatus
    {
        NotNeeded,
        UpgradeCompleted,
        UpgradeRequestedAndFailed,
        CompletedSuccessfully = UpgradeCompleted,
        Error = UpgradeRequestedAndFailed
    }
}
