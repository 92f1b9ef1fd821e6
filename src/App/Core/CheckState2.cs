namespace App.Core
{
    /// <summary>
    /// Edition and licence state kept by Logger (ServerKindSetting, LicenseState, TraceState, MB).
    /// The first three are ordered: Logger's tier checks compare their numbers.
    /// </summary>
    public enum CheckState2
    {
        Standard = 0,
        Professional = 1,
        Enterprise = 2,
        Unchecked,
        Checked,
        Trial,
        TrialActive,
        TrialExpired,
        StandardLicensed,
        ProfessionalLicensed,
        Registered,
        Developer,
        Automated,
        lw,
        lX,
        lx
    }
}
