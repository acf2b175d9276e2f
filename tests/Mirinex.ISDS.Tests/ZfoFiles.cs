using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Utilities.Collections;
using Org.BouncyCastle.X509;

namespace Mirinex.ISDS.Tests;

/// <summary>Makes ZFO files from XML that a test writes, signed by a key of the tests' own.</summary>
internal static class ZfoFiles
{
    public const string Isds = "http://isds.czechpoint.cz/v20";
    public const string Received = "http://isds.czechpoint.cz/v20/message";
    public const string Sent = "http://isds.czechpoint.cz/v20/SentMessage";
    public const string Subject = "CN=Test signer";

    private static readonly (AsymmetricKeyParameter Key, X509Certificate Certificate) Signer = IsdsServer.ZfoSigner.MakeSigner(Subject);

    /// <summary>A message download response holding one dmFile per encoded text, taken as written.</summary>
    public static string MessageXml(string ns, params string[] encodedContents) =>
        $"<?xml version=\"1.0\" encoding=\"utf-8\"?><MessageDownloadResponse xmlns=\"{ns}\"><dmReturnedMessage dmType=\"V\">"
        + $"<dmDm xmlns=\"{Isds}\"><dmID>77</dmID><dmSenderType>10</dmSenderType><dmAnnotation>Test</dmAnnotation><dmFiles>"
        + string.Concat(encodedContents.Select((text, index) =>
            $"<dmFile dmMimeType=\"text/plain\" dmFileMetaType=\"{(index == 0 ? "main" : "enclosure")}\" dmFileDescr=\"f{index}.txt\"><dmEncodedContent>{text}</dmEncodedContent></dmFile>"))
        + "</dmFiles></dmDm><dmHash algorithm=\"SHA-256\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:nil=\"true\"/>"
        + "<dmDeliveryTime>2024-03-01T10:00:00+02:00</dmDeliveryTime><dmAcceptanceTime>2024-03-02T08:30:00</dmAcceptanceTime><dmMessageStatus>6</dmMessageStatus>"
        + "</dmReturnedMessage></MessageDownloadResponse>";

    /// <summary>
    /// Signs content as CMS SignedData: DER with one primitive OCTET STRING, or BER with the content
    /// in 1000-byte chunks of an indefinite-length OCTET STRING.
    /// </summary>
    public static byte[] Sign(byte[] content, bool chunked = false, bool detached = false)
    {
        var certificates = CollectionUtilities.CreateStore(new[] { Signer.Certificate });
        if (chunked)
        {
            var streaming = new CmsSignedDataStreamGenerator();
            streaming.SetBufferSize(1000);
            streaming.AddSigner(Signer.Key, Signer.Certificate, CmsSignedGenerator.DigestSha256);
            streaming.AddCertificates(certificates);
            var output = new MemoryStream();
            using (var stream = streaming.Open(output, true))
                stream.Write(content);
            return output.ToArray();
        }
        var generator = new CmsSignedDataGenerator();
        generator.AddSigner(Signer.Key, Signer.Certificate, CmsSignedGenerator.DigestSha256);
        generator.AddCertificates(certificates);
        return generator.Generate(new CmsProcessableByteArray(content), !detached).GetEncoded("DER");
    }

    public static byte[] Sign(string xml, bool chunked = false) => Sign(System.Text.Encoding.UTF8.GetBytes(xml), chunked);
}
