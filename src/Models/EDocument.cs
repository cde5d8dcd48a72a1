/*
 * Describes one electronic document, such as an invoice or a despatch, as a stored record plus
 * working data that lives only in memory. Properties with a Column attribute bind to a named table
 * column. NotMapped properties are never stored, so they are empty again after a save and reload.
 * These include the references, company objects, addresses, tax and withholding objects, lines and
 * error flags. Display attributes give the labels shown to users, and StringLength sets text
 * limits for validation and column size. The second constructor builds an instance that carries
 * only an error.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelbeLor.Enums;

namespace MelbeLor.Models
{
    public class EDocument : BaseModel
    {
        /// <summary>
        /// The invoice, despatch and order references share the EDocumentReference type and are
        /// NotMapped. Anything put in them is lost unless it is copied into stored columns first.
        /// </summary>
        [NotMapped]
        public EDocumentReference InvoiceRef { get; set;}
        [NotMapped]
        public EDocumentReference DespatchRef { get; set; }
        [NotMapped]
        public EDocumentReference OrderRef { get; set; }

        /// <summary>
        /// A nullable Guid, so a document can exist without a company link.
        /// </summary>
        [Column("CompanyUid")]
        public Guid? CompanyUid { get; set; }
        

        [Column("IoType")]
        public EDocumentIoTypes? IoType { get; set; }


        [Column("BaseType")]
        public EDocumentTypes? BaseType { get; set; }

        [Column("InvoiceType")]
        public InvoiceDocTypes?  InvoiceType { get; set; }

        
        [Column("DespatchType")]
        public DespatchDocTypes?  DespatchType { get; set; }

        /// <summary>
        /// The despatch status is kept only in memory. The stored status column is DocumentStatus,
        /// which is typed with the invoice status enum.
        /// </summary>
        [NotMapped]
        public GiBDespatchStatus? DespatchStatus { get; set; }

        /// <summary>
        /// Capped at 16 characters. Longer document numbers fail validation.
        /// </summary>
        [StringLength(16)]
        [Display(Name = "Belge No")]
        [Column("DocumentId")]
        public string? DocumentId { get; set; }

        [StringLength(50)]
        [Display(Name = "Zarf No")]
        [Column("EnvelopeUid")]
        public Guid? EnvelopeUid { get; set; }

        [Display(Name = "Belge Tarihi")]
        [Column("DocumentDate")]
        public DateTime? DocumentDate { get; set; }

        [Display(Name = "Oluşturma Tarihi")]
        [Column("CreateDate")]
        public DateTime? CreateDate { get; set; }

        /// <summary>
        /// The property name differs from its column: InvoiceProfile reads and writes the
        /// DocumentProfile column. Queries written against the column must use that name.
        /// </summary>
        [Display(Name = "Senaryo")]
        [Column("DocumentProfile")]
        public InvoiceProfiles? InvoiceProfile { get; set; }

        [Display(Name = "Durum")]
        [Column("DocumentStatus")]
        public InvoiceStatusTypes? DocumentStatus { get; set; }

        [Display(Name = "Irsaliye Senaryo")]
        [Column("DespatchProfile")]
        public DespatchProfiles? DespatchProfile { get; set; }

        [Column("DocumentStatusDescription")]
        [StringLength(100)]
        public string? DocumentStatusDescription { get; set; }

        [Column("GibRegNo")]
        [StringLength(100)]
        public string? GibRegNo { get; set; }

        [Column("GibReference")]
        [StringLength(100)]
        public string? GibReference { get; set; }

        [Column("ActualExportDate")]
        public DateTime? ActualExportDate { get; set; }

        /// <summary>
        /// The sender appears twice: as in-memory company and address objects, and as the flat
        /// Sender columns below. Only the flat columns are stored.
        /// </summary>
        [NotMapped]
        public CompanyModel? SenderCompanyObject { get; set; }

        /// <summary>
        /// Limited to 11 characters. The receiver field below has the same limit.
        /// </summary>
        [Column("SenderVknTckn")]
        [StringLength(11)]
        public string? SenderVknTckn { get; set; }

        [Column("SenderTaxOffice")]
        [StringLength(100)]
        public string? SenderTaxOffice { get; set; }

        [Column("SenderAlias")]
        [StringLength(150)]
        public string? SenderAlias { get; set; }

        [Column("SenderCompany")]
        [StringLength(250)]
        public string? SenderCompany { get; set; }

        [NotMapped]
        public Address? SenderAddress { get; set; }

        [Column("ReceiverVknTckn")]
        [StringLength(11)]
        public string? ReceiverVknTckn { get; set; }

        [Column("ReceiverTaxOffice")]
        [StringLength(100)]
        public string? ReceiverTaxOffice { get; set; }

        [Column("ReceiverAlias")]
        [StringLength(150)]
        public string? ReceiverAlias { get; set; }

        [NotMapped]
        public CompanyModel? ReceiverCompanyObject { get; set; }

        [Column("ReceiverCompany")]
        [StringLength(250)]
        public string? ReceiverCompany { get; set; }

        [NotMapped]
        public Address? ReceiverAddress { get; set; }

        [NotMapped]
        public Guid? CompanyCustomerUid { get; set; }

        [Column("IsRead")]
        public bool? IsRead { get; set; }

        [Column("IsProcessed")]
        public bool? IsProcessed { get; set; }

        [Column("IsAccepted")]
        public AcceptStatusTypes? IsAccepted { get; set; }

        [Column("AcceptExplanation")]
        [StringLength(250)]
        public string? AcceptExplanation { get; set; }

        [Display(Name = "Taslak")]
        [Column("IsDraft")]
        public bool? IsDraft { get; set; }


        [Column("NetTotal")]
        public decimal? NetTotal { get; set; }

        [Column("DiscountRate")]
        public decimal? DiscountRate { get; set; }

        [Column("DiscountAmount")]
        public decimal? DiscountAmount { get; set; }

        [Column("ChargeAmount")]
        public decimal? ChargeAmount { get; set; }

        [Display(Name = "Matrah")]
        [Column("TaxBase")]
        public decimal? TaxBase { get; set; }

        [NotMapped]
        public int? TaxRate { get; set; }

        [Display(Name = "Vergi Toplamı")]
        [Column("TaxTotal")]
        public decimal? TaxTotal { get; set; }

        /// <summary>
        /// Has no initializer, so it is null on a new instance until a caller assigns a list.
        /// </summary>
        [NotMapped]
        public List<Tax> Taxes { get; set; }

        [Column("InvoicedTotal")]
        public decimal? InvoicedTotal { get; set; }

        /// <summary>
        /// The XML can be held both as raw bytes and as text, in separate columns. Nothing here
        /// keeps the two in step.
        /// </summary>
        [Column("DocumentXmlByte")]
        public byte[]? DocumentXmlByte { get; set; }

        [Column("DocumentXml")]
        public string? DocumentXml { get; set; }


        [Column("Xslt")]
        public string? Xslt { get; set; }

        [Column("FileName")]
        [StringLength(250)]
        public string? FileName { get; set; }

        [Column("Notes")]
        [StringLength(1000)]
        public string? Notes { get; set; }

        [Column("GtbReference")]
        [StringLength(100)]
        public string? GtbReference { get; set; }

        [Column("GtbExportDate")]
        public DateTime? GtbExportDate { get; set; }

        [Column("GtbRegistrationNumber")]
        [StringLength(100)]
        public string? GtbRegistrationNumber { get; set; }

        [Column("GtbDate")]
        public DateTime? GtbDate { get; set; }

        /// <summary>
        /// Set only through the error constructor or by a caller. Both error fields are NotMapped,
        /// so an error state is never stored.
        /// </summary>
        [NotMapped]
        public bool? HasError { get; set; }
        [NotMapped]
        public string? ErrorDescription { get; set; }

        /// <summary>
        /// Starts at 0 rather than null on every new instance.
        /// </summary>
        [Column("FileSize")]
        public int? FileSize { get; set; } = 0;
        [Display(Name = "Para B.")]
        [Column("ExchangeSource")]
        [StringLength(3)]
        public string? ExchangeSource { get; set; }

        [Display(Name = "Para B.")]
        [Column("ExchangeTarget")]
        [StringLength(3)]
        public string? ExchangeTarget { get; set; }

        [Display(Name = "Kur")]
        [Column("ExchangeRate")]
        public decimal? ExchangeRate { get; set; }

        /// <summary>
        /// Defaults to the current local date when the object is built. For example, an instance
        /// created at 23:30 local time gets that day's date, whatever its DocumentDate is.
        /// </summary>
        [Display(Name = "Kur Tarihi")]
        [Column("ExchangeDate")]
        public DateOnly? ExchangeDate { get; set; } = DateOnly.FromDateTime(DateTime.Now);

        /// <summary>
        /// Lines are NotMapped and have no initializer. A stored document keeps only LineCount, and
        /// its lines must be loaded and assigned separately.
        /// </summary>
        [NotMapped]
        public List<EDocumentLine> Lines { get; set; }

        /// <summary>
        /// Non-nullable, so it reads 0 when no count has been set. Nothing here updates it from
        /// Lines.
        /// </summary>
        [Column("LineCount")]
        public int LineCount { get; set; }
        [Column("TaxExemptionCode")]
        [StringLength(10)]
        public string? TaxExemptionCode { get; set; }

        [Column("TaxExemptionDescription")]
        [StringLength(250)]
        public string? TaxExemptionDescription { get; set; }


        [Column("WithholdingRate")]
        public decimal? WithholdingRate { get; set; }


        [Column("WithholdingAmount")]
        public decimal? WithholdingAmount { get; set; }

        [Column("WithholdingDescription")]
        public string? WithholdingDescription { get; set; }

        [Column("WithHoldingType")]
        public int? WithHoldingType { get; set; }

        [Column("PaymentNote")]
        [StringLength(100)]
        public string? PaymentNote { get; set; }

        [Column("PaymentDueDate")]
        public DateOnly? PaymentDueDate { get; set; }

        /// <summary>
        /// The withholding object is only in memory. The rate, amount, description and type columns
        /// above are what is stored.
        /// </summary>
        [NotMapped]
        public Withholding? Withholding { get; set; }



        /********************** ERP TUMLEtME/ENTEGRASYON ALANLARI *********************/
        #region ERP ALANLARI
        [Column("ErpId")]
        [StringLength(36)]
        public string? ErpId { get; set; }

        [Column("ErpDocumentType")]
        public int? ErpDocumentType { get; set; }
        /// <summary>
        /// Has neither a Column nor a NotMapped attribute, so it keeps the default mapping by
        /// property name.
        /// </summary>
        public string? ErpDocumentTypeDescription { get; set; }

        /// <summary>
        /// Unlike the ERP id, type, receipt number, firm code and period, the ERP status and time
        /// are NotMapped.
        /// </summary>
        [NotMapped]
        public int? ErpDocumentStatus { get; set; }

        [NotMapped]
        public int? ErpDocumentTime { get; set; }


        [Column("ErpReceiptNo")]
        [StringLength(36)]
        public string? ErpReceiptNo { get; set; }

        [Column("ErpFirmCode")]
        [StringLength(20)]
        public string? ErpFirmCode { get; set; }

        [Column("ErpPeriodNr")]
        public int? ErpPeriodNr { get; set; }

        /// <summary>
        ///  -> Belgenin ithal edildiği uygulama
        /// </summary>
        [Column("SourceApp")]
        public AppIds? SourceApp { get; set; }


        [Column("ErpTransferStatus")]
        public ErpTransferStatuses? ErpTransferStatus { get; set; }



        #endregion
        /********************** ERP TUMLEtME/ENTEGRASYON ALANLARI *********************/




        [Column("CurrentAccountUid")]
        public Guid? CurrentAccountUid { get; set; }


        [Column("Ettn")]
        public Guid? Ettn { get; set; }

        [Column("BankAccount")]
        [StringLength(20)]
        public string? BankAccount { get; set; }


        [NotMapped]
        public decimal? CurrentAccountBalance { get; set; }

        [NotMapped]
        public EDocumentReference? CarrierInfo { get; set; }

        [NotMapped]
        public EDocumentReference? DeliveryInfo { get; set; }
        /// <summary>
        /// Declaring the error constructor removes the implicit parameterless one. This explicit
        /// empty constructor keeps new EDocument() available.
        /// </summary>
        public EDocument() { }

        /// <summary>
        /// Sets only the two error fields. Every other property keeps its default: null, 0 for
        /// LineCount and FileSize, and today's date for ExchangeDate.
        /// </summary>
        public EDocument(string errorMessage) {
            HasError=true;
            ErrorDescription = errorMessage;
        }
    }
}
