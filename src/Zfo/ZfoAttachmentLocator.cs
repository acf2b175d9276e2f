/*
 * Offers two independent passes over a downloaded message's XML. FindTextRanges scans raw UTF-8
 * bytes without a parser: it skips comments, CDATA sections, processing instructions and end tags,
 * rejects other <! markup, and records the byte range of the text inside each element whose local
 * name is dmEncodedContent. ReadAttachmentHashes instead reads the document with XmlReader and
 * requires the root MessageDownloadResponse in the received or sent namespace. It follows the
 * fixed element path down to dmEncodedContent and returns the SHA-256 digest of each decoded
 * attachment in document order. Both return null when the markup breaks their rules.
 */
using System.Security.Cryptography;
using System.Xml;

namespace Mirinex.ISDS.Zfo;

/// <summary>
/// Locates and hashes the encoded attachment contents of a downloaded message.
/// </summary>
internal static class ZfoAttachmentLocator
{
    /// <summary>Namespace of the received-message download body.</summary>
    private const string ReceivedMessageNamespace = "http://isds.czechpoint.cz/v20/message";

    /// <summary>Namespace of the sent-message download body.</summary>
    private const string SentMessageNamespace = "http://isds.czechpoint.cz/v20/SentMessage";

    /// <summary>Default namespace of the readable document database types.</summary>
    private const string IsdsNamespace = "http://isds.czechpoint.cz/v20";

    /// <summary>Local name of the encoded attachment content element.</summary>
    private const string EncodedContentName = "dmEncodedContent";

    private static ReadOnlySpan<byte> EncodedContentNameBytes => "dmEncodedContent"u8;

    /// <summary>Size of the buffer for reading decoded content.</summary>
    private const int Base64ReadBufferLength = 64 * 1024;

    /// <summary>
    /// Prohibit makes the reader throw on a DOCTYPE, and a null resolver keeps it from fetching any
    /// external resource.
    /// </summary>
    private static readonly XmlReaderSettings ReaderSettings = new()
    {
        DtdProcessing = DtdProcessing.Prohibit,
        XmlResolver = null
    };

    /// <summary>Distance from a message root to <c>dmFile</c>.</summary>
    private const int FileDepth = 4;

    /// <summary>Last depth whose same-named siblings are always unique.</summary>
    private const int LastUniqueDepth = 3;

    /// <summary>
    /// Finds the text of every <c>dmEncodedContent</c> element.
    /// </summary>
    /// <param name="xml">The complete UTF-8 container XML document.</param>
    /// <returns>The found text spans; <see langword="null"/> for markup that is not accepted.</returns>
    public static List<Range>? FindTextRanges(ReadOnlySpan<byte> xml)
    {
        // Ranges are collected in document order; input without any '<' returns an empty list.
        var ranges = new List<Range>();
        int position = 0;
        while (true)
        {
            // Text between markup, including attachment text already recorded, is passed over by
            // jumping to the next '<'.
            int markup = xml[position..].IndexOf((byte)'<');
            if (markup < 0)
            {
                return ranges;
            }

            markup += position;
            ReadOnlySpan<byte> remainder = xml[markup..];
            int next;
            // The comment and CDATA prefixes are tested before the general <! case, which would
            // otherwise reject them.
            if (remainder.StartsWith("<!--"u8))
            {
                // A comment is skipped whole; an unterminated one fails.
                next = After(xml, markup, "-->"u8);
            }
            else if (remainder.StartsWith("<![CDATA["u8))
            {
                // A CDATA section is skipped whole; an unterminated one fails.
                next = After(xml, markup, "]]>"u8);
            }
            else if (remainder.StartsWith("<?"u8))
            {
                // A processing instruction is skipped whole; an unterminated one fails.
                next = After(xml, markup, "?>"u8);
            }
            else if (remainder.StartsWith("<!"u8))
            {
                // Other declaration-like markup is not accepted.
                return null;
            }
            else if (remainder.StartsWith("</"u8))
            {
                // An end tag is skipped up to its first '>'; its name is not checked here.
                next = After(xml, markup, ">"u8);
            }
            else
            {
                // Returns the position after the tag, or, for dmEncodedContent, the position of
                // its end tag, which the next iteration skips.
                next = ReadStartTag(xml, markup, ranges);
            }

            // Any helper returning -1 rejects the whole document.
            if (next < 0)
            {
                return null;
            }

            position = next;
        }
    }

    /// <summary>
    /// Hashes content after verifying its exact XML structure.
    /// </summary>
    /// <param name="xml">CMS content, normalized to one buffer.</param>
    /// <returns>SHA-256 digest of each encoded value; <see langword="null"/> when the structure is not accepted.</returns>
    public static List<byte[]>? ReadAttachmentHashes(ArraySegment<byte> xml)
    {
        using XmlReader reader = XmlReader.Create(
            new MemoryStream(xml.Array!, xml.Offset, xml.Count, writable: false),
            ReaderSettings);
        // MoveToContent passes the XML declaration, comments and whitespace; a well-formed
        // document with another root returns null instead of throwing.
        if (reader.MoveToContent() != XmlNodeType.Element
            || reader.LocalName != "MessageDownloadResponse"
            || reader.NamespaceURI is not ReceivedMessageNamespace and not SentMessageNamespace)
        {
            // CMS may contain another valid XML payload; it is not the known document type.
            return null;
        }

        // Expected element path from the root to the encoded content.
        (string Name, string Namespace)[] path =
        [
            ("MessageDownloadResponse", reader.NamespaceURI),
            ("dmReturnedMessage", reader.NamespaceURI),
            ("dmDm", IsdsNamespace),
            ("dmFiles", IsdsNamespace),
            ("dmFile", IsdsNamespace),
            (EncodedContentName, IsdsNamespace),
        ];
        // onPath[d] tells whether the current element at depth d lies on the expected path; it is
        // truncated and extended at each start element, so a later sibling replaces an earlier
        // one.
        var onPath = new List<bool>();
        // Counts at depths 0 to 3 are never reset, because a second match at any of them returns
        // null.
        var occurrences = new int[path.Length];
        var hashes = new List<byte[]>();

        while (!reader.EOF)
        {
            if (reader.NodeType != XmlNodeType.Element)
            {
                // Non-element content is skipped by the reader.
                reader.Read();
                continue;
            }

            int depth = reader.Depth;
            // A parent entry always exists because an element's parent is reached first; the depth
            // bound is tested before path[depth] is indexed, so deeper elements simply do not
            // match.
            bool matched = (depth == 0 || onPath[depth - 1])
                && depth < path.Length
                && reader.LocalName == path[depth].Name
                && reader.NamespaceURI == path[depth].Namespace;
            // Drops the entries of the previous subtree at this depth or deeper.
            onPath.RemoveRange(depth, onPath.Count - depth);
            onPath.Add(matched);
            if (matched)
            {
                // With two dmFile elements under dmFiles, each increments occurrences[4] and
                // clears occurrences[5], so each may hold one dmEncodedContent.
                ++occurrences[depth];
                if (depth == FileDepth)
                {
                    // Each file may hold one encoded content element.
                    occurrences[FileDepth + 1] = 0;
                }
            }

            if (reader.LocalName != EncodedContentName)
            {
                // Repeats at depth 4 or deeper, such as several dmFile elements, are allowed; a
                // second dmDm or dmFiles is not.
                if (matched && depth <= LastUniqueDepth && occurrences[depth] > 1)
                {
                    // Elements above the file list must be unique.
                    return null;
                }

                // Read descends into children, so unmatched subtrees are still walked and a
                // dmEncodedContent inside them is still found.
                reader.Read();
                continue;
            }

            // A dmEncodedContent anywhere off the path, or a second one in the same dmFile,
            // rejects the document.
            if (!matched || occurrences[depth] > 1)
            {
                return null;
            }

            // Reading the content consumes the element and leaves the reader past its end tag, so
            // no Read follows.
            hashes.Add(HashBase64Content(reader));
        }

        // An XmlException from malformed markup or a DOCTYPE is not caught here and reaches the
        // caller instead of null.
        return hashes;
    }

    private static int ReadStartTag(
        ReadOnlySpan<byte> xml,
        int markup,
        List<Range> ranges)
    {
        // Skip the qualified name.
        int name = markup + 1;
        // The name ends at whitespace, '/' or '>', so in <a:x b='1'> it is a:x.
        while (name < xml.Length && !IsNameTerminator(xml[name]))
        {
            ++name;
        }

        // The search for '>' starts after the name and skips quoted attribute values.
        int tagEnd = FindTagEnd(xml, name);
        if (tagEnd < 0)
        {
            return -1;
        }

        int nameStart = markup + 1;
        ReadOnlySpan<byte> qualifiedName = xml[nameStart..name];
        // Without a colon LastIndexOf gives -1 and the whole name is compared; for
        // a:dmEncodedContent the comparison starts at index 2.
        int colon = qualifiedName.LastIndexOf((byte)':');
        // The prefix is ignored; only the local name is compared.
        bool isEncodedContent = qualifiedName[(colon + 1)..]
            .SequenceEqual(EncodedContentNameBytes);
        if (!isEncodedContent)
        {
            return tagEnd + 1;
        }

        // The recorded text is the raw bytes up to the next '<'; entity references in it are not
        // expanded.
        int payload = tagEnd + 1;
        int close = xml[payload..].IndexOf((byte)'<');
        // Empty elements, empty text, and nested markup are not accepted.
        if (xml[tagEnd - 1] == '/' || close <= 0 || !IsEndTag(xml[(payload + close)..], qualifiedName))
        {
            return -1;
        }

        // Start is inclusive and End exclusive, the same convention ZfoContentLocation uses.
        ranges.Add(new Range(payload, payload + close));
        return payload + close;
    }

    private static int FindTagEnd(ReadOnlySpan<byte> xml, int position)
    {
        // Zero means outside quotes; otherwise it holds the opening quote byte, so a '>' in
        // a="x>y" is ignored and only the same quote character closes the value.
        byte quote = 0;
        for (int index = position; index < xml.Length; ++index)
        {
            byte current = xml[index];
            if (quote != 0)
            {
                // Quoted attribute bytes cannot terminate the tag.
                quote = current == quote ? (byte)0 : quote;
            }
            else if (current is (byte)'"' or (byte)'\'')
            {
                quote = current;
            }
            else if (current == '>')
            {
                return index;
            }
        }

        // Reaching the end of the input before '>' reports an unterminated tag.
        return -1;
    }

    private static bool IsEndTag(ReadOnlySpan<byte> markup, ReadOnlySpan<byte> name)
    {
        // The end tag must repeat the exact qualified name, prefix included.
        if (!markup.StartsWith("</"u8) || !markup[2..].StartsWith(name))
        {
            return false;
        }

        // XML allows whitespace before '>' in an end tag; a longer name such as dmEncodedContentX
        // leaves 'X' here and fails.
        ReadOnlySpan<byte> after = markup[(2 + name.Length)..].TrimStart(" \t\r\n"u8);
        return !after.IsEmpty && after[0] == '>';
    }

    private static bool IsNameTerminator(byte character) =>
        character is (byte)'\t' or (byte)'\n' or (byte)'\r' or (byte)' '
            or (byte)'/' or (byte)'>';

    private static int After(ReadOnlySpan<byte> xml, int start, ReadOnlySpan<byte> terminator)
    {
        // The search starts at start + 1 so the opening '<' is not part of the match; the result
        // is the index just after the terminator, e.g. '</a>' at 10 gives 14.
        int index = xml[(start + 1)..].IndexOf(terminator);
        return index < 0 ? -1 : start + 1 + index + terminator.Length;
    }

    /// <summary>Hashes a base64 text node under existing reader validation.</summary>
    /// <param name="reader">
    /// A reader at the start of a <c>dmEncodedContent</c> element.
    /// </param>
    /// <returns>Its 32-byte digest.</returns>
    /// <remarks>
    /// Reading consumes the element, so its closing tag is verified before this
    /// digest is returned.
    /// </remarks>
    private static byte[] HashBase64Content(XmlReader reader)
    {
        using IncrementalHash hash = IncrementalHash.CreateHash(HashAlgorithmName.SHA256);
        // A 64 KiB buffer bounds memory however large the attachment is.
        var buffer = new byte[Base64ReadBufferLength];

        int read;
        // Zero signals the end of the content; an empty element therefore hashes empty input.
        while ((read = reader.ReadElementContentAsBase64(buffer, 0, buffer.Length)) > 0)
        {
            hash.AppendData(buffer, 0, read);
        }

        // SHA-256 gives 32 bytes, and the reset leaves the hash ready for reuse before disposal.
        return hash.GetHashAndReset();
    }
}
