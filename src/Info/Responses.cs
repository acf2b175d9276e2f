/*
 * The member that SimpleClient calls on the generated delivery-info reply.
 */
namespace Mirinex.ISDS.Info
{
    public partial class GetSignedDeliveryInfoResponse
    {
        /// <summary>
        /// The signed delivery info (ZFO) as the server sent it, or null when the reply holds none.
        /// </summary>
        public byte[]? GetZfo() => GetSignedDeliveryInfoResponse1?.dmSignature;
    }
}
