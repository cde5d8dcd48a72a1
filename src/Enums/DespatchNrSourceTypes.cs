/*
 * Two despatch number sources with implicit values 0 and 1, so default(DespatchNrSourceTypes) is
 * DocumentNo.
 */
namespace MelbeLor.Enums
{
    public enum DespatchNrSourceTypes
    {
        DocumentNo,
        FicheNo
    }
}
