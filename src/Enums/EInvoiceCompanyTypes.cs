namespace MelbeLor.Enums;

/// <summary>
/// How Company_Get's id is read: as the customer code kept on this side (looked up by reference
/// only), or as the ERP's own code.
/// </summary>
public enum EInvoiceCompanyTypes
{
    TbCustomerCode = 1,
    ErpCode = 2
}
