namespace AutoMacro.Utils
{
    /// <summary>How the current licence holds its tier: locked to this machine, a trial, or none.</summary>
    public enum TierStatus
    {
        Nothing,
        MachineLock,
        Trial
    }
}
