/*
 * Direction of a transaction, sale or purchase, numbered from 1.
 */
namespace MelbeLor.Enums;

public enum ETransactionTypes
{
    Sale = 1,
    Purchase = 2
}
