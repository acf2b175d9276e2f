// The README's example: a user's part against the stand-in ISDS server (run setup.sh and start
// the stand-in first). Alice sends Bob a message, Bob reads it, and both sides check its ZFO.
using System.Text;
using Mirinex.ISDS;
using Mirinex.ISDS.Zfo;

// Two test-environment clients act as sender and recipient: Alice sends a two-file message to the
// box Bob's login reports, and Bob lists and downloads it. Bob then fetches its signed ZFO and
// checks it locally, by splitting and rejoining it, and on the server. Finally a large message
// goes through the separate big-message calls. The ID from the create reply drives every later
// download.
var alice = new SimpleClient("alice", "alice-secret", IsdsEnvironment.Test);
var bob = new SimpleClient("bob", "bob-secret", IsdsEnvironment.Test);

Console.WriteLine($"connected: {await alice.CheckConnectionAsync()}");
// Bob's own box ID becomes Alice's recipient, so both clients must reach the same server.
var owner = (await bob.GetUserInfoAsync())!;
Console.WriteLine($"Bob's box: {owner.dbID} {owner.firmName} ({owner.dbType})");

var sent = await alice.CreateMessageAsync(owner.dbID, "Invoice 42", new[]
{
    new SimpleClient.VirtualFile("invoice.pdf", Encoding.UTF8.GetBytes("%PDF-1.4 invoice 42")),
    new SimpleClient.VirtualFile("note.txt", Encoding.UTF8.GetBytes("Please pay by Friday.")),
});
var id = sent!.CreateMessageResponse1.dmID;
Console.WriteLine($"sent message {id}: status {sent.CreateMessageResponse1.dmStatus.dmStatusCode}");

foreach (var record in (await bob.ListReceivedMessagesAsync())!)
    Console.WriteLine($"received {record.dmID} from {record.dmSender}: {record.dmAnnotation} (status {record.dmMessageStatus})");

var message = (await bob.DownloadReceivedMessageAsync(id))!;
foreach (var file in message.dmDm.dmFiles)
    Console.WriteLine($"file {file.dmFileDescr} ({file.dmMimeType}, {file.dmFileMetaType}): {Encoding.UTF8.GetString((byte[])file.Item)}");

var zfo = (await bob.DownloadSignedReceivedMessageAsync(id))!;
var document = ZfoDocument.Load(zfo);
Console.WriteLine($"ZFO: {document.Kind}, signed by {document.SignerSubject} at {document.SigningTimeUtc:u}, intact: {document.VerifyIntegrity()}");
Console.WriteLine($"ZFO message: {document.GetMessage().dmDm.dmAnnotation}, {document.GetMessage().dmDm.dmFiles.Length} files");

var split = ZfoSkeleton.TrySplit(zfo)!;
// Attachments are keyed by lowercase hex SHA-256 for Join's lookup, and an unknown hash yields
// null; two identical attachments would make ToDictionary throw.
var byHash = split.Attachments.ToDictionary(a => Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(a)).ToLowerInvariant());
var joined = ZfoSkeleton.Join(split.Skeleton, hash => byHash.GetValueOrDefault(hash));
Console.WriteLine($"split into a {split.Skeleton.Length}-byte skeleton and {split.Attachments.Count} attachments; rejoined exactly: {joined.AsSpan().SequenceEqual(zfo)}");
Console.WriteLine($"server says authentic: {await bob.AuthenticateMessageAsync(zfo)}");

// 300,000 zero bytes; this reply exposes dmID and dmStatus directly.
var big = await alice.CreateBigMessageAsync(owner.dbID, "Large drawings", new[]
{
    new SimpleClient.VirtualFile("drawing.dwg", new byte[300_000]),
});
Console.WriteLine($"sent large message {big!.dmID}: status {big.dmStatus.dmStatusCode}");
var bigMessage = (await bob.BigMessageDownloadAsync(big.dmID))!;
Console.WriteLine($"large message: {bigMessage.dmDm.dmAnnotation}, {((byte[])bigMessage.dmDm.dmFiles[0].Item).Length} bytes in {bigMessage.dmDm.dmFiles[0].dmFileDescr}");
