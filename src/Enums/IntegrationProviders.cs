namespace MelbeLor.Enums
{
    /// <summary>
    /// Integration provider; 0 means none is configured.
    /// </summary>
    public enum IntegrationProviders
    {
        None = 0,
        Tbws = 10,
        Ice = 20
    }
}
