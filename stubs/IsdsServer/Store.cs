/*
 * Stand-in for the ISDS back end: the accounts read from accounts.json and, in memory only, the
 * messages sent through the stand-in and the attachments uploaded to its large-volume service.
 */
using System.Collections.Concurrent;
using System.Text.Json;
using Mirinex.ISDS.Operations;

namespace IsdsServer;

public sealed record Account(string User, string Password, string DbID, string DbType, string FirmName);

/// <summary>One message as the stand-in keeps it; Status follows the ISDS codes (4 delivered, 6 accepted).</summary>
public sealed class StoredMessage
{
    public required tReturnedMessageDmDm Envelope { get; init; }
    public required string SenderBox { get; init; }
    public required string RecipientBox { get; init; }
    public required DateTime DeliveryTime { get; init; }
    public DateTime? AcceptanceTime { get; set; }
    public int Status { get; set; } = 4;
    /// <summary>Sent through the large-volume service, so the standard downloads refuse it.</summary>
    public bool Big { get; init; }
    public string Id => Envelope.dmID;
    public int AttachmentSizeKb => ((Envelope.dmFiles?.Sum(file => (file.Item as byte[])?.Length ?? 0) ?? 0) + 1023) / 1024;
}

public sealed record StoredAttachment(byte[] Content, string MimeType, string FileDescr, string Owner);

public sealed class Store
{
    private readonly Dictionary<string, Account> accountsByUser;
    private readonly ConcurrentDictionary<string, StoredMessage> messages = new();
    private readonly ConcurrentDictionary<string, StoredAttachment> attachments = new();
    private int lastMessageId = 1000;

    public Store(string accountsFile)
    {
        var accounts = JsonSerializer.Deserialize<List<Account>>(File.ReadAllText(accountsFile),
            new JsonSerializerOptions { PropertyNameCaseInsensitive = true })!;
        accountsByUser = accounts.ToDictionary(account => account.User);
    }

    public Account? Login(string user, string password) =>
        accountsByUser.TryGetValue(user, out var account) && account.Password == password ? account : null;

    public Account? FindBox(string? dbID) => accountsByUser.Values.FirstOrDefault(account => account.DbID == dbID);

    public string NextMessageId() => Interlocked.Increment(ref lastMessageId).ToString();

    public void Add(StoredMessage message) => messages[message.Id] = message;

    public StoredMessage? Find(string? dmID) => dmID != null && messages.TryGetValue(dmID, out var m) ? m : null;

    public IEnumerable<StoredMessage> All => messages.Values.OrderBy(message => int.Parse(message.Id));

    public string AddAttachment(StoredAttachment attachment)
    {
        var id = Guid.NewGuid().ToString("N");
        attachments[id] = attachment;
        return id;
    }

    public StoredAttachment? FindAttachment(string? id) =>
        id != null && attachments.TryGetValue(id, out var attachment) ? attachment : null;
}
