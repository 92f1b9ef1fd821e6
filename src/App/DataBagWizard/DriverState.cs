namespace App.DataBagWizard
{
    /// <summary>
    /// Where a driver of the driver pack stands on this machine (DriverRegistry.GetDrivers).
    /// </summary>
    public enum DriverState
    {
        /// <summary>Registered with ODBC as the pack describes it.</summary>
        Active,
        /// <summary>Its file is present but ODBC does not know it.</summary>
        Inactive,
        /// <summary>Its file is missing.</summary>
        NotInstalled,
        /// <summary>Registered with ODBC, but with other values than the pack's.</summary>
        NotOfficial
    }
}
