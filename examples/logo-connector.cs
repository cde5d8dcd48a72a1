/*
 * Runs a fixed sequence of connector calls against the service at the first argument, or at the
 * local default address, and prints each result as JSON. The account fetched first is edited,
 * written back and read again, so the printout shows whether IsEInvoice and DefaultPk were stored.
 */
#:project ../src/MelbeLor.csproj
#:property PublishAot=false
// Runs the Logo connector's public calls against the Logo REST stand-in.
//   dotnet run --project stubs/LogoRest -- --urls http://127.0.0.1:5080
//   dotnet run examples/logo-connector.cs -- http://127.0.0.1:5080
using MelbeLor.Enums;
using MelbeLor.Erp;
using MelbeLor.Models;
using Newtonsoft.Json;

// Credentials, firm and period are fixed here; only the service URL can come from the command
// line.
var erp = new ErpInfo { ServiceUrl = args.Length > 0 ? args[0] : "http://127.0.0.1:5080", ServiceUser = "LOGO", ServicePassword = "LOGO", FirmCode = "001", PeriodCode = "01" };
var logo = new LogoRestService(erp);
// Null members are dropped, so each printed line shows only the fields that came back filled.
void Show(string title, object? value) => Console.WriteLine($"{title}: {JsonConvert.SerializeObject(value, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore })}");

var account = await logo.CurrentAccount_Get(1);
Show("CurrentAccount_Get(1)", account);
Show("CurrentAccount_GetCode(2)", await logo.CurrentAccount_GetCode(2));
account.IsEInvoice = false;
account.DefaultPk = "urn:mail:yeni@anadolugida.example";
Show("CurrentAccount_UpdateeInvoiceStatus", await logo.CurrentAccount_UpdateeInvoiceStatus(account));
Show("CurrentAccount_Get(1) after the update", await logo.CurrentAccount_Get(1));
Show("Unit_List", await logo.Unit_List());
Show("Warehouse_List", await logo.Warehouse_List());
Show("Settings_InvoiceTypes", logo.Settings_InvoiceTypes().Count + " types");
Show("Settings_DespatchTypes", logo.Settings_DespatchTypes());
Show("Settings_Get", logo.Settings_Get());
// The two Company_Get calls use both readings of the id: a customer reference on the buyer side
// and an ERP code on the seller side.
Show("Company_Get(customer ref 3)", await logo.Company_Get(EInvoiceCompanyTypes.TbCustomerCode, 3, CurrentAccountTypes.Alici));
Show("Company_Get(supplier code 3201)", await logo.Company_Get(EInvoiceCompanyTypes.ErpCode, 3201, CurrentAccountTypes.Satici));
