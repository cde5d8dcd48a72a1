/*
 * Maps one ledger part with its branch, number and date range, and renders those dates as day,
 * month name and year text for display.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelbeLor.Models.Ledger
{
    [Table("ledger_part")]
    public class LedgerPart : BaseModel
    {
        [Column("branch_nr")]
        public int? BranchNr { get; set; }
        [Display(Name = "Parça No")]
        [Column("part_nr")]
        public int? PartNr { get; set; }
        [Display(Name = "Başlangıç Tarihi")]
        [Column("part_start_date")]
        public DateOnly? PartStartDate { get; set; }
        /// <summary>
        /// Empty when the date is unset. The day is unpadded and the month number indexes
        /// TurkishMonthNames directly, so 5 March 2024 gives "5 " plus entry 3 plus " 2024", and
        /// the table needs entries at indices 1 through 12.
        /// </summary>
        [Display(Name = "Başlangıç Tarihi")]
        [NotMapped]
        public string? PartStartDateStr => PartStartDate is null ? "" : $"{PartStartDate.Value.Day} {Fxs.TurkishMonthNames[PartStartDate.Value.Month]} {PartStartDate.Value.Year}";
        [Display(Name = "Bitiş Tarihi")]
        [Column("part_end_date")]
        public DateOnly? PartEndDate { get; set; }
        [Display(Name = "Bitiş Tarihi")]
        [NotMapped]
        public string? PartEndDateStr =>
            PartEndDate is null ? "" : $"{PartEndDate.Value.Day} {Fxs.TurkishMonthNames[PartEndDate.Value.Month]} {PartEndDate.Value.Year}";
        [NotMapped]
        public int? Year { get; set; }
        [NotMapped]
        public int? Month { get; set; }
        [NotMapped]
        public string? PartName { get; set; }

        [NotMapped] public Guid? LedgerUid { get; set; }
    }
}
