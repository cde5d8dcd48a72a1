/*
 * Maps one ledger entry header to ledger_header, with company and ledger links, debit and credit
 * amounts, entry number, comment, and who entered it and when. Its rows and error state live only
 * in memory, because those properties are NotMapped.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelbeLor.Models.Ledger
{
    [Table("ledger_header")]
    public class LedgerHeader : BaseModel
    {
        [Column("company_uid")]
        public Guid? CompanyUid { get; set; }
        [Column("ledger_uid")]
        public Guid? LedgerUid { get; set; }
        [Column("debit")]
        public decimal? Debit { get; set; }
        [Column("credit")]
        public decimal? Credit { get; set; }
        [StringLength(20)]
        [Column("qualified_entry")]
        public string? QualifiedEntry { get; set; }
        [StringLength(150)]
        [Column("entered_by")]
        public string? EnteredBy { get; set; }
        [Column("entered_at")]
        public DateTime? EnteredAt { get; set; }
        [StringLength(20)]
        [Column("entry_number")]
        public string? EntryNumber { get; set; }
        [StringLength(150)]
        [Column("entry_comment")]
        public string? EntryComment { get; set; }
        /// <summary>
        /// Kept as a separate integer column beside the string EntryNumber.
        /// </summary>
        [Column("entry_number_counter")]
        public int? EntryNumberCounter { get; set; }

        /// <summary>
        /// Not read or written with the header row; it stays null until other code fills it.
        /// </summary>
        [NotMapped]
        public List<LedgerRow>? Rows { get; set; }

        [NotMapped]
        public bool? HasError { get; set; }
        [NotMapped]
        public string? ErrorDescription { get; set; }
        [NotMapped]
        public string? FirstCode { get; set; }
    }
}
