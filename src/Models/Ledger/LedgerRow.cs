/*
 * Holds one line of a ledger entry: account codes and names, an amount with a debit/credit marker,
 * posting and document details, and payment flags.
 */
using System.ComponentModel.DataAnnotations;
using MelbeLor.Enums;

namespace MelbeLor.Models.Ledger
{
    /// <summary>
    /// Unlike the sibling models it carries no Table or Column attributes; only StringLength limits
    /// are declared.
    /// </summary>
    public class LedgerRow : BaseModel
    {
        public Guid? LedgerHeaderUid { get; set; }
        public int? LineNumber { get; set; }
        /// <summary>
        /// LineNumberCounter is a separate integer next to LineNumber, mirroring EntryNumberCounter
        /// on the header.
        /// </summary>
        public int? LineNumberCounter { get; set; }

        [StringLength(20)]
        public string? MainAccountCode { get; set; }
        [StringLength(150)]
        public string? MainAccountName { get; set; }
        [StringLength(20)]
        public string? AccountCode { get; set; }
        [StringLength(150)]
        public string? AccountName { get; set; }

        public decimal? Amount { get; set; }
        /// <summary>
        /// StringLength(1) limits the debit/credit marker beside Amount to a single character.
        /// </summary>
        [StringLength(1)]
        public string? DebitCredit { get; set; }
        public DateTime? PostingDate { get; set; }
        [StringLength(50)]
        public string? DocumentNumber { get; set; }
        [StringLength(50)]
        public string? DocumentRef { get; set; }
        [StringLength(150)]
        public string? DetailComment { get; set; }
        public ELedgerDocumentTypes? DocumentType { get; set; }
        public string? DocumentTypeDescription { get; set; }
        public DateTime? DocumentDate { get; set; }
        public LedgerPaymentMethods? PaymentMethod { get; set; }
        public bool? DoesNotHaveDocument { get; set; }
        public bool? NotPayed { get; set; }
        public int? DocumentApplyToNumber { get; set; }
        public bool? Added { get; set; }
    }
}
