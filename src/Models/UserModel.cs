/*
 * Maps one application user to app_user: its links to solution provider, reseller, dealer and
 * company, login name and password, type, roles, branch, permissions and portal login data. Fields
 * such as ReturnUrl, ClientId, company name and company tax number are NotMapped and must be
 * filled by other code.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelbeLor.Enums;

namespace MelbeLor.Models
{
    [Table("app_user")]
    public class UserModel : BaseModel
    {
        [Column("solution_provider_uid")]
        public Guid? SolutionProviderUid { get; set; }
        [Column("reseller_uid")]
        public Guid? ResellerUid { get; set; }
        [Column("dealer_uid")]
        public Guid? DealerUid { get; set; }
        [Column("erp_id")]
        public int? ErpId { get; set; }
        [StringLength(20)]
        [Column("user_name")]
        public string? UserName { get; set; }
        /// <summary>
        /// StringLength caps the stored value at 50 characters, whatever form it takes.
        /// </summary>
        [StringLength(50)]
        [Column("password")]
        public string? Password { get; set; }
        [Column("email_address")]
        public string? EMailAddress { get; set; }
        [Column("user_type")]
        public UserTypes? UserType { get; set; }
        /// <summary>
        /// TypeName date maps the column to a date type, so only the date part of the logon time is
        /// kept in the store.
        /// </summary>
        [Column("last_logon", TypeName = "date")]
        public DateTime? LastLogon { get; set; }

        [NotMapped]
        public string? ReturnUrl { get; set; }
        [NotMapped]
        public string? ClientId { get; set; }
        [Column("company_uid")]
        public Guid? CompanyUid { get; set; }   
        [Display(Name = "Firma")]
        [NotMapped]
        public string? CompanyName { get; set; }
        [NotMapped]
        public string? CompanyTaxNo { get; set; }
        [Display(Name = "Açıklama")]
        [StringLength(50)]
        [Column("name_surname")]
        public string? NameSurname { get; set; }
        [Column("last_menu")]
        public string? LastMenu { get; set; }
        [Column("branch_nr")]
        public int? BranchNr { get; set; }
        [StringLength(20)]
        [Column("branch_code")]
        public string? BranchCode { get; set; }
        [Column("can_delete_ledger")]
        public bool? CanDeleteLedger { get; set; }
        /// <summary>
        /// Roles are kept as one string column rather than in a separate table.
        /// </summary>
        [Column("roles")]
        public string? Roles { get; set; }
        [Column("portal_url")]
        public string? PortalUrl { get; set; }
        [Column("portal_user")]
        public string? PortalUser { get; set; }
        [Column("portal_pass")]
        public string? PortalPass { get; set; }
    }
}
