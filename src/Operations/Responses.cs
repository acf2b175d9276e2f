/*
 * Members that SimpleClient calls on the generated operations replies: the ZFO bytes of the signed
 * downloads, the message read back from a signed sent message, and the server's verdict on a ZFO.
 */
using Mirinex.ISDS.Zfo;

namespace Mirinex.ISDS.Operations
{
    public partial class SignedMessageDownloadResponse
    {
        /// <summary>
        /// The signed message (ZFO) as the server sent it, or null when the reply holds none.
        /// </summary>
        public byte[]? GetZfo() => SignedMessageDownloadResponse1?.dmSignature;
    }

    public partial class SignedSentMessageDownloadResponse
    {
        public byte[]? GetZfo() => SignedSentMessageDownloadResponse1?.dmSignature;

        /// <summary>
        /// Reads the message out of the signed sent message; null when the reply holds no ZFO.
        /// </summary>
        /// <exception cref="ZfoFormatException">The ZFO cannot be read as a data message.</exception>
        public tReturnedMessage? GetSignedContent()
        {
            var zfo = GetZfo();
            return zfo == null ? null : ZfoDocument.Load(zfo).GetMessage();
        }
    }

    public partial class AuthenticateMessageResponse
    {
        /// <summary>
        /// True when the server recognizes the ZFO as its own and unchanged; null when the reply
        /// gives no result.
        /// </summary>
        public bool? IsAuthentic() => AuthenticateMessageResponse1?.dmAuthResult;
    }
}
