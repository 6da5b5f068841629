namespace Cash.Entity.Enum
{
    /// <summary>
    /// There are no Description attributes, so FindDescription returns an empty string for every
    /// status.
    /// </summary>
    public enum PharmacyStatus
    {
        // ReSharper disable once InconsistentNaming
        New = 0,
        // ReSharper disable once InconsistentNaming
        Checked = 1,
        InActive = 2,
        Active = 3
    }
}
