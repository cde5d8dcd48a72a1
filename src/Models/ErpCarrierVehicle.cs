/*
 * A plain holder for one carrier vehicle record: a numeric Id, an ERP id string, two plates, and
 * the driver's name parts and identity.
 */
namespace MelbeLor.Models
{

    public class ErpCarrierVehicle
    {
        public int? Id { get; set; }
        public string? ErpId { get; set; }
        public string? LicensePlate { get; set; }
        public string? AdditionalPlate { get; set; }
        public string? DriverName { get; set; }
        public string? DriverFamilyName { get; set; }
        public string? DriverIdentity { get; set; }

   
    }


}
