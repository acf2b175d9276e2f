/*
 * Finds the encapsulated content inside a DER or BER encoded CMS SignedData file and reports where
 * its bytes sit and how they are split into fragments, so that the content can be rewritten in
 * place. Locate walks a fixed chain of headers with TryEnter, TryExpect and TrySkip, all built on
 * TryReadHeader. ReadContent then handles either a single primitive OCTET STRING or an
 * indefinite-length run of fragments. EncodedLength, ChunkHeaderLength and WriteChunkHeader size
 * and write the fragments that ZfoContentWriter emits. They produce the layout ReadChunks accepts:
 * equal fragments followed by one shorter last fragment.
 */
using System.Buffers;

namespace Mirinex.ISDS.Zfo;

/// <summary>
/// The outer shell of a ZFO file: a CMS <c>SignedData</c> container holding the XML message.
/// </summary>
internal static class ZfoContainer
{
    private const byte OctetStringTag = 0x04;
    private const byte ConstructedOctetStringTag = 0x24;
    private const byte IntegerTag = 0x02;
    private const byte ObjectIdentifierTag = 0x06;
    private const byte SequenceTag = 0x30;
    private const byte SetTag = 0x31;
    private const byte ContextZeroTag = 0xA0;
    private const byte ConstructedBit = 0x20;
    private const byte HighTagNumber = 0x1F;
    private const byte IndefiniteLength = 0x80;
    /// <summary>
    /// Long-form lengths of more than four octets are refused, so every accepted length fits a long
    /// without overflow before it is checked against the file size.
    /// </summary>
    private const int MaxLengthOfLength = 4;
    /// <summary>
    /// Bounds the recursion of SkipElement, so input nested too deeply fails instead of exhausting
    /// the stack.
    /// </summary>
    private const int MaxNestingDepth = 64;

    /// <summary>OID 1.2.840.113549.1.7.2 — the <c>signed-data</c> content type.</summary>
    private static ReadOnlySpan<byte> SignedDataOid => new byte[]
    {
        0x06, 0x09, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x07, 0x02
    };

    /// <summary>
    /// ContentInfo ::= SEQUENCE { contentType, [0] content }.
    /// SignedData ::= SEQUENCE { version, digestAlgorithms, encapContentInfo, ... }.
    /// EncapsulatedContentInfo ::= SEQUENCE { eContentType, [0] eContent }.
    /// </summary>
    public static ZfoContentLocation? Locate(byte[] zfo)
    {
        // Each step reads at the position the previous step left. TryEnter steps into a
        // constructed element's contents, while TrySkip jumps over a whole element, so the chain
        // ends on the first child of the eContent [0] wrapper.
        var position = 0;
        var valid = TryEnter(zfo, ref position, SequenceTag)
            && TryExpect(zfo, ref position, SignedDataOid)
            && TryEnter(zfo, ref position, ContextZeroTag)
            && TryEnter(zfo, ref position, SequenceTag)
            && TrySkip(zfo, ref position, IntegerTag)
            && TrySkip(zfo, ref position, SetTag)
            && TryEnter(zfo, ref position, SequenceTag)
            && TrySkip(zfo, ref position, ObjectIdentifierTag)
            && TryEnter(zfo, ref position, ContextZeroTag);
        // The whole file must parse as one element that ends exactly at the last byte. Trailing
        // data or a broken inner element gives null, even when the path above was found.
        if (!valid || SkipElement(zfo, 0) != zfo.Length)
            return null;
        return ReadContent(zfo, position);
    }

    /// <summary>
    /// The exact size of the DER produced for content of that length, at the given chunk size.
    /// </summary>
    public static long EncodedLength(long contentLength, int chunkSize)
    {
        // Without chunking, the content is written as raw bytes, so its size is just the content
        // length.
        if (chunkSize == 0)
            return contentLength;
        // Example: 2500 bytes at chunk size 1000 gives two full fragments with 4-byte headers and
        // one 500-byte fragment with a 4-byte header, so 2500 + 8 + 4 = 2512. Only fragment
        // headers and content bytes are counted.
        var chunkCount = contentLength / chunkSize;
        var lastChunkSize = (int)(contentLength % chunkSize);
        return contentLength + chunkCount * ChunkHeaderLength(chunkSize)
            + (lastChunkSize > 0 ? ChunkHeaderLength(lastChunkSize) : 0);
    }

    /// <summary>
    /// Writes the header of a primitive OCTET STRING fragment of the given length.
    /// </summary>
    public static int WriteChunkHeader(Span<byte> destination, int length)
    {
        destination[0] = OctetStringTag;
        // The short form is used below 128: length 100 becomes 0x04 0x64, a 2-byte header. From
        // 128 the long form is used: length 1000 becomes 0x04 0x82 0x03 0xE8, a 4-byte header.
        if (length < IndefiniteLength)
        {
            destination[1] = (byte)length;
            return 2;
        }

        var lengthOfLength = LengthOfLength(length);
        destination[1] = (byte)(IndefiniteLength | lengthOfLength);
        for (var i = 0; i < lengthOfLength; i++)
            destination[2 + i] = (byte)(length >> (8 * (lengthOfLength - 1 - i)));
        return 2 + lengthOfLength;
    }

    /// <summary>The size of a fragment header.</summary>
    public static int ChunkHeaderLength(int length) =>
        length >= IndefiniteLength ? 2 + LengthOfLength(length) : 2;

    private static int LengthOfLength(int length)
    {
        // Counts the octets a positive length needs: 255 needs 1 and 256 needs 2.
        var count = 1;
        while ((length >>= 8) > 0)
            count++;
        return count;
    }

    private static ZfoContentLocation? ReadContent(byte[] zfo, int position)
    {
        if (!TryReadHeader(zfo, position, out var tag, out var length, out var headerLength))
            return null;
        var start = position + headerLength;

        // A single primitive OCTET STRING is reported with chunk size 0. The content is a view
        // over the input array, not a copy.
        if (tag == OctetStringTag)
            return new ZfoContentLocation(start, start + length, 0, new ArraySegment<byte>(zfo, start, length));

        // Only a constructed OCTET STRING of indefinite length is taken as fragmented content. A
        // definite-length constructed one, or any other tag, gives null.
        if (tag != ConstructedOctetStringTag || length >= 0)
            return null;
        return ReadChunks(zfo, start);
    }

    /// <summary>
    /// Reads a constructed OCTET STRING of indefinite length as a run of primitive fragments.
    /// The location is only produced when every fragment but the last has the size of the first
    /// and none is larger.
    /// </summary>
    private static ZfoContentLocation? ReadChunks(byte[] zfo, int start)
    {
        List<(int ContentStart, int Length)> chunks = [];
        var position = start;
        // Stops at the first 0x00 0x00 pair. If the data runs out first, TryReadHeader fails and
        // null is returned.
        while (!IsEndOfContents(zfo, position))
        {
            // Each fragment must be a nonempty primitive OCTET STRING, so constructed fragments
            // nested inside are refused.
            if (!TryReadHeader(zfo, position, out var tag, out var length, out var headerLength)
                || tag != OctetStringTag
                || length == 0)
                return null;

            // Example with a first fragment of 1000: the run 1000, 1000, 500 passes. The run 1000,
            // 500, 500 fails because a short fragment is followed by another. The run 1000, 1200
            // fails because a fragment is larger than the first.
            var fixedLength = chunks.Count == 0 ? length : chunks[0].Length;
            if (length > fixedLength || chunks.Count > 0 && chunks[^1].Length != fixedLength)
                return null;

            chunks.Add((position + headerLength, length));
            position += headerLength + length;
        }
        if (chunks.Count == 0)
            return null;

        // The fragments are joined into a new array, so, unlike the primitive case, the returned
        // content does not share the input.
        var content = new byte[chunks.Sum(chunk => (long)chunk.Length)];
        var offset = 0;
        foreach (var (contentStart, length) in chunks)
        {
            zfo.AsSpan(contentStart, length).CopyTo(content.AsSpan(offset));
            offset += length;
        }

        // The location runs from just past the constructed header up to the start of the
        // end-of-contents pair, which is not included. The first fragment's size is reported as
        // the chunk size.
        return new ZfoContentLocation(start, position, chunks[0].Length, new ArraySegment<byte>(content));
    }

    /// <summary>Whether <paramref name="position"/> starts an EndOfContents octet pair (0x00 0x00).</summary>
    private static bool IsEndOfContents(byte[] data, int position) =>
        position + 1 < data.Length && data[position] == 0 && data[position + 1] == 0;

    /// <summary>Reads the header of a constructed element with <paramref name="expectedTag"/> and moves past it.</summary>
    private static bool TryEnter(byte[] data, ref int position, byte expectedTag)
    {
        // The tag must match exactly and carry the constructed bit. Only the header is consumed,
        // and its length is not checked against the parent element.
        if (!TryReadHeader(data, position, out var tag, out _, out var headerLength)
            || tag != expectedTag
            || (tag & ConstructedBit) == 0)
            return false;
        position += headerLength;
        return true;
    }

    /// <summary>Skips over the element with the given tag, constructed or primitive.</summary>
    private static bool TrySkip(byte[] data, ref int position, byte expectedTag)
    {
        // Compares the raw first byte, so only single-byte tags can match.
        if (position >= data.Length || data[position] != expectedTag)
            return false;
        var next = SkipElement(data, position);
        if (next < 0)
            return false;
        position = next;
        return true;
    }

    private static bool TryExpect(byte[] data, ref int position, ReadOnlySpan<byte> expected)
    {
        // Matches the expected element's complete encoding, tag and length included, byte for
        // byte.
        if (!data.AsSpan(position).StartsWith(expected))
            return false;
        position += expected.Length;
        return true;
    }

    private static int SkipElement(byte[] data, int position, int depth = 0)
    {
        // Returns the position just past the element, or -1 when a header is bad or nesting goes
        // past the limit.
        if (depth > MaxNestingDepth || !TryReadHeader(data, position, out var tag, out var length, out var headerLength))
            return -1;

        var contentStart = position + headerLength;
        if (length >= 0)
        {
            var end = contentStart + length;
            // The children of a definite-length constructed element are walked to check them, and
            // a child ending past the parent's end fails. Primitive content is jumped over without
            // being examined.
            while ((tag & ConstructedBit) != 0 && contentStart < end)
            {
                contentStart = SkipElement(data, contentStart, depth + 1);
                if (contentStart < 0 || contentStart > end)
                    return -1;
            }
            return end;
        }

        // For indefinite length, children are skipped up to an end-of-contents pair, and the
        // result steps past that pair.
        while (!IsEndOfContents(data, contentStart))
        {
            contentStart = SkipElement(data, contentStart, depth + 1);
            if (contentStart < 0)
                return -1;
        }
        return contentStart + 2;
    }

    private static bool TryReadHeader(byte[] data, int position, out byte tag, out int length, out int headerLength)
    {
        tag = 0;
        length = 0;
        headerLength = 0;

        // At least a tag octet and a first length octet must be present.
        if (position < 0 || position + 1 >= data.Length)
            return false;
        // Low five bits all set mean a multi-byte tag number, which is refused.
        if ((data[position] & HighTagNumber) == HighTagNumber)
            return false;

        tag = data[position];
        var first = data[position + 1];
        // 0x80 means indefinite length, reported as -1. It is accepted only on constructed
        // elements.
        if (first == IndefiniteLength)
        {
            length = -1;
            headerLength = 2;
            return (tag & ConstructedBit) != 0;
        }

        long value = first;
        headerLength = 2;
        if (first > IndefiniteLength)
        {
            // In the long form, the low seven bits count the length octets. Example: 0x82 0x01
            // 0x00 gives length 256 and a 4-byte header.
            var octets = first & 0x7F;
            if (octets > MaxLengthOfLength || position + 2 + octets > data.Length)
                return false;
            value = 0;
            for (var i = 0; i < octets; i++)
                value = (value << 8) | data[position + 2 + i];
            headerLength = 2 + octets;
        }

        // The content must fit inside the data, which also keeps the cast to int in range.
        if (position + (long)headerLength + value > data.Length)
            return false;

        length = (int)value;
        return true;
    }
}

/// <summary>
/// Writes content, split into primitive OCTET STRING fragments of the chunk size when one is given.
/// Throws when more content is written than was declared.
/// </summary>
internal sealed class ZfoContentWriter(byte[] output, int position, int chunkSize, long contentLength)
{
    /// <summary>
    /// Counts down the declared content. When it reaches zero while data remains, the next fragment
    /// size is zero and Write throws.
    /// </summary>
    private long contentRemaining = contentLength;
    /// <summary>
    /// Bytes still free in the current fragment. Zero means a new header must be written before
    /// more data.
    /// </summary>
    private int chunkRemaining;

    /// <summary>The position of the first byte after the copied content.</summary>
    public int Position { get; private set; } = position;

    public void Write(ReadOnlySpan<byte> data)
    {
        while (!data.IsEmpty)
        {
            if (chunkSize > 0 && chunkRemaining == 0)
            {
                // Fragments take the full chunk size until less content remains, so only the last
                // fragment is short, matching EncodedLength and ReadChunks.
                chunkRemaining = (int)Math.Min(chunkSize, contentRemaining);
                if (chunkRemaining <= 0)
                    throw new InvalidOperationException("More content was written than declared.");
                Position += ZfoContainer.WriteChunkHeader(output.AsSpan(Position), chunkRemaining);
            }

            // Example at chunk size 1000 with 2500 declared: writing 1500 bytes emits a full
            // 1000-byte fragment and starts a second one holding 500. A following 1000-byte write
            // fills that fragment and adds a final 500-byte fragment.
            var length = chunkSize > 0 ? Math.Min(chunkRemaining, data.Length) : data.Length;
            data[..length].CopyTo(output.AsSpan(Position));
            Position += length;
            // Without chunking, chunkRemaining stays zero, so no header is ever written.
            chunkRemaining -= chunkSize > 0 ? length : 0;
            contentRemaining -= length;
            data = data[length..];
        }
    }
}
