/*
 * Database provider choices, with None as the default value 0.
 */
namespace MelbeLor.Enums;

public enum DbProviderTypes
{
    None,
    MsSql,
    MySql,
    FireBird
}
