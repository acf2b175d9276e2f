/*
 * Splits a signed ZFO file into a binary skeleton and the decoded attachment bytes, and rebuilds
 * the exact file from them. Split locates the container content and cuts each attachment's Base64
 * text out of the XML. It checks every decoded attachment against the digest the document records,
 * serializes the rest with ZfoSkeletonFormat, and calls Join to prove the result matches the input
 * byte for byte. Join reads the skeleton, fetches attachments through a digest-keyed callback,
 * checks each against its digest and the predicted length, and writes prefix, re-encoded content
 * and suffix into one array.
 */
using System.Buffers.Binary;
using System.Security.Cryptography;

namespace Mirinex.ISDS.Zfo;

/// <summary>
/// Splits a ZFO file into its deterministic skeleton and the attachment contents, and joins them
/// back.
/// </summary>
/// <remarks>
/// The skeleton remembers everything that is needed to rebuild a ZFO
/// file from the attachment texts byte for byte: the container framing, the container tags, the
/// Base64 attachment layout (the line width, the line separator and whether a line separator
/// follows the final – possibly empty – line) and a SHA-256 digest of every attachment, so that a
/// substituted substance is detected.
/// </remarks>
public static class ZfoSkeleton
{
    /// <summary>
    /// Splits a ZFO file into its skeleton and the attachment contents.
    /// </summary>
    /// <exception cref="ArgumentNullException"><paramref name="zfo"/> is <see langword="null"/>.</exception>
    public static ZfoSplit? TrySplit(byte[] zfo)
    {
        ArgumentNullException.ThrowIfNull(zfo);

        // Any failure while parsing, decoding or verifying becomes null, so callers only learn
        // that the file cannot be split; this includes a ZfoFormatException thrown by the
        // verifying Join. Out-of-memory still propagates.
        try
        {
            return Split(zfo);
        }
        catch(Exception e) when (e is not OutOfMemoryException)
        {
            return null;
        }
    }

    /// <summary>
    /// Joins a skeleton and the attachment contents back into a ZFO file.
    /// </summary>
    /// <param name="attachmentBySha256">
    /// Returns the content of an attachment, looked up by the lower case hexadecimal SHA-256
    /// digest, or <see langword="null"/> when the attachment is not available.
    /// </param>
    /// <exception cref="ArgumentNullException">
    /// <paramref name="skeleton"/> or <paramref name="attachmentBySha256"/> is <see langword="null"/>.
    /// </exception>
    /// <exception cref="ZfoFormatException">
    /// The skeleton is invalid, an attachment is missing or tampered with, or the joined file would
    /// differ from the size recorded inside the skeleton.
    /// </exception>
    public static byte[] Join(byte[] skeleton, Func<string, byte[]?> attachmentBySha256)
    {
        ArgumentNullException.ThrowIfNull(skeleton);
        ArgumentNullException.ThrowIfNull(attachmentBySha256);

        // Read checks the digest, version, encoding and entry offsets before anything here uses
        // them, so the slices below stay within Xml.
        var data = ZfoSkeletonFormat.Read(skeleton);

        // Attachments come back in entry order; a missing one throws MissingAttachment before any
        // output is allocated.
        var attachmentTexts = ResolveAttachments(data.Attachments, attachmentBySha256);

        // The content length is the cut XML plus each attachment's Base64 text length as its
        // layout would re-encode it; summing in long keeps large attachments from overflowing int.
        var contentLength = (long)data.Xml.Length;
        for (var index = 0; index < attachmentTexts.Length; index++)
            contentLength += data.Attachments[index].Layout.EncodedLength(attachmentTexts[index].Length);

        var fileLength = data.Prefix.Length + data.Suffix.Length +
                         ZfoContainer.EncodedLength(contentLength, data.ChunkSize);
        // An attachment whose Base64 text has a different length changes this total, so the file
        // is rejected here before any bytes are written.
        if(fileLength != data.FileLength)
        {
            var zfoMessage =
                $"The joined ZFO file would have {fileLength} bytes instead of the recorded {data.FileLength} (a corrupted skeleton or attachment content that does not match its SHA-256).";
            throw new ZfoFormatException(ZfoError.InvalidSkeleton, zfoMessage);
        }
        
        var zfo = new byte[fileLength];
        data.Prefix.Span.CopyTo(zfo);

        // The writer starts right after the prefix and is given the chunk size and total content
        // length; its Position afterwards marks where the suffix begins.
        var writer = new ZfoContentWriter(zfo, data.Prefix.Length, data.ChunkSize, contentLength);
        var xml = data.Xml.Span;
        var copied = 0;
        // Entry offsets are positions in the cut XML, so each step writes the XML from the
        // previous offset to this one, then the re-encoded attachment. For example, offsets 10 and
        // 30 give xml[0..10], attachment 1, xml[10..30], attachment 2, and xml[30..] after the
        // loop. Two attachments at the same offset get an empty XML slice between them.
        for (var index = 0; index < attachmentTexts.Length; index++)
        {
            var entry = data.Attachments[index];
            writer.Write(xml[copied..entry.Offset]);
            entry.Layout.Encode(attachmentTexts[index], writer);
            copied = entry.Offset;
        }

        writer.Write(xml[copied..]);
        // The suffix goes where the writer stopped, so it ends the array that was sized from the
        // same lengths.
        data.Suffix.Span.CopyTo(zfo.AsSpan(writer.Position));

        return zfo;
    }

    /// <summary>
    /// Lists the lower case hexadecimal SHA-256 digests of a skeleton's attachments, in document
    /// order.
    /// </summary>
    /// <exception cref="ArgumentNullException"><paramref name="skeleton"/> is <see langword="null"/>.</exception>
    /// <exception cref="ZfoFormatException"><paramref name="skeleton"/> is invalid.</exception>
    public static IReadOnlyList<string> GetAttachmentHashes(byte[] skeleton)
    {
        ArgumentNullException.ThrowIfNull(skeleton);

        // Only the skeleton is read and checked, so the digests are available without any
        // attachment content; a repeated attachment appears once per entry, in the order Join asks
        // for them.
        return ZfoSkeletonFormat.Read(skeleton).Attachments
            .Select(attachment => ToKey(attachment.Sha256)).ToList();
    }

    private static ZfoSplit? Split(byte[] zfo)
    {
        // Null means no container content could be located, and the split gives up instead of
        // throwing.
        var content = ZfoContainer.Locate(zfo);
        if(content is null)
            return null;

        // The digests come from the content and the Base64 ranges from a separate scan; both must
        // exist and pair up one to one by index, or the file is not split.
        var hashes = ZfoAttachmentLocator.ReadAttachmentHashes(content.Content);

        var contentSpan = content.Content.AsSpan();
        var ranges = ZfoAttachmentLocator.FindTextRanges(contentSpan);
 
        if (hashes == null || ranges == null || ranges.Count != hashes.Count)
            return null;

        // The cut XML is the content minus every Base64 range; for example, 100 content bytes with
        // ranges [10,30) and [50,60) give 70 bytes.
        var xmlLength = contentSpan.Length - ranges.Sum(range => range.End.Value - range.Start.Value);
        var xml = new byte[xmlLength];

        var xmlOffset = 0;
        var attachments = new List<byte[]>(ranges.Count);
        var skeletonEntries = new List<ZfoSkeletonAttachment>(ranges.Count);
        var copied = 0;
        for(var index = 0; index < ranges.Count; index++)
        {
            var range = ranges[index];
            var (start, end) = (range.Start.Value, range.End.Value);
            // Decoding also yields the layout, so Join can reproduce the same text; text it cannot
            // decode fails the split.
            if(Base64Layout.TryDecode(contentSpan[start..end]) is not (var bytes, var layout))
                return null;
            // Comparing the decoded bytes with the digest recorded at the same index ties each cut
            // range to its listed attachment.
            var sha256 = SHA256.HashData(bytes);
            if (!sha256.AsSpan().SequenceEqual(hashes[index]))
                return null;

            // Continuing the example, the first range copies content[0..10) and records offset 10.
            // The second copies content[30..50) to xml[10..30) and records offset 30. After the
            // loop, the tail content[60..) fills xml[30..70).
            contentSpan[copied..start].CopyTo(xml.AsSpan(xmlOffset));
            xmlOffset += start - copied;
            copied = end;
            attachments.Add(bytes);
            skeletonEntries.Add(new ZfoSkeletonAttachment(xmlOffset, sha256, layout));
        }

        contentSpan[copied..].CopyTo(xml.AsSpan(xmlOffset));

        // Prefix and suffix are the file bytes before and after the located content; Write copies
        // them into the skeleton array.
        var skeleton = ZfoSkeletonFormat.Write(new ZfoSkeletonData(
            content.ChunkSize, zfo.Length, zfo.AsMemory(0, content.Start), zfo.AsMemory(content.End),
            xml, skeletonEntries));

        // Repeated attachments share a key; a later entry overwrites an earlier one with bytes of
        // the same SHA-256.
        var byKey = new Dictionary<string, byte[]>(StringComparer.Ordinal);
        for (var index = 0; index < attachments.Count; index++)
            byKey[ToKey(skeletonEntries[index].Sha256)] = attachments[index];

        // Rejoining from the freshly written skeleton proves that Join rebuilds this exact file.
        // Any difference in framing, chunking or Base64 layout fails the split rather than
        // yielding a skeleton that cannot be restored.
        var joined = Join(skeleton, key => byKey.GetValueOrDefault(key));
        if(!((ReadOnlySpan<byte>)joined).SequenceEqual(zfo))
            return null;

        // A final cross-check parses the file as a message, so the cut ranges must be the files
        // that document model reads, not just Base64 text with matching digests.
        if(!MatchesMessageFiles(zfo, skeletonEntries))
            return null;
        return new ZfoSplit(skeleton, attachments);
    }

    /// <summary>
    /// Requires the message's dmFiles, in order, to match the entries in count and to hash to each
    /// entry's SHA-256. A null file, or one whose Item is not a byte array, fails the check; a
    /// message without dmFiles counts as zero files.
    /// </summary>
    private static bool MatchesMessageFiles(byte[] zfo, IReadOnlyList<ZfoSkeletonAttachment> entries)
    {
        var document = ZfoDocument.Load(zfo);
        var files = document.GetMessage().dmDm.dmFiles ?? [];
        if(files.Length != entries.Count)
            return false;
        for (var index = 0; index < files.Length; index++)
        {
            if(files[index]?.Item is not byte[] bytes
               || !((ReadOnlySpan<byte>)SHA256.HashData(bytes)).SequenceEqual(entries[index].Sha256))
                return false;
        }

        return true;
    }

    /// <summary>
    /// Each distinct digest is looked up once and the bytes found are checked against it. Repeated
    /// attachments reuse the cached bytes, so every index with that digest holds the same array
    /// instance.
    /// </summary>
    private static byte[][] ResolveAttachments(
        IReadOnlyList<ZfoSkeletonAttachment> attachments, Func<string, byte[]?> attachmentBySha256)
    {
        var cache = new Dictionary<string, byte[]>(StringComparer.Ordinal);
        var result = new byte[attachments.Count][];

        for (var index = 0; index < attachments.Count; index++)
        {
            var key = ToKey(attachments[index].Sha256);
            if(!cache.TryGetValue(key, out var bytes))
            {
                var found = attachmentBySha256(key) 
                            ?? throw new ZfoFormatException(ZfoError.MissingAttachment, $"Attachment {index + 1} (SHA-256 {key}) is not available.");
                if (ToKey(SHA256.HashData(found)) != key)
                    throw new ZfoFormatException(ZfoError.InvalidSkeleton, $"Attachment {index + 1} does not match its SHA-256 {key}.");

                bytes = found;
                cache.Add(key, bytes);
            }

            result[index] = bytes;
        }

        return result;
    }

    /// <summary>
    /// Keys are 64 lower case hexadecimal characters, the form GetAttachmentHashes returns and the
    /// callback receives.
    /// </summary>
    private static string ToKey(byte[] sha256) => Convert.ToHexString(sha256).ToLowerInvariant();
}

/// <summary>Describes one attachment found in the content of a ZFO.</summary>
/// <param name="Offset">The index in the skeleton's rebuilt XML at which the attachment text was.</param>
/// <param name="Sha256">The SHA-256 digest of the attachment's decoded content.</param>
/// <param name="Layout">How the attachment is encoded as Base64 in the ZFO.</param>
internal sealed record ZfoSkeletonAttachment(int Offset, byte[] Sha256, Base64Layout Layout);

/// <summary>The datastructure of a skeleton, as held in memory and serialized by
/// <see cref="ZfoSkeletonFormat"/>.</summary>
/// <param name="ChunkSize">
/// The line length of the container's line based encoding, or <c>0</c> for a primitive one.
/// </param>
/// <param name="FileLength">The total length of the original ZFO file.</param>
/// <param name="Prefix">Everything in the ZFO before the container's content.</param>
/// <param name="Suffix">Everything in the ZFO after the container's content.</param>
/// <param name="Xml">The rebuilt XML, with each attachment's Base64 text cut out.</param>
/// <param name="Attachments">Offset, SHA-256 digest and Base64 layout of each attachment, in
/// document order.</param>
internal sealed record ZfoSkeletonData(
    int ChunkSize,
    int FileLength,
    ReadOnlyMemory<byte> Prefix,
    ReadOnlyMemory<byte> Suffix,
    ReadOnlyMemory<byte> Xml,
    IReadOnlyList<ZfoSkeletonAttachment> Attachments);

/// <summary>
/// Serializes a skeleton into a self-contained, versioned and digest-protected byte array.
/// </summary>
/// <remarks>
/// Layout, all integers are little-endian:
/// <code>
/// magic		"ZFOS"
/// version		UInt16, currently 1
/// encoding	Byte, 1 for a primitive and 2 for a chunked encoding
/// chunk size	Int32, 0 for a primitive encoding
/// file length	Int32
/// prefix		Int32 length prefix followed by the bytes
/// suffix		Int32 length prefix followed by the bytes
/// xml		Int32 length prefix followed by the bytes
/// entries		Int32 count, then per entry: offset (Int32), SHA-256 (32 bytes), line width (Int32), separator (Byte) and a Boolean byte for the trailing separator
/// hash		SHA-256 of everything before it, detects corruption
/// </code>
/// </remarks>
internal static class ZfoSkeletonFormat
{
    private static ReadOnlySpan<byte> Magic => "ZFOS"u8;
    private const ushort Version = 1;
    private const byte PrimitiveEncoding = 1;
    private const byte ChunkedEncoding = 2;
    private const int Sha256Length = 32;
    private const int HeaderLength = 6; // magic + version
    /// <summary>
    /// Each entry takes 42 bytes: offset and line width (4 each), the 32-byte digest, the separator
    /// byte and the flag byte.
    /// </summary>
    private const int AttachmentEntryLength = sizeof(int) * 2 + Sha256Length + 2;

    public static byte[] Write(ZfoSkeletonData data)
    {
        // The size is computed up front so one exact array can be filled: 15 header bytes, each
        // block with its 4-byte length, the count, 42 bytes per entry and the 32-byte digest. For
        // example, prefix 100, suffix 50, xml 1000 and two entries give 1297 bytes.
        var size = Magic.Length + sizeof(ushort) + 1 + sizeof(int) * 2
                   + sizeof(int) + data.Prefix.Length
                   + sizeof(int) + data.Suffix.Length
                   + sizeof(int) + data.Xml.Length
                   + sizeof(int) + AttachmentEntryLength * data.Attachments.Count
                   + Sha256Length;

        var skeleton = new byte[size];
        var writer = new SpanWriter(skeleton);

        writer.Write(Magic);
        writer.WriteUInt16(Version);
        // The encoding byte is derived from ChunkSize, so Read can reject a skeleton whose byte
        // and chunk size disagree.
        writer.WriteByte(data.ChunkSize == 0 ? PrimitiveEncoding : ChunkedEncoding);
        writer.WriteInt32(data.ChunkSize);
        writer.WriteInt32(data.FileLength);
        writer.WriteBlock(data.Prefix.Span);
        writer.WriteBlock(data.Suffix.Span);
        writer.WriteBlock(data.Xml.Span);
        writer.WriteInt32(data.Attachments.Count);
        foreach(var attachment in data.Attachments)
        {
            writer.WriteInt32(attachment.Offset);
            writer.Write(attachment.Sha256);
            writer.WriteInt32(attachment.Layout.LineWidth);
            writer.WriteByte((byte)attachment.Layout.Separator);
            writer.WriteByte(attachment.Layout.TrailingSeparator ? (byte)1 : (byte)0);
        }

        var digestOffset = size - Sha256Length;

        // The digest covers every byte before it, header included, and is written straight into
        // the last 32 bytes.
        SHA256.HashData(((ReadOnlySpan<byte>)skeleton)[..digestOffset], skeleton.AsSpan()[digestOffset..]);
        return skeleton;
    }

    public static ZfoSkeletonData Read(byte[] skeleton)
    {
        // 38 bytes is the least that can hold magic, version and digest; anything shorter or
        // without the magic is not a skeleton.
        if(skeleton.Length < HeaderLength + Sha256Length
           || !((ReadOnlySpan<byte>)skeleton).StartsWith(Magic))
            throw Invalid("The data is not a ZFO skeleton.");

        var version = BinaryPrimitives.ReadUInt16LittleEndian(((ReadOnlySpan<byte>)skeleton)[Magic.Length..]);
        if(version != Version)
            throw Invalid($"The ZFO skeleton has format version {version}, which is not supported.");

        // The digest is checked before any field is parsed, so corruption is reported as such
        // rather than as whichever field it breaks.
        var dataEnd = skeleton.Length - Sha256Length;
        var actualDigest = SHA256.HashData(skeleton[..dataEnd]);
        if(!((ReadOnlySpan<byte>)actualDigest).SequenceEqual(((ReadOnlySpan<byte>)skeleton)[dataEnd..]))
            throw Invalid("The ZFO skeleton is corrupted (its digest does not match).");

        // Parsing starts after magic and version and stops before the digest, so Remaining counts
        // only the payload.
        var serialized = new SkeletonReader(skeleton, HeaderLength, dataEnd);
        var encoding = serialized.ReadByte();
        var chunkSize = serialized.ReadInt32();
        // A primitive encoding requires chunk size 0 and a chunked one a positive size, the only
        // pairs Write produces.
        if(!((encoding == PrimitiveEncoding && chunkSize == 0) || (encoding == ChunkedEncoding && chunkSize > 0)))
            throw Invalid("The ZFO skeleton describes an unknown content encoding.");

        var fileLength = serialized.ReadInt32();
        // The blocks are slices of the skeleton array rather than copies, so the returned data
        // stays tied to that array.
        var prefix = serialized.ReadBlock();
        var suffix = serialized.ReadBlock();
        var xml = serialized.ReadBlock();

        var count = serialized.ReadInt32();
        // Checking the count against the bytes left, before allocating, stops an oversized count
        // from reserving a huge list; for example, 84 remaining bytes allow at most two entries.
        if(count > serialized.Remaining / AttachmentEntryLength)
            throw Invalid("The ZFO skeleton lists more attachments than it holds.");

        var attachments = new List<ZfoSkeletonAttachment>(count);
        var previousOffset = 0;
        for (var index = 0; index < count; index++)
        {
            var offset = serialized.ReadInt32();
            var sha256 = serialized.ReadBytes(Sha256Length).ToArray();
            var lineWidth = serialized.ReadInt32();
            var separator = (Base64LineSeparator)serialized.ReadByte();
            // Only 0 and 1 are accepted, so each flag value has exactly one byte form.
            var trailingSeparator = serialized.ReadByte() switch
            {
                0 => false,
                1 => true,
                _ => throw Invalid("The ZFO skeleton holds an invalid flag.")
            };

            var layout = new Base64Layout(lineWidth, separator, trailingSeparator);

            // Offsets must not decrease or pass the XML length, because Join slices the XML from
            // the previous offset to this one.
            if(offset < previousOffset || offset > xml.Length || !layout.IsValid)
                throw Invalid("The ZFO skeleton holds an invalid attachment entry.");

            attachments.Add(new ZfoSkeletonAttachment(offset, sha256, layout));
            previousOffset = offset;
        }

        // Any bytes between the last entry and the digest are rejected.
        if(serialized.Remaining != 0)
            throw Invalid("The ZFO skeleton has unexpected data at its end.");

        return new ZfoSkeletonData(chunkSize, fileLength, prefix, suffix, xml, attachments);
    }

    private static ZfoFormatException Invalid(string message) => new(ZfoError.InvalidSkeleton, message);

    /// <summary>
    /// Advances a position through the preallocated array; if Write sized it too small, a span
    /// operation throws.
    /// </summary>
    private ref struct SpanWriter
    {
        private readonly Span<byte> destination;
        private int position;

        public SpanWriter(Span<byte> destination)
        {
            this.destination = destination;
            position = 0;
        }

        public void Write(ReadOnlySpan<byte> data)
        {
            data.CopyTo(destination[position..]);
            position += data.Length;
        }

        public void WriteByte(byte value) => destination[position++] = value;

        public void WriteUInt16(ushort value)
        {
            BinaryPrimitives.WriteUInt16LittleEndian(destination[position..], value);
            position += sizeof(ushort);
        }

        public void WriteInt32(int value)
        {
            BinaryPrimitives.WriteInt32LittleEndian(destination[position..], value);
            position += sizeof(int);
        }

        public void WriteBlock(ReadOnlySpan<byte> data)
        {
            WriteInt32(data.Length);
            Write(data);
        }
    }

    /// <summary>
    /// Reads forward from position up to end, checking every read against Remaining, so a bad
    /// length throws InvalidSkeleton instead of reaching into the digest.
    /// </summary>
    private sealed class SkeletonReader(byte[] skeleton, int position, int end)
    {
        public int Remaining => end - position;

        public byte ReadByte() => ReadBytes(1).Span[0];

        public int ReadInt32()
        {
            // Values above int.MaxValue, which would be negative as Int32, are rejected. Every
            // length, offset, chunk size, line width and file length read here is therefore
            // non-negative.
            var value = BinaryPrimitives.ReadUInt32LittleEndian(ReadBytes(sizeof(int)).Span);
            if(value > int.MaxValue)
                throw Invalid("The ZFO skeleton holds an invalid length.");

            return (int)value;
        }

        public ReadOnlyMemory<byte> ReadBlock() => ReadBytes(ReadInt32());

        public ReadOnlyMemory<byte> ReadBytes(int length)
        {
            if(length > Remaining)
                throw Invalid("The ZFO skeleton is truncated.");

            var result = skeleton.AsMemory(position, length);
            position += length;
            return result;
        }
    }
}
