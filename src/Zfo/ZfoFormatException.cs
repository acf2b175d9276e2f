/*
 * Defines the error codes and the exception thrown when a ZFO file cannot be loaded or its message
 * cannot be read. Error tells callers which stage failed, from parsing the container to reading
 * the message.
 */
namespace Mirinex.ISDS.Zfo;

/// <summary>
/// Why a file could not be recognized as a controlled delivery.
/// </summary>
public enum ZfoError
{
    /// <summary>The file is not a CMS SignedData container.</summary>
    NotSignedData,

    /// <summary>The signed content was not found inside the container.</summary>
    NoContent,

    /// <summary>The signed content is not well-formed XML.</summary>
    NotXml,

    /// <summary>The signed content is XML, but not an ISDS message or delivery info.</summary>
    UnknownRoot,

    /// <summary>The data message inside an ISDS response is malformed.</summary>
    InvalidMessage,

    /// <summary>The skeleton is not valid, or does not fit the attachments given to it.</summary>
    InvalidSkeleton,

    /// <summary>An attachment that the skeleton needs is not available.</summary>
    MissingAttachment
}

/// <summary>
/// Thrown when a file does not contain a controlled delivery from ISDS.
/// </summary>
public sealed class ZfoFormatException(ZfoError error, string message, Exception? innerException = null)
    : Exception(message, innerException)
{
    /// <summary>
    /// Lets callers branch on the failure without parsing the message text.
    /// </summary>
    public ZfoError Error { get; } = error;
}
