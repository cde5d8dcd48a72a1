/*
 * Settings database scope: None is zero, GlobalDb is 1 and CompanyDb is 2.
 */
namespace MelbeLor.Enums
{
    public enum SettingsDbTypes
    {
        None = 0,
        GlobalDb = 1,
        CompanyDb = 2
    }
}
