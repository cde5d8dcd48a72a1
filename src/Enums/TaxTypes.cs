/*
 * Tax kinds, each with a Turkish Description, mostly in upper case. The explicit values are not
 * sequential and not declared in numeric order. Enum.GetValues, which sorts by value, lists 1 to
 * 15 (skipping 8, 9 and 13), then 59, 71, 73 to 77, 4072, 4081, 9015 and 9077. Because of the
 * gaps, the numbers cannot be treated as a dense range.
 */
using System.ComponentModel;

namespace MelbeLor.Enums
{
    public enum TaxTypes
    {
        /// <summary>
        /// No member is zero, so default(TaxTypes) is an unnamed value that Enum.IsDefined rejects.
        /// </summary>
        [Description("YILLIK GELİR VERGİSİ")] GV = 1,
        [Description("ZIRAİ KAZANÇ GELİR VERGİSİ")] ZKGV = 2,
        [Description("GELİR VERGİSİ S. (MUHTASAR)")] GVSM = 3,
        [Description("GELİR GÖTÜRÜ TİCARİ KAZANÇ")] GGTK = 4,
        [Description("GELİR GÖTÜRÜ SERBEST MESLEK KAZANCI")] GGSMK = 5,
        [Description("GELİR GÖTÜRÜ ÜCRET")] GGU = 6,
        [Description("DAĞITILMAYAN KAR STOPAJI")] DKS = 7,
        [Description("KURUMLAR VERGİSİ")] KV = 10,
        [Description("KURUMLAR VERGİSİ STOPAJI")] KVS = 11,
        [Description("GELİR VERGİSİ (GMSİ-MSİ-ÜCRET-DİĞER KAZANÇ VE İRATLAR)")] GVDKI = 12,
        [Description("BASIT USULDE TİCARİ KAZANC")] BUTK = 14,
        [Description("GERÇEK USULDE KATMA DEĞER VERGİSİ")] KDV = 15,
        /// <summary>
        /// OIV at 4081 is declared before 71, so its place in source order differs from its place
        /// by value.
        /// </summary>
        [Description("5035 SAYILI KANUNA GÖRE ÖZEL İLETİŞİM VERGİSİ")] OIV = 4081,
        [Description("PETROL VE DOĞALGAZ ÜRÜNLERİNE İLİŞKİN ÖZEL TÜKETİM VERGİSİ")] POTV = 71,
        [Description("KOLALI GAZOZ, ALKOLLÜ İÇEÇEKLER VE TÜTÜN MAMÜLLERİNE İLİŞKİN ÖZEL TÜKETİM VERGİSİ")] TEKOTV = 73,
        [Description("DAYANIKLI TÜKETİM VE DİĞER MALLARA İLİŞKİN ÖZEL TÜKETİM VERGİSİ")] DTMOTV = 74,
        [Description("ALKOLLÜ İÇEÇEKLERE İLİŞKİN ÖZEL TÜKETİM VERGİSİ")] ALOTV = 75,
        [Description("TÜTÜN MAMÜLLERİNE İLİŞKİN ÖZEL TÜKETİM VERGİSİ")] TUTOTV = 76,
        [Description("KOLALI GAZOZLARA İLİŞKİN ÖZEL TÜKETİM VERGİSİ")] KGZOTV = 77,
        [Description("MOTORLU TAŞIT ARAÇLARINA İLİŞKİN ÖZEL TÜKETİM VERGİSİ (TESCİLE TABİ OLMAYANLAR)")] MTTOTV = 4072,
        [Description("MOTORLU TAŞIT ARAÇLARINA İLİŞKİN ÖZEL TÜKETİM VERGİSİ (TESCİLE TABİ OLANLAR)")] MOTOTV = 9077,
        /// <summary>
        /// Konaklama at 59 is declared near the end but sorts right after KDV at 15, and its
        /// Description is the only one in mixed case.
        /// </summary>
        [Description("Konaklama Vergisi")] Konaklama = 59,
        [Description("KATMA DEĞER VERGİSİ TEVKİFATI")] KDVTEVKIFAT = 9015
    }
}
