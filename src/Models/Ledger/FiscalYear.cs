/*
 * Maps one fiscal year row: its start and end dates, a counter start and a no-tax-detail flag,
 * plus unpersisted string and count fields.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelbeLor.Models.Ledger
{
    [Table("ledger_fiscal")]
    public class FiscalYear : BaseModel
    {
        [Column("fiscal_year_start")]
        public DateOnly? FiscalYearStart { get; set; }
        [NotMapped]
        public string? FiscalYearStartStr { get; set; }
        [Column("fiscal_year_end")]
        public DateOnly? FiscalYearEnd { get; set; }
        [NotMapped]
        public string? FiscalYearEndStr { get; set; }
        [Column("counter_start")]
        public int? CounterStart { get; set; }   
        [NotMapped]
        public int? LedgerCount { get; set; }

        /// <summary>
        /// Empty unless both dates are set; 1 Jan 2024 to 31 Dec 2024 gives "01.01.2024 -
        /// 31.12.2024".
        /// </summary>
        [NotMapped]
        public string? Description => FiscalYearStart is null || FiscalYearEnd is null ? "" : FiscalYearStart.Value.ToString("dd.MM.yyyy") + " - " + FiscalYearEnd.Value.ToString("dd.MM.yyyy");
        [Column("no_tax_detail")]
        public bool? NoTaxDetail { get; set; }
    }
}
