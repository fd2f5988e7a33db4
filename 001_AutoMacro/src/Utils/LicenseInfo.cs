namespace AutoMacro.Utils
{
    /// <summary>The current licence as the last validation found it.</summary>
    public static class LicenseInfo
    {
        public static Tiers CurrentTier { get; set; } = Tiers.Nothing;
        public static TierStatus CurrentTierStatus { get; set; } = TierStatus.Nothing;
        public static bool bIsEvaluationLicense { get; set; }
    }
}
