/*
 * Infers the exact line layout of base64 text inside dmEncodedContent and reproduces it when bytes
 * are encoded again. TryDecode picks the separator by which line-break bytes are present and
 * strips one trailing separator. It then requires uniform line widths, joins the lines and passes
 * them to the strict TryDecodeCompact. The layout it returns then drives EncodedLength and Encode.
 * Encode converts the data in 3 KiB steps and hands each step's characters to WriteLines, which
 * carries the output column across steps so breaks fall where a single pass would put them.
 */
using System.Buffers;
using System.Buffers.Text;

namespace Mirinex.ISDS.Zfo;

/// <summary>
/// Line layout of a base64 encoded value.
/// </summary>
/// <param name="LineWidth">
/// Maximum number of characters in each output line, excluding separators. Use
/// <c>0</c> for one continuous line.
/// </param>
/// <param name="Separator">Exact line separator when the output contains more than one line.</param>
/// <param name="TrailingSeparator">
/// Whether a complete line is followed by a separator at the end of the encoded
/// value.
/// </param>
internal readonly record struct Base64Layout(
    int LineWidth,
    Base64LineSeparator Separator,
    bool TrailingSeparator)
{
    /// <summary>Continuous base64 output.</summary>
    private static readonly Base64Layout OneLine = new(0, Base64LineSeparator.None, false);

    /// <summary>Bound on temporary conversion memory.</summary>
    /// <remarks>
    /// Three source bytes produce exactly four characters.
    /// </remarks>
    private const int EncodeStepLength = 3 * 1024;

    /// <summary>Indicates whether this layout can encode or decode an XML value.</summary>
    /// <value><see langword="true"/> when the parameters decompose a block without ambiguity.</value>
    /// <remarks>A longer line needs a separator; a one-line value has no terminator.</remarks>
    public bool IsValid => LineWidth == 0
        ? Separator == Base64LineSeparator.None && !TrailingSeparator
        : LineWidth > 0 && Separator is Base64LineSeparator.Lf or Base64LineSeparator.CrLf;

    /// <summary>Converts the selected separator to the exact XML bytes.</summary>
    /// <value>An empty span for <see cref="Base64LineSeparator.None"/>.</value>
    private ReadOnlySpan<byte> SeparatorBytes => BytesOf(Separator);

    /// <summary>Returns the exact XML bytes for one separator.</summary>
    /// <param name="separator">The normalized separator kind.</param>
    /// <returns>An empty span for <see cref="Base64LineSeparator.None"/>.</returns>
    private static ReadOnlySpan<byte> BytesOf(Base64LineSeparator separator) =>
        separator switch
        {
            Base64LineSeparator.Lf => "\n"u8,
            Base64LineSeparator.CrLf => "\r\n"u8,
            _ => ReadOnlySpan<byte>.Empty
        };

    /// <summary>Infers one complete uniform solid or wrapped representation.</summary>
    /// <param name="text">Complete XML text enclosed within <c>dmEncodedContent</c>.</param>
    /// <returns>The decoded content and verified layout, or <see langword="null"/>.</returns>
    /// <remarks>
    /// Any CR selects CRLF separators, otherwise any LF selects LF separators,
    /// otherwise the value is one line. An optional terminal separator is removed.
    /// Every nonterminal line has the same non-zero length, and the terminal line
    /// is non-empty and not longer. The joined lines must form one complete
    /// non-empty strict base64 sequence.
    /// </remarks>
    public static (byte[] Content, Base64Layout Layout)? TryDecode(ReadOnlySpan<byte> text)
    {
        // The separator is chosen by presence only: any CR makes the terminator CRLF, so a lone CR
        // or a bare LF stays inside a line and is later rejected by the width check or the
        // character check.
        Base64LineSeparator separator = text.IndexOf((byte)'\r') >= 0
            ? Base64LineSeparator.CrLf
            : text.IndexOf((byte)'\n') >= 0
                ? Base64LineSeparator.Lf
                : Base64LineSeparator.None;
        if (separator == Base64LineSeparator.None)
        {
            byte[]? solid = TryDecodeCompact(text);
            return solid is null ? null : (solid, OneLine);
        }

        ReadOnlySpan<byte> terminator = BytesOf(separator);
        // Only one terminal separator is removed; a second one leaves an empty last line, which
        // the loop below rejects.
        bool trailingSeparator = text.EndsWith(terminator);
        ReadOnlySpan<byte> payload = trailingSeparator
            ? text[..^terminator.Length]
            : text;
        int firstSeparator = payload.IndexOf(terminator);
        // The first line fixes the width; with no inner separator the whole payload is one line,
        // e.g. 40 characters plus a final LF give LineWidth 40 with TrailingSeparator set.
        int lineWidth = firstSeparator < 0 ? payload.Length : firstSeparator;
        // Zero means the payload starts with a separator, or the text was only a terminator.
        if (lineWidth == 0)
        {
            return null;
        }

        // Joining only drops separators, so the payload length is an upper bound on the joined
        // length.
        var joined = new byte[payload.Length];
        int joinedLength = 0;
        ReadOnlySpan<byte> remaining = payload;
        while (true)
        {
            int separatorIndex = remaining.IndexOf(terminator);
            ReadOnlySpan<byte> line = separatorIndex < 0
                ? remaining
                : remaining[..separatorIndex];
            // A line followed by a separator must be exactly lineWidth long, and the last line
            // must be non-empty and no longer; at width 76 a 160-character value split 76, 76, 8
            // passes, while 76, 70, 14 fails.
            if (separatorIndex < 0
                ? line.Length == 0 || line.Length > lineWidth
                : line.Length != lineWidth)
            {
                return null;
            }

            line.CopyTo(joined.AsSpan(joinedLength));
            joinedLength += line.Length;
            if (separatorIndex < 0)
            {
                break;
            }

            // Skips the separator bytes, two of them for CRLF.
            remaining = remaining[(separatorIndex + terminator.Length)..];
        }

        // The line checks say nothing about the characters, so the strict decode must still accept
        // the joined text before a layout is reported.
        byte[]? content = TryDecodeCompact(joined.AsSpan(0, joinedLength));
        return content is null
            ? null
            : (content, new Base64Layout(lineWidth, separator, trailingSeparator));
    }

    /// <summary>Computes the exact output length without allocation.</summary>
    /// <param name="dataLength">Number of raw bytes. Must be non-negative.</param>
    /// <returns>The text length produced by <see cref="Encode"/>.</returns>
    /// <remarks>
    /// Base64 data and terminators are separated to prevent the inserted line
    /// characters from inflating the base64 length calculation.
    /// </remarks>
    public long EncodedLength(long dataLength)
    {
        // Base64 representation of bytes
        long encodedLength = (dataLength + 2) / 3 * 4;
        // At width 0 the separator fields are ignored and the result is the plain base64 length.
        if (LineWidth == 0)
        {
            return encodedLength;
        }

        // Separators sit only between lines, so this is the line count minus one; 100 bytes give
        // 136 characters, which at width 76 make 2 lines and 1 inner separator. Max keeps empty
        // data at zero instead of -1.
        long intermediateTerminators =
            Math.Max((encodedLength + LineWidth - 1) / LineWidth - 1, 0);
        // With a trailing CRLF the example totals 136 + 2 × 2 = 140; the trailing separator is
        // counted even for empty data, as Encode writes it then too.
        return encodedLength
            + (intermediateTerminators + (TrailingSeparator ? 1 : 0)) * SeparatorBytes.Length;
    }

    /// <summary>Encodes bytes into a text writer using the same layout.</summary>
    /// <param name="data">Bytes to encode. May be empty.</param>
    /// <param name="writer">The destination writer; line terminators are exact.</param>
    /// <remarks>
    /// A 3 KiB staging block keeps per-call memory bounded while preserving a
    /// multiple of three (and therefore four output characters). <see cref="Base64.EncodeToUtf8"/>
    /// carries padding only in the final block. Line width counts text characters,
    /// not terminator bytes.
    /// </remarks>
    public void Encode(ReadOnlySpan<byte> data, ZfoContentWriter writer)
    {
        // 4096 bytes hold exactly the output of one 3072-byte step, since 3072 / 3 × 4 = 4096.
        byte[] rented = ArrayPool<byte>.Shared.Rent(4096);
        try
        {
            // The column persists across steps, so line breaks stay at multiples of LineWidth
            // regardless of where a step ends.
            int column = 0;
            while (!data.IsEmpty)
            {
                ReadOnlySpan<byte> chunk = data[..Math.Min(EncodeStepLength, data.Length)];
                // Only the last step is final, so padding can appear only at the very end; earlier
                // steps are multiples of three and are consumed whole.
                Base64.EncodeToUtf8(
                    chunk,
                    rented,
                    out int consumed,
                    out int written,
                    isFinalBlock: chunk.Length == data.Length);

                WriteLines(rented.AsSpan(0, written), ref column, writer);
                data = data[consumed..];
            }

            // WriteLines never ends its output with a separator, so the trailing one is written
            // here, also after empty data.
            if (TrailingSeparator)
            {
                writer.Write(SeparatorBytes);
            }
        }
        finally
        {
            // Returned in finally, so an exception from the writer still gives the array back to
            // the pool.
            ArrayPool<byte>.Shared.Return(rented);
        }
    }

    /// <summary>Emits split blocks without accumulating them in memory.</summary>
    /// <param name="characters">Compact base64 characters.</param>
    /// <param name="column">Current output column; modified by this operation.</param>
    /// <param name="writer">The destination writer.</param>
    private void WriteLines(
        ReadOnlySpan<byte> characters,
        ref int column,
        ZfoContentWriter writer)
    {
        // Width 0 writes the characters unbroken.
        if (LineWidth == 0)
        {
            writer.Write(characters);
            return;
        }

        while (!characters.IsEmpty)
        {
            // A separator is written only when more characters follow a full line; e.g. at width
            // 76 with column 70 and 10 characters, 6 are written, then the separator, then 4,
            // leaving column 4.
            if (column == LineWidth)
            {
                writer.Write(SeparatorBytes);
                column = 0;
            }

            int chunkLength = Math.Min(LineWidth - column, characters.Length);
            writer.Write(characters[..chunkLength]);
            column += chunkLength;
            characters = characters[chunkLength..];
        }
    }

    /// <summary>Decodes one printable base64 value after join normalization.</summary>
    /// <param name="text">Printable ASCII characters. An empty span is rejected.</param>
    /// <returns>The decoded bytes, or <see langword="null"/> on malformed input.</returns>
    /// <remarks>
    /// This local compact decoder is strict: whitespace is not accepted, the length
    /// must be a multiple of four, and all characters must be decoded.
    /// </remarks>
    private static byte[]? TryDecodeCompact(ReadOnlySpan<byte> text)
    {
        // Rejects empty input and lengths that are not whole four-character groups, such as 10
        // characters.
        if (text.IsEmpty || text.Length % 4 != 0)
        {
            return null;
        }

        // Whitespace and any byte outside the alphabet fail here, before decoding; a misplaced '='
        // passes this loop and is left to the decoder, whose status must be Done.
        foreach (byte character in text)
        {
            if (!IsBase64Character(character))
            {
                return null;
            }
        }

        // Counts one or two trailing '=' to size the output exactly, e.g. 8 characters ending in
        // '==' give 2 × 3 - 2 = 4 bytes.
        int padding = text[^1] != '=' ? 0 : text[^2] != '=' ? 1 : 2;
        var decoded = new byte[(text.Length / 4) * 3 - padding];
        // All three conditions must hold: the decoder finished, took every character and filled
        // the array exactly.
        return Base64.DecodeFromUtf8(text, decoded, out int consumed, out int produced)
                == OperationStatus.Done
            && consumed == text.Length
            && produced == decoded.Length
                ? decoded
                : null;
    }

    /// <summary>Determines whether a byte can appear inside a compact base64 block.</summary>
    /// <param name="character">ASCII XML text byte.</param>
    /// <returns><see langword="true"/> for <c>A-Z</c>, <c>a-z</c>, <c>0-9</c>, <c>+</c>, <c>/</c>, or <c>=</c>.</returns>
    private static bool IsBase64Character(byte character) =>
        character is (>= (byte)'A' and <= (byte)'Z')
            or (>= (byte)'a' and <= (byte)'z')
            or (>= (byte)'0' and <= (byte)'9')
            or (byte)'+' or (byte)'/' or (byte)'=';
}
