namespace AutoMacro.Utils
{
    /// <summary>What the user chose in FrmSignInComplete_NoLicense; None when it was just closed.</summary>
    public enum TrialOngoingStatus
    {
        None,
        EnterLicense,
        StartTrial
    }
}
