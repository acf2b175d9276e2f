namespace Mirinex.ISDS.Zfo;

/// <summary>Location of one encoded attachment in a CMS payload.</summary>
/// <param name="Start">Inclusive UTF-8 byte offset within the CMS content buffer.</param>
/// <param name="End">Exclusive UTF-8 byte offset within the CMS content buffer.</param>
/// <param name="ChunkSize">Maximum decoded bytes emitted per write.</param>
/// <param name="Content">Normalized CMS content owned by the same attachment archive.</param>
/// <remarks>
/// The range is the element text between, not including, its opening and closing
/// tags.
/// </remarks>
internal sealed record ZfoContentLocation(
    int Start,
    int End,
    int ChunkSize,
    ArraySegment<byte> Content);
