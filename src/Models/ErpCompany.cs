/*
 * Maps one company row to the company table for Entity Framework, with each stored property named
 * by a Column attribute and checked by data annotations whose Display names give the form labels.
 * Properties marked NotMapped travel only in memory: they are neither saved nor loaded with the
 * row, so code that needs them must set them after a query. Every property except PeriodCode is
 * nullable, so an empty instance can be built; when validated, the Required phone and fax rules
 * fail it, and the format rules apply only to fields that hold a value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using MelbeLor.Enums;

namespace MelbeLor.Models;

/// <summary>
/// The Table attribute fixes the table name to company, whatever the class is called.
/// </summary>
[Table("company")]
public class ErpCompany
{
  /// <summary>
  /// Key marks Id as the primary key even though it is nullable; a new instance starts with it
  /// null.
  /// </summary>
  [Key]
  [Column("id")]
  [Display(Name = "Kayıt no")]
  public int? Id { get; set; }			//	LOGO id

  [Display(Name = "Cari Türü")]
  [Column("company_type")]
  public CompanyTypes? CompanyType { get; set; }

  [StringLength(250)]
  [Display(Name = "Ünvan")]
  [Column("company_name")]
  public string? CompanyName { get; set; }

  [StringLength(250)]
  [Display(Name = "Ticari Ünvan")]
  [Column("trade_name")]
  public string? TradeName { get; set; }

  [StringLength(250)]
  [Display(Name = "Bina/Kapı No")]
  [Column("address_building")]
  public string? AddressBuilding { get; set; }

  [StringLength(250)]
  [Display(Name = "Adres 1")]
  [Column("address_street_1")]
  public string? AddressStreet1 { get; set; }

  [StringLength(250)]
  [Display(Name = "Adres 2")]
  [Column("address_street_2")]
  public string? AddressStreet2 { get; set; }

  /// <summary>
  /// Only the id is stored; the District name below is NotMapped, so it stays null after a load
  /// until code fills it in.
  /// </summary>
  [Column("district_id")]
  public int? DistrictId { get; set; }

  [StringLength(100)]
  [Display(Name = "İlçe")]
  [NotMapped]
  public string? District { get; set; }

  /// <summary>
  /// Same split as the district: the id is stored and the City name is not.
  /// </summary>
  [Column("city_id")]
  public int? CityId { get; set; }

  [StringLength(100)]
  [Display(Name = "İl")]
  [NotMapped]
  public string? City { get; set; }

  /// <summary>
  /// Both rules must pass: StringLength with MinimumLength 5 demands exactly five characters and
  /// the pattern demands digits only, so 34000 passes, 3400 fails on length and 34a00 fails on the
  /// pattern. A null value skips both checks.
  /// </summary>
  [Display(Name = "Posta Kodu")]
  [StringLength(5, MinimumLength = 5, ErrorMessage = ("5 rakamlı olmalıdır"))]
  [RegularExpression(@"^[0-9]*$", ErrorMessage = ("Sadece rakamlardan oluşmalıdır"))]
  [Column("postal_code")]
  public string? PostalCode { get; set; }

  [Display(Name = "Ülke")]
  [Column("country_id")]
  public int? CountryId { get; set; }

  [Display(Name = "Ülke Adı")]
  [NotMapped]
  public string? CountryName { get; set; }

  /// <summary>
  /// Required rejects null and empty input, and the pattern allows an optional bracketed
  /// three-digit prefix and a separator after each group; StringLength(10) still applies, so (212)
  /// 555-1234 matches the pattern but fails at 14 characters, and only a bare 2125551234 passes
  /// both.
  /// </summary>
  [StringLength(10)]
  [Display(Name = "Tel")]
  [Required]
  [DataType(DataType.PhoneNumber)]
  [RegularExpression(@"^\(?([0-9]{3})\)?[-. ]?([0-9]{3})[-. ]?([0-9]{4})$", ErrorMessage = "xxxYYYYYYY şeklinde yazılmalıdır")]
  [Column("phone")]
  public string? Phone { get; set; }

  /// <summary>
  /// Same rules as Phone, so a fax number is also needed for validation to pass.
  /// </summary>
  [StringLength(10)]
  [Display(Name = "Faks")]
  [Required]
  [DataType(DataType.PhoneNumber)]
  [RegularExpression(@"^\(?([0-9]{3})\)?[-. ]?([0-9]{3})[-. ]?([0-9]{4})$", ErrorMessage = "xxxYYYYYYY şeklinde yazılmalıdır")]
  [Column("fax")]
  public string? Fax { get; set; }

  [StringLength(250)]
  [Display(Name = "Web Sitesi")]
  [Column("web_site")]
  public string? WebSite { get; set; }

  /// <summary>
  /// EmailAddress checks only the form of a filled-in value; null passes, and the 100-character
  /// limit is checked separately.
  /// </summary>
  [EmailAddress]
  [StringLength(100)]
  [Display(Name = "e-Posta")]
  [Column("email")]
  public string? EMail { get; set; }

  [StringLength(100)]
  [Display(Name = "Vergi Dairesi")]
  [Column("tax_office")]
  public string? TaxOffice { get; set; }

  /// <summary>
  /// Up to 11 digits: 1234567890 and 12345678901 pass, a 12-digit value fails on length and any
  /// letter fails the digits-only pattern.
  /// </summary>
  [StringLength(11)]
  [Display(Name = "Vergi No")]
  [RegularExpression(@"^[0-9]*$", ErrorMessage = ("Sadece rakamlardan oluşmalıdır"))]
  [Column("tax_no")]
  public string? TaxNo { get; set; }

  /// <summary>
  /// NaceCode, MersisNo and TicaretSicilNo use the same digits-only pattern, with length caps of
  /// 64, 16 and 16.
  /// </summary>
  [StringLength(64)]
  [Display(Name = "Nace Kodu")]
  [RegularExpression(@"^[0-9]*$", ErrorMessage = ("Sadece rakamlardan oluşmalıdır"))]
  [Column("nace_code")]
  public string? NaceCode { get; set; }

  [StringLength(16)]
  [Display(Name = "Mersis No")]
  [RegularExpression(@"^[0-9]*$", ErrorMessage = ("Sadece rakamlardan oluşmalıdır"))]
  [Column("mersis_no")]
  public string? MersisNo { get; set; }

  [StringLength(16)]
  [Display(Name = "Ticaret Sicil")]
  [RegularExpression(@"^[0-9]*$", ErrorMessage = ("Sadece rakamlardan oluşmalıdır"))]
  [Column("ticaret_sicil_no")]
  public string? TicaretSicilNo { get; set; }

  [Display(Name = "Kullanımda")]
  [Column("in_use")]
  public bool? InUse { get; set; }			//	inused

  /// <summary>
  /// No attribute fills the four audit columns; the class leaves their values to whatever code
  /// saves the entity.
  /// </summary>
  [Column("inserted_at")]
  public DateTime? InsertedAt { get; set; }

  [Column("inserted_by")]
  public int? InsertedBy { get; set; }

  [Column("updated_at")]
  public DateTime? UpdatedAt { get; set; }

  [Column("updated_by")]
  public int? UpdatedBy { get; set; }

  /// <summary>
  /// IsAccountant and AccountantType share the AccountantTypes enum but map to separate columns.
  /// </summary>
  [Display(Name = "Muhasebeci")]
  [Column("is_accountant")]
  public AccountantTypes? IsAccountant { get; set; }

  [Display(Name = "Bağlı Olduğu Cari")]
  [Column("parent_id")]
  public int? ParentId { get; set; }

  [Display(Name = "Muhasebeci Türü")]
  [Column("accountant_type")]
  public AccountantTypes? AccountantType { get; set; }

  [Display(Name = "Sözleşme Tarihi")]
  [Column("engagement_date")]
  public DateOnly? EngagementDate { get; set; }

  /// <summary>
  /// Only the length is checked, from 3 to 50 characters: 12 fails and 123 passes, and no pattern
  /// limits which characters are used.
  /// </summary>
  [StringLength(50, MinimumLength = 3, ErrorMessage = ("En az 3 rakamlı olmalıdır"))]
  [Display(Name = "Sözleşme No")]
  [Column("engagement_no")]
  public string? EngagementNo { get; set; }

  [StringLength(50)]
  [Display(Name = "Sözleşme Tipi")]
  [Column("engagement_type")]
  public string? EngagementType { get; set; }

  /// <summary>
  /// Held as a short, so the stored value cannot exceed 32767.
  /// </summary>
  [Display(Name = "Defteri Parçala (MB)")]
  [Column("split_ledger_mb")]
  public short? SplitLedgerMb { get; set; }

  [Display(Name = "Varsayılan Fatura Profili")]
  [Column("default_profile")]
  public InvoiceProfiles? DefaultProfile { get; set; }

  /// <summary>
  /// Not saved: DefaultProfile holds the persisted enum value, and this string only sits beside it
  /// in memory.
  /// </summary>
  [NotMapped]
  public string? DefaultProfileStr { get; set; }

  [StringLength(150)]
  [Display(Name = "Varsayılan PK Etiketi")]
  [Column("default_pk")]
  public string? DefaultPk { get; set; }

  [StringLength(150)]
  [Display(Name = "Varsayılan GB Etiketi")]
  [Column("default_gb")]
  public string? DefaultGb { get; set; }

  /// <summary>
  /// A whole SmtpSettings object maps to one column; these attributes do not say how it is
  /// converted to and from that column.
  /// </summary>
  [Display(Name = "SMTP Bilgileri")]
  [Column("smtp_info")]
  public SmtpSettings? SmtpInfo { get; set; }

  [Display(Name = "e-Fatura Başlangıç Tarihi")]
  [Column("einvoice_start_date")]
  public DateOnly? EInvoiceStartDate { get; set; }

  [Display(Name = "e-İrsaliye Başlangıç Tarihi")]
  [Column("edespatch_start_date")]
  public DateOnly? EDespatchStartDate { get; set; }

  [Display(Name = "e-Ledger Başlangıç Tarihi")]
  [Column("eledger_start_date")]
  public DateOnly? ELedgerStartDate { get; set; }

  //	App will use this to create a logo on the invoice pdf, it is not a field of company table
  [NotMapped]
  public byte[]? EInvoiceLogo { get; set; }     //  BLOB

  [NotMapped]
  public byte[]? EArchiveLogo { get; set; }    //  BLOB   

  [NotMapped]
  public string? EInvoiceFootNote { get; set; }     //  2out

  [NotMapped]
  public string? EArchiveFootNote { get; set; }     //  2out

  [NotMapped]
  public bool? EArchiveSMS { get; set; }    //  2out

  [NotMapped]
  public string? EArchiveDefaultMailReceiver { get; set; }
  
  [NotMapped]
  public bool? DontSendEArchiveEmail { get; set; }
  
  [Column("description")]
  public string? Description { get; set; }

  /// <summary>
  /// From BankAccountId to the end of the class, every property is NotMapped, so none of these
  /// values survive a save and reload through this entity.
  /// </summary>
  [NotMapped]
  public string? BankAccountId { get; set; }

  [NotMapped]
  public string? FirmCode { get; set; }

  [NotMapped]
  public string? ErpId { get; set; }        //  "postingCode" alanı

  [NotMapped]
  public string? CompanyCode { get; set; }

  [NotMapped]
  public string? SenderLabel { get; set; }      //  e-postaların kimden gideceği

  [NotMapped]
  public bool? IsEInvoice { get; set; }

  [NotMapped]
  public bool? IsEArchive { get; set; }

  [NotMapped]
  public bool? IsELedger { get; set; }

  [NotMapped]
  public bool? HasError { get; set; }

  [NotMapped]
  public string? ErrorDescription { get; set; }

  [NotMapped]
  public string? EInvoiceType { get; set; }

  [NotMapped]
  public string? EInvoiceAccountType { get; set; }

  [NotMapped]
  public string? AliasDirection { get; set; }

  [NotMapped]
  public bool? IsEWaybill { get; set; }

  /// <summary>
  /// The parameterless constructor sets nothing, so every property except PeriodCode starts null.
  /// </summary>
  public ErpCompany()
	{
		
	}

	[NotMapped]
	public bool? RemoveFromErp { get; set; }

	[NotMapped]
	public bool? AddToErp { get; set; }

	[NotMapped]
	public CurrentAccountTypes? CurrentAccountType { get; set; }

	/// <summary>
	/// PeriodCode is the only property given an initial value; it starts as an empty string, so it
	/// is not null on a new instance.
	/// </summary>
	[NotMapped]
	public string PeriodCode { get; set; } = "";

	/// <summary>
	/// The DbName to DbPass group and the FirmNr and PeriodNr numbers below are carried in memory
	/// only and are never written to the company table.
	/// </summary>
	[NotMapped]
	public string? DbName { get; set; }

	[NotMapped]
	public string? DbServer { get; set; }

	[NotMapped]
	public int? DbPort { get; set; }

	[NotMapped]
	public string? DbUser { get; set; }

	[NotMapped]
	public string? DbPass { get; set; }

	[NotMapped]
	public long? FirmNr { get; set; }

	[NotMapped]
	public int? PeriodNr { get; set; }

}
