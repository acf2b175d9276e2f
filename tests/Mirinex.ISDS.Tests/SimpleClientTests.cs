using System.Net;
using System.Text;
using Mirinex.ISDS.Operations;
using Mirinex.ISDS.Zfo;
using Xunit;
using VirtualFile = Mirinex.ISDS.SimpleClient.VirtualFile;

namespace Mirinex.ISDS.Tests;

[Collection("isds")]
public sealed class SimpleClientTests(IsdsServerFixture isds)
{
    private SimpleClient Alice => isds.Alice;
    private SimpleClient Bob => isds.Bob;

    /// <summary>
    /// One file comes from a byte array and one from a stream, so both VirtualFile constructors are
    /// used. The text goes into each file's content so a test can recognise its own files; for
    /// example, TwoFiles("x") yields "%PDF x" and "note x".
    /// </summary>
    private static VirtualFile[] TwoFiles(string text) =>
    [
        new VirtualFile("main.pdf", Encoding.UTF8.GetBytes("%PDF " + text)),
        new VirtualFile("note.txt", new MemoryStream(Encoding.UTF8.GetBytes("note " + text))),
    ];

    private async Task<string> SendToBob(string subject)
    {
        // "0000" is the success status. Checking it here makes a later failure point at the
        // receiving side rather than at sending.
        var reply = await Alice.CreateMessageAsync(IsdsServerFixture.BobBox, subject, TwoFiles(subject));
        Assert.Equal("0000", reply!.CreateMessageResponse1.dmStatus.dmStatusCode);
        return reply.CreateMessageResponse1.dmID;
    }

    private async Task<string> SendBigToBob(string subject, bool? personal = null)
    {
        // personal is passed through unchanged, so the default null leaves personal delivery
        // unset, as CarriesPersonalDelivery checks.
        var reply = await Alice.CreateBigMessageAsync(IsdsServerFixture.BobBox, subject, TwoFiles(subject), doVlastnichRukou: personal);
        Assert.Equal("0000", reply!.dmStatus.dmStatusCode);
        return reply.dmID;
    }

    [Fact]
    public void Constructor_RefusesAnEmptyUserNameOrPassword()
    {
        // The first call omits the environment argument and the second passes a null password;
        // both are expected to be refused at construction.
        Assert.Throws<ArgumentOutOfRangeException>(() => new SimpleClient("", "secret"));
        Assert.Throws<ArgumentOutOfRangeException>(() => new SimpleClient("alice", null!, IsdsEnvironment.Test));
    }

    [Fact]
    public async Task Proxy_CarriesTheStandardAndTheLargeVolumeCalls()
    {
        using var proxy = new TunnelProxy();
        // The last argument is the one DebugMode_LogsEachRequestAndReply sets to true; here it is
        // false.
        var client = new SimpleClient("alice", "alice-secret", IsdsEnvironment.Test, new WebProxy(proxy.Address), false);

        Assert.True(await client.CheckConnectionAsync());
        Assert.NotNull((await client.UploadAttachmentAsync([1, 2, 3], "application/octet-stream", "a.bin"))!.dmAttID);

        // The two asserts show that the standard call and the large-volume upload go to different
        // hosts, and that both pass through the proxy.
        Assert.Contains("ws1.czebox.cz:443", proxy.Targets);
        Assert.Contains("ws2.czebox.cz:443", proxy.Targets);
    }

    [Fact]
    public async Task DebugMode_LogsEachRequestAndReply()
    {
        var client = new SimpleClient("alice", "alice-secret", IsdsEnvironment.Test, null, true);
        var log = new StringWriter();
        var standardError = Console.Error;
        // Logger writes to Console.Error, so redirecting it captures the debug output. The finally
        // block restores it even when the call fails, so later tests do not write into this
        // StringWriter.
        Console.SetError(log);
        try
        {
            await client.CheckConnectionAsync();
        }
        finally
        {
            Console.SetError(standardError);
        }

        Assert.Contains("REQUEST:", log.ToString());
        // The request body itself must appear in the log, not just a label.
        Assert.Contains("<DummyOperation", log.ToString());
        Assert.Contains("RESPONSE:", log.ToString());
    }

    [Fact]
    public async Task CheckConnection_TellsGoodCredentialsFromBad()
    {
        Assert.True(await Alice.CheckConnectionAsync());
        // A wrong password makes Store.Login return null; the client is expected to answer false
        // rather than throw.
        Assert.False(await new SimpleClient("alice", "wrong", IsdsEnvironment.Test).CheckConnectionAsync());
    }

    [Fact]
    public async Task GetUserInfo_GivesTheLoggedInBox()
    {
        var owner = await Bob.GetUserInfoAsync();

        // These values must match the account the server loaded for bob.
        Assert.Equal(IsdsServerFixture.BobBox, owner!.dbID);
        Assert.Equal("Beta a.s.", owner.firmName);
        Assert.Equal("PO", owner.dbType);
    }

    [Fact]
    public async Task Listings_ShowTheMessageToTheSenderAndTheRecipient()
    {
        var id = await SendToBob("listed");

        // Single by id, because the shared store also holds messages from other tests.
        var sent = (await Alice.ListSentMessagesAsync())!.Single(record => record.dmID == id);
        var received = (await Bob.ListReceivedMessagesAsync())!.Single(record => record.dmID == id);

        Assert.Equal(IsdsServerFixture.BobBox, sent.dbIDRecipient);
        Assert.Equal("listed", received.dmAnnotation);
        Assert.Equal("Alfa s.r.o.", received.dmSender);
        // The listing can come back null when it is empty, hence ?? [].
        Assert.DoesNotContain(await Alice.ListReceivedMessagesAsync() ?? [], record => record.dmID == id);
    }

    [Fact]
    public async Task Listings_FollowTheFiltersCountOffsetAndTimes()
    {
        var from = DateTime.UtcNow;
        // from and to bracket exactly these three sends. This relies on the tests in the
        // collection running one at a time, so no other message lands in the window.
        string[] ids = [await SendToBob("f1"), await SendToBob("f2"), await SendToBob("f3")];
        var to = DateTime.UtcNow;

        var window = await Bob.ListReceivedMessagesAsync(new ListingFilter { FromDate = from, ToDate = to });
        // Offset counts from 1. Offset 2 with Count 1 skips f1 and returns only f2, which is
        // ids[1].
        var page = await Alice.ListSentMessagesAsync(new ListingFilter { FromDate = from, ToDate = to, Offset = 2, Count = 1 });
        // A ToDate one second before the sends began must exclude all three.
        var before = await Bob.ListReceivedMessagesAsync(new ListingFilter { ToDate = from.AddSeconds(-1) });

        // The order holds because Store.All sorts by numeric id and ids grow with each send.
        Assert.Equal(ids, window!.Select(record => record.dmID));
        Assert.Equal([ids[1]], page!.Select(record => record.dmID));
        Assert.DoesNotContain(before ?? [], record => ids.Contains(record.dmID));
    }

    [Fact]
    public async Task CreateMessage_SendsVirtualFilesFirstAsMainTheRestAsEnclosures()
    {
        var id = await SendToBob("virtual");

        var files = (await Bob.DownloadReceivedMessageAsync(id))!.dmDm.dmFiles;

        // The first VirtualFile becomes the main file and the rest become enclosures. Mime types
        // come from the extensions through MimeUtility: .pdf gives application/pdf and .txt gives
        // text/plain.
        Assert.Equal(["main.pdf", "note.txt"], files.Select(file => file.dmFileDescr));
        Assert.Equal([tFilesArrayDmFileDmFileMetaType.main, tFilesArrayDmFileDmFileMetaType.enclosure], files.Select(file => file.dmFileMetaType));
        Assert.Equal(["application/pdf", "text/plain"], files.Select(file => file.dmMimeType));
        Assert.Equal("note virtual", Encoding.UTF8.GetString((byte[])files[1].Item));
    }

    [Fact]
    public async Task CreateMessage_SendsFilesByPathAndReadyEntries()
    {
        // A Guid in the name keeps runs from colliding on the same temp file.
        var path = Path.Combine(Path.GetTempPath(), $"isds-{Guid.NewGuid():N}.txt");
        await File.WriteAllTextAsync(path, "from disk");
        var byPath = await Alice.CreateMessageAsync(IsdsServerFixture.BobBox, "paths", [path]);
        // The Raw call sends a ready-made input, so the test builds the envelope and file entry
        // itself.
        var ready = await Alice.CreateMessageRawAsync(new tMessageCreateInput
        {
            dmEnvelope = new tMessageCreateInputDmEnvelope { dbIDRecipient = IsdsServerFixture.BobBox, dmAnnotation = "raw" },
            dmFiles = [new tFilesArrayDmFile { dmFileDescr = "x.xml", dmMimeType = "text/xml", dmFileMetaType = tFilesArrayDmFileDmFileMetaType.main, Item = "<x/>"u8.ToArray() }],
        });

        var file = (await Bob.DownloadReceivedMessageAsync(byPath!.CreateMessageResponse1.dmID))!.dmDm.dmFiles.Single();
        // A file sent by path is described by its file name only, without the directory.
        Assert.Equal((Path.GetFileName(path), "from disk"), (file.dmFileDescr, Encoding.UTF8.GetString((byte[])file.Item)));
        Assert.Equal("raw", (await Bob.DownloadReceivedMessageAsync(ready!.CreateMessageResponse1.dmID))!.dmDm.dmAnnotation);
    }

    [Fact]
    public async Task CreateMessage_MissingPathThrowsBeforeAnythingIsSent()
    {
        var before = (await Alice.ListSentMessagesAsync())!.Length;

        // Both send paths must fail while reading the files, before any request reaches the
        // server.
        await Assert.ThrowsAsync<FileNotFoundException>(() => Alice.CreateMessageAsync(IsdsServerFixture.BobBox, "none", ["/nonexistent/a.pdf"]));
        await Assert.ThrowsAsync<FileNotFoundException>(() => Alice.CreateBigMessageAsync(IsdsServerFixture.BobBox, "none", ["/nonexistent/a.pdf"]));
        // An unchanged count of sent messages shows that nothing was created. This also depends on
        // no other test sending in between.
        Assert.Equal(before, (await Alice.ListSentMessagesAsync())!.Length);
    }

    [Fact]
    public async Task CreateMessage_UnknownRecipientGetsAnErrorStatus()
    {
        // No account has box "nobody1", so Store.FindBox returns null. The reply carries an error
        // status and no message id.
        var reply = await Alice.CreateMessageAsync("nobody1", "lost", TwoFiles("lost"));

        Assert.NotEqual("0000", reply!.CreateMessageResponse1.dmStatus.dmStatusCode);
        Assert.Null(reply.CreateMessageResponse1.dmID);
    }

    [Fact]
    public void VirtualFile_StreamThatCannotSeekGivesTheSameBytesTwice()
    {
        // The stream cannot be rewound, so a second Content call can give the same bytes only if
        // the first read was kept.
        var file = new VirtualFile("a.bin", new ForwardOnlyStream([1, 2, 3]));

        Assert.Equal([1, 2, 3], file.Content());
        Assert.Equal([1, 2, 3], file.Content());
    }

    [Fact]
    public async Task DownloadReceivedMessage_GivesTheMessageAndAcceptsIt()
    {
        var id = await SendToBob("download");

        var raw = await Bob.DownloadReceivedMessageRawAsync(id);
        var message = raw!.MessageDownloadResponse1.dmReturnedMessage;

        Assert.Equal("download", message.dmDm.dmAnnotation);
        Assert.Equal(IsdsServerFixture.AliceBox, message.dmDm.dbIDSender);
        // Bob's download moves the status from 4 (delivered) to 6 (accepted) and sets the
        // acceptance time.
        Assert.Equal("6", message.dmMessageStatus);
        Assert.NotNull(message.dmAcceptanceTime);
        // Alice's listing sees status 6 too, because both boxes read the same StoredMessage.
        Assert.Equal("6", (await Alice.ListSentMessagesAsync())!.Single(record => record.dmID == id).dmMessageStatus);
    }

    [Fact]
    public async Task Downloads_FallBackToTheLargeVolumeServiceForALargeMessage()
    {
        var id = await SendBigToBob("big fallback");

        // A message marked Big is refused by the standard download with status 1281. The typed
        // call below must still deliver it through the large-volume service.
        Assert.Equal("1281", (await Bob.DownloadReceivedMessageRawAsync(id))!.MessageDownloadResponse1.dmStatus.dmStatusCode);
        var received = await Bob.DownloadReceivedMessageAsync(id);
        var sent = await Alice.DownloadSentMessageAsync(id);

        Assert.Equal((id, "big fallback", IsdsServerFixture.BobBox), (received!.dmDm.dmID, received.dmDm.dmAnnotation, received.dmDm.dbIDRecipient));
        Assert.Equal([tFilesArrayDmFileDmFileMetaType.main, tFilesArrayDmFileDmFileMetaType.enclosure], received.dmDm.dmFiles.Select(file => file.dmFileMetaType));
        Assert.Equal("%PDF big fallback", Encoding.UTF8.GetString((byte[])received.dmDm.dmFiles[0].Item));
        Assert.NotNull(received.dmHash?.Value);
        Assert.Equal((id, "big fallback"), (sent!.dmDm.dmID, sent.dmDm.dmAnnotation));
    }

    [Fact]
    public async Task DownloadSentMessage_ReadsTheSignedSentMessage()
    {
        var id = await SendToBob("sent copy");

        var raw = await Alice.DownloadSentMessageRawAsync(id);
        var message = await Alice.DownloadSentMessageAsync(id);

        // ZfoSigner writes a sent copy in the SentMessage namespace, which is how the loaded ZFO
        // reports its kind.
        Assert.Equal(ZfoKind.SentMessage, ZfoDocument.Load(raw!.GetZfo()!).Kind);
        Assert.Equal(("sent copy", 2), (message!.dmDm.dmAnnotation, message.dmDm.dmFiles.Length));
        // Only Alice, the sender, downloads here, so the status stays 4 and the message is not
        // accepted.
        Assert.Equal("4", message.dmMessageStatus);
    }

    [Fact]
    public async Task SignedDownloads_GiveZfosOfTheRightKind()
    {
        var id = await SendToBob("signed");

        var received = await Bob.DownloadSignedReceivedMessageAsync(id);
        var receivedRaw = await Bob.DownloadSignedReceivedMessageRawAsync(id);
        var sent = await Alice.DownloadSignedSentMessageAsync(id);
        var delivery = await Alice.DownloadSignedDeliveryInfoAsync(id);
        // Bob fetches the delivery info in raw form, while Alice fetched the typed form above, so
        // both parties get it.
        var deliveryRaw = await Bob.DownloadSignedDeliveryInfoRawAsync(id);

        Assert.Equal(ZfoKind.ReceivedMessage, ZfoDocument.Load(received!).Kind);
        Assert.Equal("signed", ZfoDocument.Load(receivedRaw!.GetZfo()!).GetMessage().dmDm.dmAnnotation);
        Assert.Equal(ZfoKind.SentMessage, ZfoDocument.Load(sent!).Kind);
        Assert.Equal(ZfoKind.DeliveryInfo, ZfoDocument.Load(delivery!).Kind);
        // VerifyIntegrity checks the signature over the content that is embedded in the ZFO.
        Assert.True(ZfoDocument.Load(deliveryRaw!.GetZfo()!).VerifyIntegrity());
        // Alice is the sender, not the recipient, so the signed received copy is not given to her
        // and the call yields null.
        Assert.Null(await Alice.DownloadSignedReceivedMessageAsync(id));
    }

    [Fact]
    public async Task AuthenticateMessage_TrustsOnlyTheServersOwnZfo()
    {
        var zfo = (await Bob.DownloadSignedReceivedMessageAsync(await SendToBob("authentic")))!;

        // ZfoSigner.IsOwn verifies the signature with the server's own certificate.
        Assert.True(await Bob.AuthenticateMessageAsync(zfo));
        Assert.True((await Bob.AuthenticateMessageRawAsync(zfo))!.IsAuthentic());
        // The same content re-signed by ZfoFiles.Sign is expected to fail, so a matching body
        // alone does not pass.
        Assert.False(await Bob.AuthenticateMessageAsync(ZfoFiles.Sign(ZfoDocument.Load(zfo).GetContent())));
        // Bytes that are not CMS make IsOwn catch the parse error and return false, so the call
        // answers false rather than throwing.
        Assert.False(await Bob.AuthenticateMessageAsync("not a zfo"u8.ToArray()));
    }

    [Fact]
    public async Task CreateBigMessage_SendsUploadedAttachmentsWithTheirHashes()
    {
        var first = await Alice.UploadAttachmentAsync("first"u8.ToArray(), "text/plain", "first.txt");
        var second = await Alice.UploadAttachmentAsync("second"u8.ToArray(), "text/plain", "second.txt");
        // Builds the reference a large-volume message uses for an uploaded attachment: its id, its
        // meta type and both hashes the upload returned.
        VoDZ.tBigMessageInputDmFilesDmExtFile Reference(VoDZ.UploadAttachmentResponse up, string meta) => new()
        {
            dmAttID = up.dmAttID, dmFileMetaType = meta,
            dmAttHash1 = up.dmAttHash1.Value, dmAttHash1Alg = up.dmAttHash1.AttHashAlg,
            dmAttHash2 = up.dmAttHash2.Value, dmAttHash2Alg = up.dmAttHash2.AttHashAlg,
        };

        var reply = await Alice.CreateBigMessageAsync(IsdsServerFixture.BobBox, "uploaded", [Reference(first!, "main"), Reference(second!, "enclosure")]);
        var forged = Reference(first!, "main");
        // The reference keeps the first attachment's id but carries the second attachment's first
        // hash, so the server must refuse it with a non-zero status.
        forged.dmAttHash1 = second!.dmAttHash1.Value;
        var refused = await Alice.CreateBigMessageAsync(IsdsServerFixture.BobBox, "forged", [forged]);

        var message = await Bob.BigMessageDownloadAsync(reply!.dmID);
        Assert.Equal(["first.txt", "second.txt"], message!.dmDm.dmFiles.Select(file => file.dmFileDescr));
        Assert.NotEqual("0000", refused!.dmStatus.dmStatusCode);
    }

    [Fact]
    public async Task CreateBigMessage_SendsFilesByPathAndRaw()
    {
        var path = Path.Combine(Path.GetTempPath(), $"isds-{Guid.NewGuid():N}.pdf");
        // 70,000 zero bytes. The .pdf extension alone decides the mime type checked below.
        await File.WriteAllBytesAsync(path, new byte[70_000]);
        var byPath = await Alice.CreateBigMessageAsync(IsdsServerFixture.BobBox, "big path", [path]);
        var raw = await Alice.CreateBigMessageRawAsync(new VoDZ.tBigMessageInput
        {
            dmEnvelope = new VoDZ.tBigMessEnvelope { dbIDRecipient = IsdsServerFixture.BobBox, dmAnnotation = "big raw" },
            dmFiles = new VoDZ.tBigMessageInputDmFiles { dmExtFile = [] },
        });

        var file = (await Bob.BigMessageDownloadAsync(byPath!.dmID))!.dmDm.dmFiles.Single();
        Assert.Equal((Path.GetFileName(path), "application/pdf", 70_000), (file.dmFileDescr, file.dmMimeType, ((byte[])file.Item).Length));
        Assert.Equal("big raw", (await Bob.BigMessageDownloadAsync(raw!.CreateBigMessageResponse1.dmID))!.dmDm.dmAnnotation);
    }

    [Fact]
    public async Task CreateBigMessage_CarriesPersonalDelivery()
    {
        var personal = await Bob.BigMessageDownloadAsync(await SendBigToBob("personal", personal: true));
        var unset = await Bob.BigMessageDownloadAsync(await SendBigToBob("unset"));

        Assert.True(personal!.dmDm.dmPersonalDelivery);
        // When no value is given, the field stays null rather than becoming false.
        Assert.Null(unset!.dmDm.dmPersonalDelivery);
    }

    [Fact]
    public async Task BigMessageDownload_GivesTheWholeMessage()
    {
        var id = await SendBigToBob("big whole");

        var raw = await Bob.BigMessageDownloadRawAsync(id);

        Assert.Equal("0000", raw!.dmStatus.dmStatusCode);
        // attsNum is a string in this response; it counts the two files from TwoFiles.
        Assert.Equal(("big whole", "2"), (raw.dmReturnedMessage.dmDm.dmAnnotation, raw.dmReturnedMessage.attsNum));
        Assert.Equal("note big whole", Encoding.UTF8.GetString((byte[])raw.dmReturnedMessage.dmDm.dmFiles[1].Item));
    }

    [Fact]
    public async Task DownloadAttachment_CountsFilesFromOne()
    {
        var id = await SendBigToBob("attachments");

        // File numbers start at 1, so 1 is main.pdf and 2 is note.txt.
        var first = await Bob.DownloadAttachmentAsync(id, 1);
        var second = await Bob.DownloadAttachmentRawAsync(id, 2);

        Assert.Equal(("main.pdf", "main"), (first!.dmFileDescr, first.dmFileMetaType));
        Assert.Equal("note attachments", Encoding.UTF8.GetString(second!.dmFile.dmEncodedContent));
        // Number 3 is past the last of the two files and yields null rather than an error.
        Assert.Null(await Bob.DownloadAttachmentAsync(id, 3));
    }

    [Fact]
    public async Task SignedBigDownloads_GiveZfosThatTheServerAuthenticates()
    {
        var id = await SendBigToBob("signed big");

        var received = await Bob.SignedBigMessageDownloadAsync(id);
        var receivedRaw = await Bob.SignedBigMessageDownloadRawAsync(id);
        var sent = await Alice.SignedSentBigMessageDownloadAsync(id);
        var sentRaw = await Alice.SignedSentBigMessageDownloadRawAsync(id);

        Assert.Equal(ZfoKind.ReceivedMessage, ZfoDocument.Load(received!).Kind);
        Assert.Equal("signed big", ZfoDocument.Load(receivedRaw!.dmSignature).GetMessage().dmDm.dmAnnotation);
        Assert.Equal(ZfoKind.SentMessage, ZfoDocument.Load(sent!).Kind);
        // The signed sent big-message download must also pass the large-volume authentication.
        Assert.True(await Alice.AuthenticateBigMessageAsync(sentRaw!.dmSignature));
        Assert.True((await Bob.AuthenticateBigMessageRawAsync(received!))!.dmAuthResult);
        // As in AuthenticateMessage_TrustsOnlyTheServersOwnZfo, the same content re-signed
        // elsewhere must be rejected.
        Assert.False(await Bob.AuthenticateBigMessageAsync(ZfoFiles.Sign(ZfoDocument.Load(received!).GetContent())));
    }

    /// <summary>
    /// A MemoryStream that reports CanSeek as false, so the client cannot rewind it the usual way.
    /// </summary>
    private sealed class ForwardOnlyStream(byte[] bytes) : MemoryStream(bytes)
    {
        public override bool CanSeek => false;
    }
}
