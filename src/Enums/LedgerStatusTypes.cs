/*
 * Ledger processing stages in ascending numbers from New (0) to UploadedAsBackup (900); names and
 * values match ErpLedgerStatus one for one, so an int cast between the two keeps the name.
 */
namespace MelbeLor.Enums
{
    public enum LedgerStatusTypes
    {
        New = 0,
        ControlOk = 10,
        ReadyForSign = 20,
        SignError = 25,
        Signed = 30,
        Zipped = 100,
        VerifySign = 110,
        SignNotVerified = 120,
        SignVerified = 130,
        SentToGib = 150,
        GibConfirmDownloaded = 200,
        GibConfirmNotVerified = 205,
        GibConfirmVerified = 210,
        UploadedAsBackup = 900
    }
}
