/*
 * Account roles where AliciSatici, 3, equals the bitwise OR of 1 and 2.
 */
namespace MelbeLor.Enums;

public enum CurrentAccountTypes
{
    Alici = 1,
    Satici = 2,
    AliciSatici = 3
}
