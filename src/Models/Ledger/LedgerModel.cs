/*
 * Describes one ledger file record mapped to the ledger table, linking a company, a fiscal year
 * and optionally a part. It tracks the ledger's period, file name and size, status, download
 * count, entry and line number ranges, and GİB submission state. Many NotMapped properties carry
 * in-memory data around it, such as related company and accountant records, loaded headers,
 * per-document ids, sizes and statuses, and error details. ShallowCopy clones a record, and the
 * string constructor builds an error-only instance.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;
using MelbeLor.Enums;

namespace MelbeLor.Models.Ledger
{
    [Table("ledger")]
    public class LedgerModel : BaseModel
    {
        [Column("company_uid")]
        public Guid? CompanyUid { get; set; }
        [Column("parent_ledger_uid")]
        public Guid? ParentLedgerUid { get; set; }
        [Column("fiscal_year_uid")]
        public Guid? FiscalYearUid { get; set; }
        [NotMapped]
        public FiscalYear? FiscalYear { get; set; }
        [NotMapped]
        public CompanyModel? CompanyInfo { get; set; }
        [Column("ledger_type")]
        public LedgerTypes? LedgerType { get; set; }
        /// <summary>
        /// Null when LedgerType is unset; otherwise it is the enum's display name from
        /// GetDisplayName.
        /// </summary>
        [NotMapped]
        public string? LedgerTypeStr => LedgerType is null ? null : LedgerType.GetDisplayName();
        /// <summary>
        /// StringLength caps the tax number at 11 characters.
        /// </summary>
        [StringLength(11)]
        [Column("tax_no")]
        public string? TaxNo { get; set; }
        [Display(Name = "Dönem")]
        [Column("ledger_period")]
        public DateOnly? LedgerPeriod { get; set; }    
        [StringLength(3)]
        [Column("forex_code")]
        public string? ForexCode { get; set; }
        [StringLength(16)]
        [Display(Name = "Defter No")]
        [Column("unique_id")]
        public string? UniqueId { get; set; }
        /// <summary>
        /// Source-prefixed fields such as SourceUniqueId and SourceLedgerFileName are NotMapped, so
        /// they sit beside the stored values without being persisted.
        /// </summary>
        [NotMapped]
        public string? SourceUniqueId { get; set; }
        [Display(Name = "Oluşma Tarihi")]
        [Column("created_at")]
        public DateTime? CreatedAt { get; set; }
        [StringLength(150)]
        [Display(Name = "Oluşturan")]
        [Column("created_by")]
        public string? Creator { get; set; }
        [Display(Name = "Defter Başlangıcı")]
        [Column("period_covered_start")]
        public DateOnly? PeriodCoveredStart { get; set; }
        [Display(Name = "Defter Sonu")]
        [Column("period_covered_end")]
        public DateOnly? PeriodCoveredEnd { get; set; }
        [NotMapped]
        public bool? IsCurrentPeriod { get; set; }
        [NotMapped]
        public DateOnly? FiscalYearStart { get; set; }
        [NotMapped]
        public DateOnly? FiscalYearEnd { get; set; }
        [NotMapped]
        public Guid? MmAccountantUid { get; set; }
        [NotMapped]
        public CompanyModel? MmAccountant { get; set; }
        [NotMapped]
        public Guid? YmmAccountantUid { get; set; }
        [NotMapped]
        public CompanyModel? YmmAccountant { get; set; }


        [NotMapped]
        public List<LedgerHeader>? Headers { get; set; }
        [NotMapped]
        public int? HeaderCount { get; set; }   
        /// <summary>
        /// StringLength still applies during data-annotation validation even though NotMapped keeps
        /// this field out of the table.
        /// </summary>
        [StringLength(250)]
        [NotMapped]
        public string? EntriesComent { get; set; }

        [NotMapped]
        public int? Year { get; set; }
        [NotMapped]
        public int? Month { get; set; }
        /// <summary>
        /// Null when Month is unset; otherwise it is Month formatted by ToStringWithZeros with a
        /// width argument of 2.
        /// </summary>
        [NotMapped]
        public string? MonthStr => Month?.ToStringWithZeros(2);
        [NotMapped]
        public string? LedgerFileFolder { get; set; }
        [StringLength(250)]
        [Display(Name = "Dosya Adı")]
        [Column("ledger_file_name")]
        public string? LedgerFileName { get; set; }
        [NotMapped]
        public string? SourceLedgerFileName { get; set; }
        [Display(Name = "Boyut")]
        [Column("ledger_file_size")]
        public double? LedgerFileSize { get; set; }
        /// <summary>
        /// The uid, size and status properties from here down to GBStatus are grouped per document
        /// kind and are all NotMapped, so none of them is stored in the ledger table.
        /// </summary>
        [NotMapped]
        public Guid? YevmiyeUid { get; set; }
        [NotMapped]
        public Guid? BeratUid { get; set; }
        [NotMapped]
        public int? BeratSize { get; set; }
        [NotMapped]
        public LedgerStatusTypes? BeratStatus { get; set; }
        [NotMapped]
        public Guid? KebirUid { get; set; }
        [NotMapped]
        public Guid? RaporUid { get; set; }
        [NotMapped]
        public int? RaporSize { get; set; }
        [NotMapped]
        public LedgerStatusTypes? RaporStatus { get; set; }
        [NotMapped]
        public Guid? GBUid { get; set; }
        [NotMapped]
        public int? GBSize { get; set; }
        [NotMapped]
        public LedgerStatusTypes? GBStatus { get; set; }
        /// <summary>
        /// Stored as one free-text column, while HasError and ErrorDescription below are in-memory
        /// only.
        /// </summary>
        [Column("confirmation_errors")]
        public string? ConfirmationErrors { get; set; }
        [NotMapped]
        public bool? HasError { get; set; }
        [NotMapped]
        public string? ErrorDescription { get; set; }
        [NotMapped]
        public string? Xml { get; set; }
        [NotMapped]
        public string? SourceSignHash { get; set; }
        [Column("ledger_status")]
        public LedgerStatusTypes? LedgerStatus { get; set; }
        [Column("download_count")]
        public int? DownloadCount { get; set; }
        [Column("is_backup")]
        public bool? IsBackup { get; set; }
        /// <summary>
        /// PartUid maps to the part_id column, but the related LedgerPart object and PartCount are
        /// not persisted.
        /// </summary>
        [Column("part_id")]
        public Guid? PartUid { get; set; }
        [Display(Name = "Parça No")]
        [Column("part_number")]
        public int? PartNumber { get; set; }
        [Display(Name = "Parça")]
        [NotMapped]
        public int? PartCount { get; set; }
        [NotMapped]
        public LedgerPart? Part { get; set; }

        [NotMapped]
        public bool? IsExceptionLedger { get; set; }
        [NotMapped]
        public WsResult? BranchInfo { get; set; }

        [NotMapped]
        public int? YevmiyeSayisi { get; set; }
        [NotMapped]
        public int? KebirSayisi { get; set; }

        [Column("entry_number_min")]
        public int? EntryNumberMin { get; set; }
        [Column("entry_number_max")]
        public int? EntryNumberMax { get; set; }
        [Column("line_number_min")]
        public int? LineNumberMin { get; set; }
        [Column("line_number_max")]
        public int? LineNumberMax { get; set; }
        [Column("user_uid")]
        public Guid? UserUid { get; set; }
        [NotMapped]
        public bool? FirstRowIsHeader { get; set; }

        [NotMapped]
        public QryOpt? QueryOptions { get; set; }
        /// <summary>
        /// Virtual, so a derived type may override how the branch number and code are read and
        /// written.
        /// </summary>
        [Column("branch_nr")]
        public virtual int? BranchNr { get; set; }
        [Column("branch_code")]
        public virtual string? BranchCode { get; set; }

        // GİB Durum Alanları
        [Column("gib_status")]
        public int? GibStatus { get; set; }
        [Column("gib_status_code")]
        public int? GibStatusCode { get; set; }
        [Column("gib_status_description")]
        public string? GibStatusDescription { get; set; }
        [Column("gib_paket_id")]
        public string? GibPaketId { get; set; }
        [Column("gib_paket_adi")]
        public string? GibPaketAdi { get; set; }
        [Column("gib_zip_path")]
        public string? GibZipPath { get; set; }
        [Column("gib_updated_at")]
        public DateTime? GibUpdatedAt { get; set; }

        /// <summary>
        /// NotMapped, so this value never reaches the ledger table.
        /// </summary>
        [NotMapped]
        public string? Pin { get; set; }

        /// <summary>
        /// MemberwiseClone copies every field. Value and nullable fields become independent, but
        /// Headers, FiscalYear, CompanyInfo, Part, BranchInfo and other object references are
        /// shared, so changing the Headers list through the copy also changes it for the original.
        /// </summary>
        public LedgerModel ShallowCopy()
        {
            return (LedgerModel)MemberwiseClone();
        }

        /// <summary>
        /// Declaring the error constructor removes C#'s implicit parameterless one, so this keeps
        /// new LedgerModel() and object initializers available.
        /// </summary>
        public LedgerModel() { }

        /// <summary>
        /// Only HasError and ErrorDescription are set; every other property keeps its default,
        /// which is null for the nullable ones.
        /// </summary>
        public LedgerModel(string errorMessage)
        {
            HasError = true;
            ErrorDescription = errorMessage;
        }
    }
}
