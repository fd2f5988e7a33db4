/*
 * Loads the stored licence and reduces it to three facts: whether it is valid, whether it is an
 * evaluation licence, and its tier. It publishes them in LicenseInfo's static properties before it
 * signals, so a DoneEventHandler subscriber already sees the new values.
 */
using System;
using LogicNP.CryptoLicensing;

namespace AutoMacro.Utils
{
    /// <summary>
    /// Validates the stored licence (run on a worker thread), records the result in LicenseInfo and
    /// then raises DoneEventHandler on that thread.
    /// </summary>
    public class InitValidateActivation
    {
        public event EventHandler DoneEventHandler;

        public void Run()
        {
            bool bValid = false;
            bool bEvaluation = false;
            Tiers tier = Tiers.Nothing;
            try
            {
                CryptoLicense lic = LicService.NewLicense();
                // A failed Load, a status other than Valid, or any exception leaves bValid false,
                // so the lines below publish Tiers.Nothing and TierStatus.Nothing.
                bValid = lic.Load() && lic.Status == LicenseStatus.Valid;
                if (bValid)
                {
                    bEvaluation = lic.IsEvaluationLicense();
                    tier = LicService.GetTier(lic.Features);
                }
            }
            catch (Exception ex)
            {
                LogFile.WriteLineEx("InitValidateActivation: " + ex.Message);
            }

            LicenseInfo.bIsEvaluationLicense = bEvaluation;
            LicenseInfo.CurrentTier = tier;
            LicenseInfo.CurrentTierStatus = !bValid ? TierStatus.Nothing : bEvaluation ? TierStatus.Trial : TierStatus.MachineLock;

            DoneEventHandler?.Invoke(this, EventArgs.Empty);
        }
    }
}
