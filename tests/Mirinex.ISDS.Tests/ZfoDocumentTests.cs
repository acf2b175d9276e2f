/*
 * Checks ZfoDocument on ZFOs built by ZfoFiles: what Load reports about a file, why it refuses
 * one, and whether a changed byte breaks integrity. It also checks how GetMessage and the private
 * XmlSerializer mappings read the signed XML. Content is the base64 of "hello", which MessageXml
 * places as the file content, so the tests can compare the decoded bytes with "hello".
 */
using System.Text;
using System.Xml.Serialization;
using Mirinex.ISDS.Private;
using Mirinex.ISDS.Zfo;
using Xunit;

namespace Mirinex.ISDS.Tests;

public sealed class ZfoDocumentTests
{
    private static readonly string Content = Convert.ToBase64String("hello"u8.ToArray());

    [Fact]
    public void Load_TellsWhatTheZfoHolds()
    {
        var xml = ZfoFiles.MessageXml(ZfoFiles.Sent, Content);
        // Five seconds of slack before signing allows the signing time to be compared with clocks
        // that differ slightly.
        var before = DateTime.UtcNow.AddSeconds(-5);

        var document = ZfoDocument.Load(ZfoFiles.Sign(xml));

        Assert.Equal(ZfoKind.SentMessage, document.Kind);
        Assert.Equal(ZfoFiles.Subject, document.SignerSubject);
        Assert.InRange(document.SigningTimeUtc!.Value, before, DateTime.UtcNow);
        // GetContent must return exactly the XML that was signed, byte for byte.
        Assert.Equal(xml, Encoding.UTF8.GetString(document.GetContent()));
        Assert.Equal(ZfoKind.ReceivedMessage, ZfoDocument.Load(ZfoFiles.Sign(ZfoFiles.MessageXml(ZfoFiles.Received, Content))).Kind);
        // Signed XML in an unknown namespace loads as Unknown rather than failing.
        Assert.Equal(ZfoKind.Unknown, ZfoDocument.Load(ZfoFiles.Sign("<MessageDownloadResponse xmlns=\"urn:other\"/>")).Kind);
    }

    [Fact]
    public void Load_ReportsWhyAFileIsNotAZfo()
    {
        ZfoError ErrorOf(byte[] file) => Assert.Throws<ZfoFormatException>(() => ZfoDocument.Load(file)).Error;

        // Plain XML that is not CMS SignedData at all.
        Assert.Equal(ZfoError.NotSignedData, ErrorOf("<xml/>"u8.ToArray()));
        // A detached signature carries no content for Load to read.
        Assert.Equal(ZfoError.NoContent, ErrorOf(ZfoFiles.Sign("<a/>"u8.ToArray(), detached: true)));
        // Well-signed content that is not well-formed XML.
        Assert.Equal(ZfoError.NotXml, ErrorOf(ZfoFiles.Sign("not <xml")));
        // A DOCTYPE that declares an entity must also be refused as not XML, even though the
        // document is otherwise well-formed.
        Assert.Equal(ZfoError.NotXml, ErrorOf(ZfoFiles.Sign("<!DOCTYPE a [<!ENTITY e \"x\">]><a>&e;</a>")));
    }

    [Fact]
    public void VerifyIntegrity_FailsAfterAChangedByteOfTheContent()
    {
        var zfo = ZfoFiles.Sign(ZfoFiles.MessageXml(ZfoFiles.Received, Content));
        // Cloned so that the untouched original can still be checked as valid below.
        var changed = (byte[])zfo.Clone();
        // The embedded content appears as plain bytes inside the DER, so the first "Test" can be
        // found and turned into "Best".
        changed[zfo.AsSpan().IndexOf("Test"u8)] = (byte)'B';

        Assert.True(ZfoDocument.Load(zfo).VerifyIntegrity());
        Assert.False(ZfoDocument.Load(changed).VerifyIntegrity());
    }

    [Fact]
    public void GetMessage_ReadsTheEnvelopeFilesAndTimes()
    {
        var message = ZfoDocument.Load(ZfoFiles.Sign(ZfoFiles.MessageXml(ZfoFiles.Received, Content))).GetMessage();

        // These expected values are the ones MessageXml writes.
        Assert.Equal(("77", "Test", "V", "6"), (message.dmDm.dmID, message.dmDm.dmAnnotation, message.dmType, message.dmMessageStatus));
        Assert.Equal("hello"u8.ToArray(), (byte[])message.dmDm.dmFiles.Single().Item);
        Assert.Equal(new DateTime(2024, 3, 1, 8, 0, 0, DateTimeKind.Utc), message.dmDeliveryTime);
        Assert.Equal(new DateTime(2024, 3, 2, 8, 30, 0, DateTimeKind.Utc), message.dmAcceptanceTime);
        Assert.Null(message.dmHash);
    }

    [Fact]
    public void GetMessage_RefusesXmlWithoutReturnedMessageOrEnvelope()
    {
        var noMessage = $"<MessageDownloadResponse xmlns=\"{ZfoFiles.Received}\"><other/></MessageDownloadResponse>";
        var noEnvelope = $"<MessageDownloadResponse xmlns=\"{ZfoFiles.Received}\"><dmReturnedMessage><dmMessageStatus>4</dmMessageStatus></dmReturnedMessage></MessageDownloadResponse>";

        // Both files load, because only GetMessage needs the returned message and its envelope.
        Assert.Equal(ZfoError.InvalidMessage, Assert.Throws<ZfoFormatException>(() => ZfoDocument.Load(ZfoFiles.Sign(noMessage)).GetMessage()).Error);
        Assert.Equal(ZfoError.InvalidMessage, Assert.Throws<ZfoFormatException>(() => ZfoDocument.Load(ZfoFiles.Sign(noEnvelope)).GetMessage()).Error);
    }

    [Fact]
    public void PrivateMappings_ReadASignedSentMessage()
    {
        var xml = ZfoDocument.Load(ZfoFiles.Sign(ZfoFiles.MessageXml(ZfoFiles.Sent, Content))).GetContent();

        // Both private response types must read the same signed sent XML. The first parses the
        // status as the number 6, while the second is checked for the annotation and the type.
        var response = (MessageDownloadResponse)new XmlSerializer(typeof(MessageDownloadResponse)).Deserialize(new MemoryStream(xml))!;
        var response2 = (MessageDownloadResponse2)new XmlSerializer(typeof(MessageDownloadResponse2)).Deserialize(new MemoryStream(xml))!;

        Assert.Equal(("77", 6), (response.dmReturnedMessage.dmDm.dmID, response.dmReturnedMessage.dmMessageStatus));
        Assert.Equal("SHA-256", response.dmReturnedMessage.dmHash.algorithm);
        Assert.Equal("hello"u8.ToArray(), (byte[])response.dmReturnedMessage.dmDm.dmFiles.Single().Item);
        Assert.Equal(("Test", "V"), (response2.dmReturnedMessage.dmDm.dmAnnotation, response2.dmReturnedMessage.dmType));
    }
}
