/*
 * Stand-in for the ISDS signing service: writes a message or its delivery info as the XML that a
 * ZFO holds, signs it as CMS SignedData with the stand-in's own key (certificate and signing time
 * embedded), and checks whether a ZFO was signed by that key and left unchanged.
 */
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Mirinex.ISDS.Operations;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities.Collections;
using Org.BouncyCastle.X509;

namespace IsdsServer;

public sealed class ZfoSigner
{
    public const string ReceivedNamespace = "http://isds.czechpoint.cz/v20/message";
    public const string SentNamespace = "http://isds.czechpoint.cz/v20/SentMessage";
    public const string DeliveryNamespace = "http://isds.czechpoint.cz/v20/delivery";
    public const string IsdsNamespace = "http://isds.czechpoint.cz/v20";
    private static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";

    /// <summary>Writes an envelope as the dmDm element of the ISDS schema.</summary>
    internal static readonly XmlSerializer EnvelopeSerializer = new(typeof(tReturnedMessageDmDm),
        new XmlRootAttribute("dmDm") { Namespace = IsdsNamespace });

    private readonly AsymmetricKeyParameter privateKey;
    private readonly X509Certificate certificate;

    /// <summary>A new key and self-signed certificate for every run of the stand-in.</summary>
    public ZfoSigner()
    {
        (privateKey, certificate) = MakeSigner("CN=ISDS stand-in signer, O=stubs");
    }

    /// <summary>A new RSA key and a self-signed certificate for it, valid for a year.</summary>
    public static (AsymmetricKeyParameter Key, X509Certificate Certificate) MakeSigner(string subject)
    {
        var generator = new RsaKeyPairGenerator();
        generator.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
        var pair = generator.GenerateKeyPair();
        var name = new X509Name(subject);
        var certificateGenerator = new X509V3CertificateGenerator();
        certificateGenerator.SetSerialNumber(BigInteger.One);
        certificateGenerator.SetIssuerDN(name);
        certificateGenerator.SetSubjectDN(name);
        certificateGenerator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
        certificateGenerator.SetNotAfter(DateTime.UtcNow.AddYears(1));
        certificateGenerator.SetPublicKey(pair.Public);
        return (pair.Private, certificateGenerator.Generate(new Asn1SignatureFactory("SHA256WithRSA", pair.Private)));
    }

    /// <summary>A received (recipient's) or sent (sender's) message with its files.</summary>
    public byte[] SignMessage(StoredMessage message, bool sent)
    {
        XNamespace ns = sent ? SentNamespace : ReceivedNamespace;
        var envelope = Envelope(message.Envelope);
        var returned = new XElement(ns + "dmReturnedMessage", new XAttribute("dmType", "V"),
            envelope, Delivery(ns, message, envelope));
        return Sign(new XElement(ns + "MessageDownloadResponse", returned));
    }

    /// <summary>The delivery info of a message: its envelope without files, and its delivery values.</summary>
    public byte[] SignDeliveryInfo(StoredMessage message)
    {
        XNamespace ns = DeliveryNamespace;
        var envelope = Envelope(message.Envelope);
        // The hash is taken from the whole envelope before its files are dropped.
        var values = Delivery(ns, message, envelope).ToList();
        envelope.Elements(XName.Get("dmFiles", IsdsNamespace)).Remove();
        var delivery = new XElement(ns + "dmDelivery", new XAttribute("dmType", "V"), envelope, values);
        return Sign(new XElement(ns + "GetDeliveryInfoResponse", delivery));
    }

    /// <summary>True when the ZFO's signature verifies with this stand-in's own certificate.</summary>
    public bool IsOwn(byte[]? zfo)
    {
        try
        {
            var signed = new CmsSignedData(zfo);
            var signers = signed.GetSignerInfos().GetSigners();
            return signers.Count > 0 && signers.All(signer => signer.Verify(certificate));
        }
        catch (Exception exception) when (exception is not OutOfMemoryException)
        {
            return false;
        }
    }

    /// <summary>The envelope as the ISDS schema writes it; an element without a value is left out.</summary>
    private static XElement Envelope(tReturnedMessageDmDm envelope)
    {
        using var buffer = new MemoryStream();
        EnvelopeSerializer.Serialize(buffer, envelope);
        buffer.Position = 0;
        var document = XDocument.Load(buffer);
        document.Descendants().Where(element => (bool?)element.Attribute(Xsi + "nil") == true).Remove();
        return document.Root!;
    }

    /// <summary>The message's hash: SHA-256 of its envelope as the ZFO writes it.</summary>
    public static byte[] Hash(StoredMessage message) => Hash(Envelope(message.Envelope));

    private static byte[] Hash(XElement envelope) =>
        SHA256.HashData(Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting)));

    /// <summary>The values beside the envelope, with the hash of the envelope as written.</summary>
    private static IEnumerable<XElement> Delivery(XNamespace ns, StoredMessage message, XElement envelope)
    {
        yield return new XElement(ns + "dmHash", new XAttribute("algorithm", "SHA-256"), Convert.ToBase64String(Hash(envelope)));
        yield return new XElement(ns + "dmDeliveryTime", XmlConvert.ToString(message.DeliveryTime, XmlDateTimeSerializationMode.Utc));
        if (message.AcceptanceTime is { } accepted)
            yield return new XElement(ns + "dmAcceptanceTime", XmlConvert.ToString(accepted, XmlDateTimeSerializationMode.Utc));
        yield return new XElement(ns + "dmMessageStatus", message.Status);
        yield return new XElement(ns + "dmAttachmentSize", message.AttachmentSizeKb);
    }

    private byte[] Sign(XElement root)
    {
        using var stream = new MemoryStream();
        using (var writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            root.Save(writer);
        var xml = stream.ToArray();
        var generator = new CmsSignedDataGenerator();
        generator.AddSigner(privateKey, certificate, CmsSignedGenerator.DigestSha256);
        generator.AddCertificates(CollectionUtilities.CreateStore(new[] { certificate }));
        return generator.Generate(new CmsProcessableByteArray(xml), true).GetEncoded("DER");
    }
}
