/*
 * Holds one line of an electronic document: item, quantity, unit, price, discount, tax and totals
 * in both local and foreign currency. EDocumentUid links the line to its parent document, and
 * LineOrderNr gives its position. Display attributes supply the user-facing labels. The ERP,
 * reference and error fields are NotMapped, so they are never stored.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelbeLor.Models
{
    public class EDocumentLine : BaseModel
    {
        /// <summary>
        /// Has no attribute and is nullable, so a line can be built before it is attached to a
        /// document.
        /// </summary>
        public Guid? EDocumentUid { get; set; }
        public int? LineOrderNr { get; set; }

        [StringLength(20)]
        [Display(Name = "Kod")]
        public string? ItemCode { get; set; }

        [StringLength(50)]
        [Display(Name = "Ad")]
        public string? ItemName { get; set; }

        [StringLength(150)]
        [Display(Name = "Açıklama")]
        public string? Explanation { get; set; }

        [Display(Name = "Miktar")]
        public decimal? Quantity { get; set; }

        [StringLength(5)]
        [Display(Name = "Birim")]
        public string? UnitCode { get; set; }

        [Display(Name = "Fiyat")]
        public decimal? Price { get; set; }

        /// <summary>
        /// Each local amount has a foreign-currency counterpart: ForexPrice for Price,
        /// NetTotalForex for NetTotal, and LineTotalForex for LineTotal. ForexCode and ForexRate
        /// describe the currency. Nothing in this class computes one from the other.
        /// </summary>
        [Display(Name = "Döviz Fiyat")]
        public decimal? ForexPrice { get; set; }
        public int? ErpForexId { get; set; }

        [StringLength(3)]
        [Display(Name = "P.B.")]
        public string? ForexCode { get; set; }

        [Display(Name = "Kur")]
        public decimal? ForexRate { get; set; }

        [Display(Name = "Net Toplam")]
        public decimal? NetTotal { get; set; }
        [Display(Name = "Net Dv. Toplam")]
        public decimal? NetTotalForex { get; set; }

        [Display(Name = "Isk. Orn.")]
        public decimal? DiscountPercent { get; set; }

        [Display(Name = "Isk. Tut.")]
        public decimal? DiscountAmount { get; set; }

        /// <summary>
        /// Unlike the document's Taxes, this list is nullable and not marked NotMapped.
        /// </summary>
        public List<Tax>? Taxes { get; set; }

        [Display(Name = "Satır Toplamı")]
        public decimal? LineTotal { get; set; }

        [Display(Name = "Satır Dv. Toplamı")]
        public decimal? LineTotalForex { get; set; }

        /// <summary>
        /// An integer rate labelled with a percent sign, so 18 means 18 percent. Fractional rates
        /// cannot be held here.
        /// </summary>
        [Display(Name = "Kdv %")]
        public int? TaxRate { get; set; }

        [Display(Name = "Kdv Tutarı")]
        public decimal? TaxTotal { get; set; }

        [Display(Name = "Matrah")]
        public decimal? TaxBase { get; set; }

        /**************************** ERP ALANLARI ************************/

        [NotMapped]
        public string? ErpId { get; set; }

        [NotMapped]
        public int? ErpParentId { get; set; }

        [NotMapped]
        public int? ErpItemId { get; set; }

        [NotMapped]
        public int? ErpItemType { get; set; }

        [NotMapped]
        public int? ErpReceiptTypeNr { get; set; }

        [NotMapped]
        public int? ErpWarehouseId { get; set; }

        [NotMapped]
        public string? ErpReceiptNo { get; set; }

        [NotMapped]
        public string? TaxExemptionCode { get; set; }

        [NotMapped]
        public string? TaxExemptionDescription { get; set; }

        [NotMapped]
        public string? Barcode { get; set; }

        /// <summary>
        /// Order, despatch and shipping-company links reuse EDocumentReference and are kept only in
        /// memory.
        /// </summary>
        [NotMapped]
        public EDocumentReference? OrderReference { get; set; }

        [NotMapped]
        public EDocumentReference? DespatchReference { get; set; }

        [NotMapped]
        public EDocumentReference? ShippingCompany { get; set; }

        [NotMapped]
        public DateTime? DocumentDate { get; set; }

        [NotMapped]
        public bool? HasError { get; set; }

        [NotMapped]
        public string? ErrorDescription { get; set; }

        [NotMapped]
        public string? DocumentId { get; set; }

    }
}
