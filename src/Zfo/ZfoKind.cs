namespace Mirinex.ISDS.Zfo;

/// <summary>
/// What a ZFO file holds, told by the root element of its signed XML.
/// </summary>
public enum ZfoKind
{
    /// <summary>Well-formed XML that is not a known ISDS document.</summary>
    Unknown,

    /// <summary>A received data message.</summary>
    ReceivedMessage,

    /// <summary>A sent data message.</summary>
    SentMessage,

    /// <summary>The delivery info of a data message.</summary>
    DeliveryInfo
}
