/*
 * Exception with a fixed message for a bad QR code. Its alert still uses the generic localized
 * texts.
 */
using QuasaDex.Resources.Core;

namespace ObdeNo.Core
{
    public class InvalidQrCodeException : NMException
    {
        public InvalidQrCodeException() : base("Invalide QRCode")
        {
            // Intentionally left blank unless centrally handled
        }
    }
}
