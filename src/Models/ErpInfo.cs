/*
 * Holds one row of the erp_info table: settings for reaching an ERP database or service, plus
 * groups of e-invoice, e-archive and e-despatch options. Each persisted property is bound to a
 * snake_case column by its Column attribute. Nearly all of them are nullable, so a null flag means
 * no value is stored, and callers must tell that apart from false. Three NotMapped properties
 * carry error state and a schema name at runtime only. Two computed properties build name prefixes
 * from FirmCode and PeriodCode.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using MelbeLor.Enums;

namespace MelbeLor.Models;

[Table("erp_info")]
public class ErpInfo : BaseModel
{
    /// <summary>
    /// Both owner keys are nullable in the model, so an instance can exist without a company or
    /// user set.
    /// </summary>
    [Column("company_uid")]
    public Guid? CompanyUid { get; set; }

    [Column("user_uid")]
    public Guid? UserUid { get; set; }

    [Column("erp_type")]
    public ErpTypes? ErpType { get; set; }

    /// <summary>
    /// DbServer, DbPort, DbName, DbUser and DbPass hold connection parts separately, next to the
    /// single DbSqlStr string; this class neither builds one from the other nor checks that they
    /// agree.
    /// </summary>
    [Column("db_provider")]
    public DbProviderTypes? DbProvider { get; set; }

    [Column("db_server")]
    public string? DbServer { get; set; }

    [Column("db_port")]
    public int? DbPort { get; set; }

    [Column("db_name")]
    public string? DbName { get; set; }

    [Column("db_user")]
    public string? DbUser { get; set; }

    [Column("db_pass")]
    public string? DbPass { get; set; }

    [Column("db_sql_str")]
    public string? DbSqlStr { get; set; }

    /// <summary>
    /// HasServiceConnection and ServiceOnly are independent nullable flags with no link kept
    /// between them, so ServiceOnly true with HasServiceConnection false can be represented.
    /// </summary>
    [Column("has_service_connection")]
    public bool? HasServiceConnection { get; set; }

    [Column("service_user")]
    public string? ServiceUser { get; set; }

    [Column("service_password")]
    public string? ServicePassword { get; set; }

    [Column("service_url")]
    public string? ServiceUrl { get; set; }

    [Column("service_port")]
    public int? ServicePort { get; set; }

    [Column("service_only")]
    public bool? ServiceOnly { get; set; }

    [Column("has_customer_code")]
    public bool? HasCustomerCode { get; set; }

    [Column("settings_db")]
    public SettingsDbTypes? SettingsDb { get; set; }

    [Column("single_database")]
    public bool? SingleDatabase { get; set; }

    [Column("customer_nr")]
    public string? CustomerNr { get; set; }

    [Column("de_da_str")]
    public string? DeDaStr { get; set; }

    [Column("ye_ya_str")]
    public string? YeYaStr { get; set; }

    [Column("tan_str")]
    public string? TanStr { get; set; }

    [Column("allow_current_account_transfer")]
    public bool? AllowCurrentAccountTransfer { get; set; }

    [Column("allow_inventory_transfer")]
    public bool? AllowInventoryTransfer { get; set; }

    [Column("allow_service_transfer")]
    public bool? AllowServiceTransfer { get; set; }

    [Column("allow_save_invoice")]
    public bool? AllowSaveInvoice { get; set; }

    [Column("allow_save_despatch")]
    public bool? AllowSaveDespatch { get; set; }

    [Column("allow_select_despatch")]
    public bool? AllowSelectDespatch { get; set; }

    /// <summary>
    /// CompanyDb is not required when MustSpecifyCompanyDb is true; the class enforces no tie
    /// between the two.
    /// </summary>
    [Column("must_specify_company_db")]
    public bool? MustSpecifyCompanyDb { get; set; }

    [Column("company_db")]
    public string? CompanyDb { get; set; }

    [Column("e_invoice_prefix")]
    public string? EInvoicePrefix { get; set; }

    [Column("e_invoice_as_despatch")]
    public bool? EInvoiceAsDespatch { get; set; }

    [Column("e_invoice_folder")]
    public string? EInvoiceFolder { get; set; }

    [Column("e_invoice_add_cash_payment_note")]
    public bool? EInvoiceAddCashPaymentNote { get; set; }

    [Column("e_invoice_cash_payment_note")]
    public string? EInvoiceCashPaymentNote { get; set; }

    [Column("e_invoice_logo")]
    public string? EInvoiceLogo { get; set; }

    [Column("e_invoice_note")]
    public string? EInvoiceNote { get; set; }

    /// <summary>
    /// The MaxList values are nullable ints with no range enforced here, so zero or negative values
    /// can be stored.
    /// </summary>
    [Column("e_invoice_max_list")]
    public int? EInvoiceMaxList { get; set; }

    [Column("e_invoice_successive")]
    public bool? EInvoiceSuccessive { get; set; }

    /// <summary>
    /// The start dates on this class are DateOnly with no time part, unlike the DateTime
    /// EInvoiceStartDate on EUser.
    /// </summary>
    [Column("e_invoice_start_date")]
    public DateOnly? EInvoiceStartDate { get; set; }

    [Column("e_archive_prefix")]
    public string? EArchivePrefix { get; set; }

    [Column("e_archive_as_despatch")]
    public bool? EArchiveAsDespatch { get; set; }

    [Column("e_archive_folder")]
    public string? EArchiveFolder { get; set; }

    [Column("e_archive_send_email")]
    public bool? EArchiveSendEmail { get; set; }

    [Column("e_archive_logo")]
    public string? EArchiveLogo { get; set; }

    [Column("e_archive_note")]
    public string? EArchiveNote { get; set; }

    [Column("e_archive_max_list")]
    public int? EArchiveMaxList { get; set; }

    [Column("e_archive_always_use_exception")]
    public bool? EArchiveAlwaysUseException { get; set; }

    [Column("e_archive_always_exception_note")]
    public string? EArchiveAlwaysExceptionNote { get; set; }

    [Column("e_archive_successive")]
    public bool? EArchiveSuccessive { get; set; }

    [Column("e_archive_start_date")]
    public DateOnly? EArchiveStartDate { get; set; }

    [Column("e_despatch_logo")]
    public string? EDespatchLogo { get; set; }

    [Column("e_despatch_folder")]
    public string? EDespatchFolder { get; set; }

    [Column("e_despatch_prefix")]
    public string? EDespatchPrefix { get; set; }

    [Column("e_despatch_max_list")]
    public int? EDespatchMaxList { get; set; }

    [Column("e_despatch_note")]
    public string? EDespatchNote { get; set; }

    [Column("e_despatch_start_date")]
    public DateOnly? EDespatchStartDate { get; set; }

    [Column("line_code_as_name")]
    public bool? LineCodeAsName { get; set; }

    [Column("barcode_as_line_code")]
    public bool? BarcodeAsLineCode { get; set; }

    [Column("appen_order_contact")]
    public bool? AppenOrderContact { get; set; }

    /// <summary>
    /// DefaultWarehouseId is a string here, while ErpWarehouse.Id is an int, so matching them needs
    /// a conversion.
    /// </summary>
    [Column("default_warehouse_id")]
    public string? DefaultWarehouseId { get; set; }

    [Column("default_warehouse_code")]
    public string? DefaultWarehouseCode { get; set; }

    [Column("despatch_nr_source")]
    public DespatchNrSourceTypes? DespatchNrSource { get; set; }

    [Column("current_account_pattern")]
    public string? CurrentAccountPattern { get; set; }

    [Column("detailed_tax")]
    public bool? DetailedTax { get; set; }

    [Column("merge_receipt_explanations")]
    public bool? MergeReceiptExplanations { get; set; }

    [Column("master_db_description")]
    public string? MasterDbDescription { get; set; }

    [Column("erp_id")]
    public string? ErpId { get; set; }

    [Column("firm_code")]
    public string? FirmCode { get; set; }

    [Column("firm_nr")]
    public int? FirmNr { get; set; }

    /// <summary>
    /// Recomputed on every read from FirmCode; it has no setter and no Column attribute. For
    /// example FirmCode "001" gives "LG_001_", and a null FirmCode interpolates as empty, giving
    /// "LG__".
    /// </summary>
    public string Firm => $"LG_{FirmCode}_";

    [Column("period_code")]
    public string? PeriodCode { get; set; }

    [Column("period_nr")]
    public int? PeriodNr { get; set; }

    /// <summary>
    /// Adds PeriodCode after FirmCode. For example FirmCode "001" and PeriodCode "01" give
    /// "LG_001_01_", and with both null the result is "LG___". FirmNr and PeriodNr play no part in
    /// either prefix.
    /// </summary>
    public string FirmPeriod => $"LG_{FirmCode}_{PeriodCode}_";

    [Column("token_value")]
    public string? TokenValue { get; set; }

    [Column("e_ledger_account_splitter")]
    public string? ELedgerAccountSplitter { get; set; }

    [Column("e_ledger_db_name")]
    public string? ELedgerDbName { get; set; }

    [Column("integration_provider")]
    public IntegrationProviders? IntegrationProvider { get; set; }

    [Column("integration_url")]
    public string? IntegrationUrl { get; set; }

    [Column("integration_user")]
    public string? IntegrationUser { get; set; }

    [Column("integration_password")]
    public string? IntegrationPassword { get; set; }

    [Column("integration_api_key")]
    public string? IntegrationApiKey { get; set; }

    /// <summary>
    /// IsActive is nullable, so a row can be neither marked active nor inactive.
    /// </summary>
    [Column("is_active")]
    public bool? IsActive { get; set; }

    /// <summary>
    /// The NotMapped properties are ignored by the column mapping, so HasError, ErrorDescription
    /// and SchemaName live only on the in-memory object and are not stored with the row.
    /// </summary>
    [NotMapped]
    public bool? HasError { get; set; }

    [NotMapped]
    public string? ErrorDescription { get; set; }

    [NotMapped]
    public string? SchemaName { get; set; }

    [Column("company_code")]
    public string? CompanyCode { get; set; }

    [Column("company_name")]
    public string? CompanyName { get; set; }

    [Column("tax_no")]
    public string? TaxNo { get; set; }

    [Column("invoice_profile")]
    public InvoiceProfiles? InvoiceProfile { get; set; }

    [Column("show_ca_balance")]
    public bool? ShowCaBalance { get; set; }
}
