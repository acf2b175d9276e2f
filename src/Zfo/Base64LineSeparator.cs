namespace Mirinex.ISDS.Zfo;

/// <summary>
/// The bytes between the lines of a wrapped base64 value; a skeleton stores it as one byte.
/// </summary>
internal enum Base64LineSeparator : byte
{
    /// <summary>One continuous line.</summary>
    None,

    /// <summary>A line feed.</summary>
    Lf,

    /// <summary>A carriage return followed by a line feed.</summary>
    CrLf
}
