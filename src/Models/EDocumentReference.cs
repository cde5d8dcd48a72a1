/*
 * Carries the identifying details of a related document: number, date, a numeric time and the
 * other party's reference. It also carries an optional company, contact and carrier details such
 * as plates, driver and shipment date. EDocument and EDocumentLine use it for order, despatch,
 * invoice, carrier and delivery links.
 */
using System.ComponentModel.DataAnnotations.Schema;
using MelbeLor.Enums;

namespace MelbeLor.Models
{
    public class EDocumentReference
    {
        public string? DocumentId { get; set; }
        public DateTime? DocumentDate { get; set; }
        /// <summary>
        /// Stored as a long, separate from DocumentDate. Nothing here combines the two.
        /// </summary>
        public long? DocumentTime { get; set; }
        public string? OpponentDocRef { get; set; }
        public string? ContactName { get; set; }

        [NotMapped]
        public string? ErpId { get; set;}

        [NotMapped]
        public string? ErpReceiptNo { get; set; }

        [NotMapped]
        public int? ErpDocumentType { get; set; }

        /// <summary>
        /// The company object is not marked NotMapped, unlike CompanyCode below.
        /// </summary>
        public CompanyModel? Company { get; set; }

        [NotMapped]
        public string? CompanyCode { get; set; }

        public string? CarrierPlate { get; set; }
        public string? CarrierPlate2 { get; set; }
        public string? CarrierDriverName { get; set; }
        
        public DateTime? ShipmentDate { get; set; }


    }
}
