/*
 * Defines the persisted shape of a current-account (company) record and a simple date window.
 * Properties marked with Column become table columns, and their validation attributes limit length
 * and content. NotMapped members such as logos, foot notes, SMTP settings and the alias list exist
 * only on the in-memory object, so whatever fills them must also store them. DateRange carries no
 * mapping and only supplies a default window ending today.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using MelbeLor.Enums;

namespace MelbeLor.Models;

/// <summary>
/// The class name differs from the table name, so this attribute decides the table. Each
/// Column(nameof(...)) below ties the column name to the property name, so renaming a property also
/// renames its column in the schema.
/// </summary>
[Table("Tb_CurrentAccount")]
public class CompanyModel : BaseModel
{
    [Display(Name = "Cari Türü")]
    [Column(nameof(CompanyType))]
    public CompanyTypes? CompanyType { get; set; }

    [StringLength(20)]
    [Display(Name = "Kodu")]
    [Column(nameof(CompanyCode))]
    public string? CompanyCode { get; set; }

    [StringLength(250)]
    [Display(Name = "Ünvan")]
    [Column(nameof(CompanyName))]
    public string? CompanyName { get; set; }

    [StringLength(250)]
    [Display(Name = "Ticari Ünvan")]
    [Column(nameof(TradeName))]
    public string? TradeName { get; set; }

    [StringLength(250)]
    [Display(Name = "Bina/Kapı No")]
    [Column(nameof(AddressBuilding))]
    public string? AddressBuilding { get; set; }

    [StringLength(250)]
    [Display(Name = "Adres 1")]
    [Column(nameof(AddressStreet1))]
    public string? AddressStreet1 { get; set; }

    [StringLength(250)]
    [Display(Name = "Adres 2")]
    [Column(nameof(AddressStreet2))]
    public string? AddressStreet2 { get; set; }

    /// <summary>
    /// Only the Guid is stored here, alongside the separate District text. No foreign key or
    /// navigation is declared, so nothing in this class keeps the two consistent.
    /// </summary>
    [Column(nameof(DistrictUid))]
    public Guid? DistrictUid { get; set; }

    [StringLength(100)]
    [Display(Name = "İlçe")]
    [Column(nameof(District))]
    public string? District { get; set; }

    [Column(nameof(CityUid))]
    public Guid? CityUid { get; set; }

    [StringLength(100)]
    [Display(Name = "İl")]
    [Column(nameof(City))]
    public string? City { get; set; }

    /// <summary>
    /// An empty value passes the digit pattern, and StringLength caps the length at five. So
    /// "34000" passes, while "3400A" fails the pattern and "340001" fails the length check.
    /// </summary>
    [Display(Name = "Posta Kodu")]
    [StringLength(5)]
    [RegularExpression("^[0-9]*$", ErrorMessage = "Sadece rakamlardan oluşmalıdır")]
    [Column(nameof(PostalCode))]
    public string? PostalCode { get; set; }

    [Display(Name = "Ülke")]
    [Column(nameof(CountryUid))]
    public Guid? CountryUid { get; set; }

    [Display(Name = "Ülke Adı")]
    [StringLength(50)]
    [Column(nameof(CountryName))]
    public string? CountryName { get; set; }

    /// <summary>
    /// The pattern accepts separators and parentheses, but StringLength(10) still applies. "(212)
    /// 555-1234" matches the pattern yet has 14 characters and fails, so only ten bare digits such
    /// as "2125551234" pass both checks. Required rejects a missing value.
    /// </summary>
    [StringLength(10)]
    [Display(Name = "Tel")]
    [Required]
    [DataType(DataType.PhoneNumber)]
    [RegularExpression(@"^\(?([0-9]{3})\)?[-. ]?([0-9]{3})[-. ]?([0-9]{4})$", ErrorMessage = "xxxYYYYYYY şeklinde yazılmalıdır")]
    [Column(nameof(Phone))]
    public string? Phone { get; set; }

    /// <summary>
    /// Fax is also Required, so a record with no fax number fails validation, just like one with no
    /// phone.
    /// </summary>
    [StringLength(10)]
    [Display(Name = "Faks")]
    [Required]
    [DataType(DataType.PhoneNumber)]
    [RegularExpression(@"^\(?([0-9]{3})\)?[-. ]?([0-9]{3})[-. ]?([0-9]{4})$", ErrorMessage = "xxxYYYYYYY şeklinde yazılmalıdır")]
    [Column(nameof(Fax))]
    public string? Fax { get; set; }

    [StringLength(250)]
    [Display(Name = "Web Sitesi")]
    [Column(nameof(WebSite))]
    public string? WebSite { get; set; }

    [EmailAddress]
    [StringLength(100)]
    [Display(Name = "e-Posta")]
    [Column(nameof(EMail))]
    public string? EMail { get; set; }

    [StringLength(100)]
    [Display(Name = "Vergi Dairesi")]
    [Column(nameof(TaxOffice))]
    public string? TaxOffice { get; set; }

    [StringLength(11)]
    [Display(Name = "Vergi No")]
    [RegularExpression("^[0-9]*$", ErrorMessage = "Sadece rakamlardan oluşmalıdır")]
    [Column(nameof(TaxNo))]
    public string? TaxNo { get; set; }

    /// <summary>
    /// Only digits are allowed, so a dotted code such as "62.01" is rejected and must be stored
    /// without separators.
    /// </summary>
    [StringLength(64)]
    [Display(Name = "Nace Kodu")]
    [RegularExpression("^[0-9]*$", ErrorMessage = "Sadece rakamlardan oluşmalıdır")]
    [Column(nameof(NaceCode))]
    public string? NaceCode { get; set; }

    [StringLength(16)]
    [Display(Name = "Mersis No")]
    [RegularExpression("^[0-9]*$", ErrorMessage = "Sadece rakamlardan oluşmalıdır")]
    [Column(nameof(MersisNo))]
    public string? MersisNo { get; set; }

    [StringLength(16)]
    [Display(Name = "Ticaret Sicil")]
    [RegularExpression("^[0-9]*$", ErrorMessage = "Sadece rakamlardan oluşmalıdır")]
    [Column(nameof(TicaretSicilNo))]
    public string? TicaretSicilNo { get; set; }

    [Display(Name = "Muhasebeci")]
    [Column(nameof(IsAccountant))]
    public IsAccountant? IsAccountant { get; set; }

    [Display(Name = "Bağlı Olduğu Cari")]
    [Column(nameof(ParentUid))]
    public Guid? ParentUid { get; set; }

    [Display(Name = "Muhasebeci Türü")]
    [Column(nameof(AccountantType))]
    public AccountantTypes? AccountantType { get; set; }

    [Display(Name = "Sözleşme Tarihi")]
    [Column(nameof(EngagementDate))]
    public DateOnly? EngagementDate { get; set; }

    [StringLength(50)]
    [Display(Name = "Sözleşme No")]
    [Column(nameof(EngagementNo))]
    public string? EngagementNo { get; set; }

    [StringLength(50)]
    [Display(Name = "Sözleşme Tipi")]
    [Column(nameof(EngagementType))]
    public string? EngagementType { get; set; }

    /// <summary>
    /// Nullable short, so a missing value is distinct from zero and the largest value is 32767.
    /// </summary>
    [Display(Name = "Defteri Parçala (MB)")]
    [Column(nameof(SplitLedgerMb))]
    public short? SplitLedgerMb { get; set; }

    [Display(Name = "Varsayılan Fatura Profili")]
    [Column(nameof(DefaultProfile))]
    public InvoiceProfiles? DefaultProfile { get; set; }

    /// <summary>
    /// Read-only and computed, so it is never stored or assigned.
    /// </summary>
    [NotMapped]
    public string DefaultProfileStr
    {
        get
        {
            // A null DefaultProfile gives the name of InvoiceProfiles.TANIMSIZ, so the result is
            // never null. A number with no matching enum member comes out as its digits.
            return DefaultProfile.HasValue ? DefaultProfile.Value.ToString() : InvoiceProfiles.TANIMSIZ.ToString();
        }
    }

    [StringLength(150)]
    [Display(Name = "Varsayılan PK Etiketi")]
    [Column(nameof(DefaultPk))]
    public string? DefaultPk { get; set; }

    [StringLength(150)]
    [Display(Name = "Varsayılan GB Etiketi")]
    [Column(nameof(DefaultGb))]
    public string? DefaultGb { get; set; }

    /// <summary>
    /// Because this is NotMapped, saving the entity does not write SMTP settings. They have to be
    /// loaded and saved by separate code.
    /// </summary>
    [Display(Name = "SMTP Bilgileri")]
    [NotMapped]
    public SmtpSettings? SmtpInfo { get; set; }

    [Display(Name = "e-Fatura Başlangıç Tarihi")]
    [Column(nameof(EInvoiceStartDate))]
    public DateOnly? EInvoiceStartDate { get; set; }

    [Display(Name = "e-İrsaliye Başlangıç Tarihi")]
    [Column(nameof(EDespatchStartDate))]
    public DateOnly? EDespatchStartDate { get; set; }

    [Display(Name = "e-Ledger Başlangıç Tarihi")]
    [Column(nameof(ELedgerStartDate))]
    public DateOnly? ELedgerStartDate { get; set; }

    [Column(nameof(Description))]
    [StringLength(50)]
    public string? Description { get; set; }

    /// <summary>
    /// These logo, foot-note and e-archive option members are not columns. Values set on them are
    /// lost when the entity is reloaded unless other code persists them.
    /// </summary>
    [NotMapped]
    public byte[]? EInvoiceLogo { get; set; }

    [NotMapped]
    public byte[]? EArchiveLogo { get; set; }

    [NotMapped]
    public string? EInvoiceFootNote { get; set; }

    [NotMapped]
    public string? EArchiveFootNote { get; set; }

    [NotMapped]
    public bool? EArchiveSMS { get; set; }

    [NotMapped]
    public string? EArchiveDefaultMailReceiver { get; set; }

    [NotMapped]
    public bool? DontSendEArchiveEmail { get; set; }

    /// <summary>
    /// A length of 36 exactly fits a Guid written in its standard hyphenated form.
    /// </summary>
    [Column(nameof(ErpId))]
    [StringLength(36)]
    public string? ErpId { get; set; }

    /// <summary>
    /// These flags are nullable. Null is a third state beside false, so checks must decide how to
    /// treat an unknown value.
    /// </summary>
    [Column(nameof(IsEInvoice))]
    public bool? IsEInvoice { get; set; }

    [Column(nameof(IsEArchive))]
    public bool? IsEArchive { get; set; }

    [Column(nameof(IsEDespatch))]
    public bool? IsEDespatch { get; set; }

    [Column(nameof(IsELedger))]
    public bool? IsELedger { get; set; }

    [Column(nameof(FirmCode))]
    [StringLength(36)]
    public string? FirmCode { get; set; }

    [Column(nameof(AliasDirection))]
    [StringLength(50)]
    public string? AliasDirection { get; set; }

    [Column(nameof(SenderLabel))]
    [StringLength(50)]
    public string? SenderLabel { get; set; }

    [Column(nameof(EInvoiceType))]
    [StringLength(50)]
    public string? EInvoiceType { get; set; }

    [Column(nameof(EInvoiceAccountType))]
    [StringLength(50)]
    public string? EInvoiceAccountType { get; set; }

    /// <summary>
    /// The alias list is held only in memory and is not written through the table mapping.
    /// </summary>
    [NotMapped]
    public List<GibUserAlias>? AliasList { get; set; }

    [NotMapped]
    public int? CompRef { get; set; }

    [NotMapped]
    public int? KurTip { get; set; }

    [NotMapped]
    public CurrentAccountTypes? CurrAcntType { get; set; }

    /// <summary>
    /// A field, so that SplitName can fill it by ref.
    /// </summary>
    [NotMapped]
    public string? SurName;
}

/// <summary>
/// No mapping attributes apply here, so this is a plain value holder, likely used for filtering.
/// </summary>
public class DateRange
{
    /// <summary>
    /// Both defaults are computed each time an instance is created, using the local date at
    /// midnight. An instance made on 15 March of a non-leap year gets From = 13 February 00:00 and
    /// To = 15 March 00:00. Times later on 15 March fall after To unless the caller extends it.
    /// </summary>
    public DateTime From { get; set; } = DateTime.Today.AddDays(-30);
    public DateTime To { get; set; } = DateTime.Today;
}
