/*
 * Transfer state of a record with Display names; zero is NotTransferred, so a default value reads
 * as it, and the values leave gaps at 10, 20 and 80.
 */
using System.ComponentModel.DataAnnotations;

namespace MelbeLor.Enums
{
    public enum ErpTransferStatuses
    {
        [Display(Name = "Aktarılmadı")]
        NotTransferred = 0,
        
        [Display(Name = "Aktarıldı")]
        Transferred = 10,

        [Display(Name = "Aktarım Hatası")]
        TransferError = 20,

        [Display(Name = "Aktarılmayacak")]
        WillNotTransfer = 80
    }
}
