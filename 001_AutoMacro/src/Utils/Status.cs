namespace AutoMacro.Utils
{
    /// <summary>State of one product's licence as FrmActivationSuccess shows it.</summary>
    public enum Status
    {
        Blank,
        Ongoing,
        OngoingTrial,
        Expired,
        ExpiredTrial
    }
}
