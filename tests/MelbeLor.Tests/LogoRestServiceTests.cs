/*
 * Runs LogoRestService against one Logo REST stub per class, started by LogoStubFixture. The
 * expected values come from the stub's seed data for firm 001. The tests cover reading and
 * updating accounts, lists, the type tables, company lookup, token renewal and the error paths.
 */
using MelbeLor.Enums;
using MelbeLor.Erp;
using MelbeLor.Models;
using Xunit;

namespace MelbeLor.Tests;

public class LogoRestServiceTests(LogoStubFixture stub) : IClassFixture<LogoStubFixture>
{
    [Fact]
    public async Task CurrentAccount_Get_ReadsTheAccountsFields()
    {
        // Reference 1 becomes GET Arps/1 on the stub.
        var account = await stub.Connect().CurrentAccount_Get(1);

        Assert.Equal("1", account.ErpId);
        Assert.Equal("120.01.001", account.CompanyCode);
        Assert.Equal("Anadolu Gıda A.Ş.", account.CompanyName);
        Assert.Equal("1234567890", account.TaxNo);
        Assert.True(account.IsEInvoice);
        Assert.Equal("urn:mail:defaultpk@anadolugida.example", account.DefaultPk);
        Assert.Equal("Çankaya", account.District);
    }

    [Fact]
    public async Task CurrentAccount_GetCode_ReturnsTheCode()
    {
        Assert.Equal("320.01.001", await stub.Connect().CurrentAccount_GetCode(2));
    }

    [Fact]
    public async Task CurrentAccount_UpdateeInvoiceStatus_IsReadBack()
    {
        var logo = stub.Connect();
        // The update below changes row 5 in the stub's in-memory database. That change stays for
        // the rest of this class's tests, because the stub is seeded only at its start.
        var account = await logo.CurrentAccount_Get(5);
        account.IsEInvoice = true;
        account.DefaultPk = "urn:mail:ayse@kaya.example";

        // The stub's PUT arps changes only ACCEPTEINV, PROFILEID and EINVOICEID, then returns the
        // updated row.
        var result = await logo.CurrentAccount_UpdateeInvoiceStatus(account);

        Assert.False(result.HasError, result.Description);
        Assert.Equal(5, result.Nr);
        var stored = await logo.CurrentAccount_Get(5);
        Assert.True(stored.IsEInvoice);
        Assert.Equal("urn:mail:ayse@kaya.example", stored.DefaultPk);
    }

    [Fact]
    public async Task Unit_List_GivesCodes()
    {
        var units = await stub.Connect().Unit_List();

        Assert.Equal(["ADET", "KG", "LT", "M"], units.Select(u => u.Code));
        Assert.Equal("C62", units[0].InternationalCode);
    }

    [Fact]
    public void SmtpSettings_AreValidOnlyWhenHostSenderUserAndPasswordAreFilled()
    {
        // SmtpSettings needs no stub. Clearing any one of the four fields should make IsValid
        // false; this test clears only the password.
        var smtp = new SmtpSettings { SmtpHost = "smtp.anadolugida.example", SenderEmail = "info@anadolugida.example", AuthUser = "info", AuthPass = "gizli" };
        Assert.True(smtp.IsValid);

        smtp.AuthPass = "";
        Assert.False(smtp.IsValid);
    }

    [Fact]
    public async Task Warehouse_List_GivesTheFirmsWarehousesByName()
    {
        var warehouses = await stub.Connect().Warehouse_List();

        Assert.Equal(["Ankara Depo", "Bursa Depo", "Merkez Depo"], warehouses.Select(w => w.ErpName));
        Assert.Equal("2", warehouses[0].ErpId);
    }

    [Fact]
    public void Settings_GiveTypeTablesAndErpInfo()
    {
        var logo = stub.Connect();

        Assert.Equal(11, logo.Settings_InvoiceTypes().Count);
        Assert.Equal("İstisna", logo.Settings_InvoiceTypes().Single(t => t.TbType == TbInvoiceTypes.ISTISNA).TypeName);
        Assert.Equal([EDocumentIoTypes.In, EDocumentIoTypes.Out], logo.Settings_DespatchTypes().Select(t => t.Io));
        Assert.Equal(ErpTypes.LogoRest, logo.Settings_Get()!.ErpType);
    }

    [Fact]
    public async Task Company_Get_ByReferenceAndByCode_CustomerOrSupplier_SplitsAJoinedName()
    {
        var logo = stub.Connect();

        // Reference 3 is looked up as a customer, and the record's joined name is expected to be
        // split into first name and surname.
        var person = await logo.Company_Get(EInvoiceCompanyTypes.TbCustomerCode, 3, CurrentAccountTypes.Alici);
        Assert.Equal(("Ahmet", "Yılmaz"), (person!.CompanyName, person.SurName));
        Assert.Equal(3, person.CompRef);

        // With ErpCode, 3201 is matched as a card code rather than as a reference.
        var byCode = await logo.Company_Get(EInvoiceCompanyTypes.ErpCode, 3201, CurrentAccountTypes.Satici);
        Assert.Equal("Marmara Tekstil San. A.Ş.", byCode!.CompanyName);
        Assert.Equal("OSB 4. Cad. No:8", byCode.AddressStreet1);
        Assert.Equal(CurrentAccountTypes.Satici, byCode.CurrAcntType);

        // The same reference asked for as a supplier gives null, so the card type filter applies.
        Assert.Null(await logo.Company_Get(EInvoiceCompanyTypes.TbCustomerCode, 3, CurrentAccountTypes.Satici));
        // 3201 exists only as a code, so asking for it as a reference gives null.
        Assert.Null(await logo.Company_Get(EInvoiceCompanyTypes.TbCustomerCode, 3201, CurrentAccountTypes.Satici));
    }

    [Fact]
    public async Task AStaleToken_IsRenewedAfterA401()
    {
        // The stub does not know the token "stale" and answers 401. The service is expected to log
        // in again, retry, and store the new token in this same ErpInfo.
        var erp = new ErpInfo { ServiceUrl = stub.Url, ServiceUser = "LOGO", ServicePassword = "LOGO", FirmCode = "001", TokenValue = "stale" };

        Assert.Equal("120.01.001", await new LogoRestService(erp).CurrentAccount_GetCode(1));
        Assert.NotEqual("stale", erp.TokenValue);
    }

    [Fact]
    public async Task Errors_WrongPassword_UnknownReference_ServiceDown()
    {
        // A wrong password makes the stub's token call answer 400. The service reports this by
        // leaving ErpId null and putting the error, with its status code, into CompanyName.
        var wrongPassword = await stub.Connect(password: "yanlis").CurrentAccount_Get(1);
        Assert.Null(wrongPassword.ErpId);
        Assert.Contains("400", wrongPassword.CompanyName);

        // Reference 999 is not in the seed, so the stub answers 404.
        var unknown = await stub.Connect().CurrentAccount_Get(999);
        Assert.Null(unknown.ErpId);
        Assert.Contains("404", unknown.CompanyName);

        // Nothing listens on a freshly freed port, so the connection fails. Each call still
        // returns an empty value instead of throwing.
        var down = stub.Connect(url: $"http://127.0.0.1:{TestEnv.FreePort()}");
        Assert.Null((await down.CurrentAccount_Get(1)).ErpId);
        Assert.Equal("", await down.CurrentAccount_GetCode(1));
        Assert.Empty(await down.Warehouse_List());
    }
}
