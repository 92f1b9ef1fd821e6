namespace Data.Generation
{
    /// <summary>
    /// The edition a licence key is for (LicenseChecker.GetKeyType reads it from the key's ninth
    /// character). Callers also know it as ServerKind; io, iP, ip, iQ and iq are the obfuscated
    /// names of Classic to ProfessionalSite, in order.
    /// </summary>
    internal enum LicenseEdition
    {
        Invalid,
        Classic,
        Standard,
        StandardSite,
        Professional,
        ProfessionalSite,
        Timed,
        io = Classic,
        iP = Standard,
        ip = StandardSite,
        iQ = Professional,
        iq = ProfessionalSite
    }
}
