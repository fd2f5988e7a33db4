namespace AutoMacro.Utils
{
    /// <summary>
    /// State of the AI subscription (Connect.Status_AI): not signed in, the sign-in left without
    /// signing in (ExitedB4), signed in without a subscription code, or the licence's outcome.
    /// </summary>
    public enum Status_AI
    {
        NotLoggedIn,
        ExitedB4,
        NoSubCode,
        TrialExpired,
        SubExpired,
        Other,
        ValidSub
    }
}
