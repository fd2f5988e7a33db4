namespace AutoMacro.Utils
{
    /// <summary>Licence tiers in ascending order of entitlement; callers compare them as integers.</summary>
    public enum Tiers
    {
        Nothing,
        Beginner,
        Standard,
        Developer,
        Professional
    }
}
