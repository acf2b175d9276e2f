/*
 * Loads a ZFO file as a CMS signed message with BouncyCastle and keeps the embedded XML, the first
 * signer, its certificate and its signing time. It then classifies the XML by the root element's
 * name and namespace. Load runs ReadSignedData, then ReadRoot, which also checks that the whole
 * XML is well-formed, then Recognize, and reports any failure as a ZfoFormatException with a
 * ZfoError. Later calls use the stored state: VerifyIntegrity checks the signature, and
 * ReadMessage rereads the content, deserializing dmDm and reading its sibling fields one by one.
 */
using Org.BouncyCastle.Asn1.Cms;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.X509;
using System.Xml;
using System.Xml.Serialization;

namespace Mirinex.ISDS.Zfo;

/// <summary>
/// Reads the ISDS XML signed inside a ZFO file and recognizes what kind of document it is.
/// </summary>
public sealed class ZfoDocument
{
    /// <summary>
    /// Received and sent messages share the root name MessageDownloadResponse and differ only by
    /// these namespaces.
    /// </summary>
    private const string ReceivedMessageNamespace = "http://isds.czechpoint.cz/v20/message";
    private const string SentMessageNamespace = "http://isds.czechpoint.cz/v20/SentMessage";
    private const string DeliveryNamespace = "http://isds.czechpoint.cz/v20/delivery";
    /// <summary>
    /// dmDm lives in this namespace, unlike its siblings, which use the root's namespace.
    /// </summary>
    private const string IsdsNamespace = "http://isds.czechpoint.cz/v20";
    private const string XmlSchemaInstanceNamespace = "http://www.w3.org/2001/XMLSchema-instance";

    private readonly byte[] content;
    /// <summary>
    /// Never null after Load, because ReadSignedData throws when the container has no signer.
    /// </summary>
    private readonly SignerInformation? signer;
    /// <summary>
    /// Null when no embedded certificate matches the signer's identifier. VerifyIntegrity then
    /// returns false and SignerSubject is empty.
    /// </summary>
    private readonly X509Certificate? certificate;
    /// <summary>
    /// Used when reading the message to tell which children of dmReturnedMessage are the response's
    /// own fields.
    /// </summary>
    private readonly string rootNamespace;

    private ZfoDocument(byte[] content, SignerInformation? signer, X509Certificate? certificate,
        DateTime? signingTimeUtc, string rootNamespace, ZfoKind kind)
    {
        this.content = content;
        this.signer = signer;
        this.certificate = certificate;
        this.rootNamespace = rootNamespace;
        SigningTimeUtc = signingTimeUtc;
        Kind = kind;
    }

    public ZfoKind Kind { get; }

    /// <summary>The distinguished name of the top-level signer, or <see cref="string.Empty"/>.</summary>
    public string SignerSubject => certificate?.SubjectDN.ToString() ?? string.Empty;

    /// <summary>
    /// The signing time from the signed attributes, in UTC, or null when the signer gives none.
    /// </summary>
    public DateTime? SigningTimeUtc { get; }

    /// <summary>
    /// Reads the signed content of a ZFO file.
    /// </summary>
    /// <exception cref="ZfoFormatException">The file is not a CMS message with ISDS content.</exception>
    public static ZfoDocument Load(byte[] zfo)
    {
        ArgumentNullException.ThrowIfNull(zfo);

        // The signature is not verified here, so a file with a bad signature still loads and only
        // VerifyIntegrity reports it.
        var (content, signer, certificate, signingTime) = ReadSignedData(zfo);
        var (rootName, rootNamespace) = ReadRoot(content);

        // Well-formed XML with an unrecognized root still loads, with kind Unknown.
        return new ZfoDocument(content, signer, certificate, signingTime, rootNamespace,
            Recognize(rootName, rootNamespace));
    }

    /// <summary>
    /// Reads the data message of a received or sent message.
    /// </summary>
    /// <exception cref="ZfoFormatException">The content has no dmReturnedMessage or no dmDm.</exception>
    public Operations.tReturnedMessage GetMessage() => ReadMessage();

    /// <summary>
    /// The signed XML itself, as a copy.
    /// </summary>
    public byte[] GetContent() => (byte[])content.Clone();

    /// <summary>
    /// Whether the signature of the container verifies with the signer's certificate.
    /// </summary>
    public bool VerifyIntegrity()
    {
        // Without a certificate there is no key to check against, so the result is false.
        if (certificate == null)
            return false;
        try
        {
            // The signer is non-null whenever Load succeeded. Exceptions from malformed keys or
            // signature data are reported as a failed check.
            return signer!.Verify(certificate.GetPublicKey());
        }
        catch (Exception exception)
            when (exception is CmsException or Org.BouncyCastle.Security.GeneralSecurityException
                or Org.BouncyCastle.Security.SecurityUtilityException or IOException or ArgumentException or InvalidCastException)
        {
            return false;
        }
    }

    private static (byte[] Content, SignerInformation Signer, X509Certificate? Certificate, DateTime? SigningTime)
        ReadSignedData(byte[] zfo)
    {
        CmsSignedData message;
        SignerInformation? signer;
        X509Certificate? certificate;
        try
        {
            // Any parsing error except running out of memory is reported as NotSignedData.
            message = new CmsSignedData(zfo);
            // Only the first signer is used, and any others are ignored.
            signer = message.GetSignerInfos().GetSigners().FirstOrDefault();
            // The certificate comes only from the container's own set, matched by the signer's
            // identifier.
            certificate = signer == null
                ? null
                : message.GetCertificates().EnumerateMatches(signer.SignerID).FirstOrDefault();
        }
        catch (Exception exception) when (exception is not OutOfMemoryException)
        {
            throw new ZfoFormatException(ZfoError.NotSignedData,
                "The file is not a CMS SignedData container.", exception);
        }

        // A container without embedded content, such as a detached signature, is refused.
        if (message.SignedContent == null || signer == null)
            throw new ZfoFormatException(ZfoError.NoContent, "The CMS container has no embedded content or no signer.");

        using var content = new MemoryStream();
        // Reads the inner content out of whatever chunking the container uses.
        message.SignedContent.Write(content);
        return (content.ToArray(), signer, certificate, ReadSigningTime(signer));
    }

    private static DateTime? ReadSigningTime(SignerInformation signer)
    {
        try
        {
            // SignedAttributes is null when the signer has none, which gives null.
            var value = signer.SignedAttributes?[CmsAttributes.SigningTime];
            if (value is not { AttrValues.Count: > 0 })
                return null;
            // Time reads both UTCTime and GeneralizedTime. A value that cannot be read is treated
            // as absent, so Load does not fail.
            return Time.GetInstance(value.AttrValues[0]).ToDateTime().ToUniversalTime();
        }
        catch (Exception exception) when (exception is ArgumentException or FormatException
            or InvalidCastException or IOException)
        {
            return null;
        }
    }

    private static (string Name, string Namespace) ReadRoot(byte[] content)
    {
        try
        {
            using var reader = CreateReader(content);
            // MoveToContent skips the declaration and whitespace and lands on the root element.
            reader.MoveToContent();
            var root = (reader.LocalName, reader.NamespaceURI);

            // The rest of the document has to be well-formed too.
            while (reader.Read())
            {
            }
            return root;
        }
        catch (XmlException exception)
        {
            // The reader settings prohibit DTDs, so a document with one also ends up here as
            // NotXml.
            throw new ZfoFormatException(ZfoError.NotXml, "The signed content is not well-formed XML.", exception);
        }
    }

    /// <summary>
    /// Example: MessageDownloadResponse in the SentMessage namespace gives SentMessage, while the
    /// same name in any other namespace gives Unknown.
    /// </summary>
    private static ZfoKind Recognize(string rootName, string rootNamespace) =>
        (rootName, rootNamespace) switch
        {
            ("MessageDownloadResponse", ReceivedMessageNamespace) => ZfoKind.ReceivedMessage,
            ("MessageDownloadResponse", SentMessageNamespace) => ZfoKind.SentMessage,
            ("GetDeliveryInfoResponse", DeliveryNamespace) => ZfoKind.DeliveryInfo,
            _ => ZfoKind.Unknown
        };

    /// <summary>
    /// Each call gets its own read-only stream over the stored content, so reading never changes
    /// it.
    /// </summary>
    private static XmlReader CreateReader(byte[] content) =>
        XmlReader.Create(new MemoryStream(content, writable: false), ReaderSettings);

    /// <summary>
    /// Reads <c>dmReturnedMessage</c> from the inside.
    /// <para>
    /// <c>dmDm</c> is in the ISDS namespace and is deserialized whole; the other fields are in
    /// the namespace of the response root and are read one by one.
    /// </para>
    /// </summary>
    private Operations.tReturnedMessage ReadMessage()
    {
        using var reader = CreateReader(content);
        reader.MoveToContent();
        // Searches only the root's direct children, skipping other elements whole.
        if (!MoveToChild(reader, "dmReturnedMessage", rootNamespace))
            throw new ZfoFormatException(ZfoError.InvalidMessage, "The data message has no dmReturnedMessage element.");

        // dmType is read while the reader is still on the start tag, because reading the children
        // moves it away.
        var message = new Operations.tReturnedMessage { dmType = reader.GetAttribute("dmType") };
        ReadReturnedMessageChildren(reader, message);
        // dmDm is required, while the other fields may be absent and then stay null.
        if (message.dmDm == null)
            throw new ZfoFormatException(ZfoError.InvalidMessage, "The data message has no dmDm element.");
        return message;
    }

    private void ReadReturnedMessageChildren(XmlReader reader, Operations.tReturnedMessage message)
    {
        if (reader.IsEmptyElement)
            return;

        // The depth of dmReturnedMessage, whose matching end tag ends the loop.
        var depth = reader.Depth;
        reader.Read();
        // Every branch moves the reader forward: Deserialize and the field readers consume whole
        // elements, Skip drops the others, and IsEndOf throws at end of input, so the loop cannot
        // stall.
        while (!IsEndOf(reader, depth))
        {
            if (reader.NodeType != XmlNodeType.Element)
            {
                reader.Read();
            }
            else if (reader.LocalName == "dmDm" && reader.NamespaceURI == IsdsNamespace)
            {
                // The serializer reads the element through its end tag and leaves the reader after
                // it.
                message.dmDm = (Operations.tReturnedMessageDmDm?)EnvelopeSerializer.Deserialize(reader);
            }
            else if (reader.NamespaceURI == rootNamespace)
            {
                ReadReturnedMessageField(reader, message);
            }
            else
            {
                // Elements in any other namespace are ignored.
                reader.Skip();
            }
        }
    }

    private static void ReadReturnedMessageField(XmlReader reader, Operations.tReturnedMessage message)
    {
        switch (reader.LocalName)
        {
            case "dmHash":
                // The attribute is read before the content, because reading the content moves the
                // reader off the start tag.
                var algorithm = reader.GetAttribute("algorithm");
                var hash = ReadBase64(reader);
                // A nil hash leaves dmHash null, and the algorithm is dropped with it.
                message.dmHash = hash == null ? null : new() { algorithm = algorithm, Value = hash };
                break;
            case "dmQTimestamp":
                message.dmQTimestamp = ReadBase64(reader);
                break;
            case "dmDeliveryTime":
                message.dmDeliveryTime = ReadUtcTime(reader);
                break;
            case "dmAcceptanceTime":
                message.dmAcceptanceTime = ReadUtcTime(reader);
                break;
            case "dmMessageStatus":
                message.dmMessageStatus = ReadText(reader);
                break;
            case "dmAttachmentSize":
                message.dmAttachmentSize = ReadText(reader);
                break;
            // An unknown field is skipped whole, so the caller's loop continues with the next
            // sibling.
            default:
                reader.Skip();
                break;
        }
    }

    /// <summary>Moves the reader onto the child element, or returns false when there is none.</summary>
    private static bool MoveToChild(XmlReader reader, string localName, string namespaceUri)
    {
        // An empty element has no children and no separate end tag, so the depth-based loop must
        // not start.
        if (reader.IsEmptyElement)
            return false;

        var depth = reader.Depth;
        reader.Read();
        while (!IsEndOf(reader, depth))
        {
            if (reader.NodeType != XmlNodeType.Element)
            {
                reader.Read();
                continue;
            }
            if (reader.LocalName == localName && reader.NamespaceURI == namespaceUri)
                return true;
            // Skip passes over a whole non-matching element, so a deeper element with the same
            // name is never found.
            reader.Skip();
        }
        return false;
    }

    private static bool IsEndOf(XmlReader reader, int depth)
    {
        // Reached only when the input ends before the closing tag.
        if (reader.EOF)
            throw new ZfoFormatException(ZfoError.InvalidMessage, "The data message ends inside an element.");
        return reader.NodeType == XmlNodeType.EndElement && reader.Depth == depth;
    }

    /// <summary>Reads the text of the current element and moves past it.</summary>
    private static string? ReadText(XmlReader reader)
    {
        // An xsi:nil of true or 1 means no value, so the element is skipped and null returned. A
        // missing attribute counts as false.
        if (XmlConvert.ToBoolean(reader.GetAttribute("nil", XmlSchemaInstanceNamespace) ?? "false"))
        {
            reader.Skip();
            return null;
        }
        // Trims surrounding whitespace and moves past the end tag.
        return reader.ReadElementContentAsString().Trim();
    }

    private static byte[]? ReadBase64(XmlReader reader)
    {
        var text = ReadText(reader);
        // An empty element gives an empty array.
        return text == null ? null : Convert.FromBase64String(text);
    }

    /// <summary>
    /// Example: a value ending in +02:00 is shifted back two hours, while one with no zone gets Z
    /// appended and keeps its clock time.
    /// </summary>
    private static DateTime? ReadUtcTime(XmlReader reader)
    {
        var text = ReadText(reader);
        if (text == null)
            return null;
        // A value without a time zone is taken as UTC.
        return XmlConvert.ToDateTimeOffset(HasOffset(text) ? text : text + "Z").UtcDateTime;
    }

    /// <summary>Whether a <c>xsd:dateTime</c> lexical value ends with a time zone.</summary>
    private static bool HasOffset(string text)
    {
        // Example: in a value ending +02:00, '+' is sixth and ':' third from the end, so it has an
        // offset. A value ending :00.123 does not, and gets Z appended.
        return text.EndsWith('Z')
            || (text.Length > 6 && text[^6] is '+' or '-' && text[^3] == ':');
    }

    /// <summary>
    /// Comments and processing instructions are dropped, so they never appear as nodes in the
    /// reading loops.
    /// </summary>
    private static readonly XmlReaderSettings ReaderSettings = new()
    {
        // DTDs and external resources are refused.
        DtdProcessing = DtdProcessing.Prohibit,
        XmlResolver = null,
        IgnoreComments = true,
        IgnoreProcessingInstructions = true
    };

    /// <summary>Deserializes <c>dmDm</c> in the ISDS namespace.</summary>
    private static readonly XmlSerializer EnvelopeSerializer = new(typeof(Operations.tReturnedMessageDmDm),
        new XmlRootAttribute("dmDm") { Namespace = IsdsNamespace });
}
