/*
 * Stand-in for the four ISDS web services that the library calls: each class implements the
 * library's own service contract and computes its answers from the store and the logged-in box.
 */
using System.Security.Cryptography;
using System.Xml.Serialization;
using Mirinex.ISDS.Access;
using Mirinex.ISDS.Info;
using Mirinex.ISDS.Operations;
using Mirinex.ISDS.VoDZ;
using tHash = Mirinex.ISDS.Operations.tHash;
using tStatus = Mirinex.ISDS.Operations.tStatus;
using tFilesArrayDmFile = Mirinex.ISDS.Operations.tFilesArrayDmFile;
using Operations = Mirinex.ISDS.Operations;
using VoDZ = Mirinex.ISDS.VoDZ;

namespace IsdsServer;

/// <summary>The ISDS status codes that the stand-in answers with.</summary>
public static class Codes
{
    public const string Ok = "0000";
    public const string NotFound = "1219";
    public const string BadRecipient = "1214";
    public const string BadAttachment = "1222";
    public const string Big = "1281";

    public static tStatus Status(string code) => new() { dmStatusCode = code, dmStatusMessage = code == Ok ? "Provedeno úspěšně." : "Chyba " + code };
    public static VoDZ.tStatus VodzStatus(string code) => new() { dmStatusCode = code, dmStatusMessage = Status(code).dmStatusMessage };
}

/// <summary>The base of every service: the logged-in box, put on the request by the Basic auth check.</summary>
public abstract class ServiceBase(IHttpContextAccessor http, Store store)
{
    protected Store Store { get; } = store;
    protected Account Me => (Account)http.HttpContext!.Items[nameof(Account)]!;

    /// <summary>A message the logged-in box sent or received, or null.</summary>
    protected StoredMessage? Mine(string? dmID, bool asSender, bool asRecipient)
    {
        var message = Store.Find(dmID);
        return message != null && (asSender && message.SenderBox == Me.DbID || asRecipient && message.RecipientBox == Me.DbID)
            ? message
            : null;
    }

    /// <summary>Reading a message as its recipient accepts it.</summary>
    protected void Accept(StoredMessage message)
    {
        if (message.RecipientBox != Me.DbID || message.AcceptanceTime != null)
            return;
        message.AcceptanceTime = DateTime.UtcNow;
        message.Status = 6;
    }

    protected StoredMessage Create(tMessageEnvelopeSub envelope, tFilesArrayDmFile[] files, bool big)
    {
        var recipient = Store.FindBox(envelope.dbIDRecipient)!;
        var stored = new StoredMessage
        {
            Envelope = new tReturnedMessageDmDm
            {
                dmID = Store.NextMessageId(),
                dbIDSender = Me.DbID,
                dmSender = Me.FirmName,
                dmSenderType = 10,
                dbIDRecipient = recipient.DbID,
                dmRecipient = recipient.FirmName,
                dmAnnotation = envelope.dmAnnotation,
                dmSenderRefNumber = envelope.dmSenderRefNumber,
                dmSenderIdent = envelope.dmSenderIdent,
                dmRecipientRefNumber = envelope.dmRecipientRefNumber,
                dmRecipientIdent = envelope.dmRecipientIdent,
                dmToHands = envelope.dmToHands,
                dmPersonalDelivery = envelope.dmPersonalDelivery,
                dmAllowSubstDelivery = envelope.dmAllowSubstDelivery,
                dmFiles = files,
            },
            SenderBox = Me.DbID,
            RecipientBox = recipient.DbID,
            DeliveryTime = DateTime.UtcNow,
            Big = big,
        };
        Store.Add(stored);
        return stored;
    }
}

public sealed class AccessService(IHttpContextAccessor http, Store store) : ServiceBase(http, store), DataBoxAccessPortType
{
    public Task<GetOwnerInfoFromLogin2Response> GetOwnerInfoFromLogin2Async(GetOwnerInfoFromLogin2Request request) =>
        Task.FromResult(new GetOwnerInfoFromLogin2Response(new tGetOwnInfoOutput2
        {
            dbOwnerInfo = new tDbOwnerInfoExt2 { dbID = Me.DbID, dbType = Me.DbType, firmName = Me.FirmName }
        }));
}

public sealed class OperationsService(IHttpContextAccessor http, Store store, ZfoSigner signer)
    : ServiceBase(http, store), dmOperationsPortType
{
    public Task<DummyOperationResponse> DummyOperationAsync(DummyOperationRequest request) =>
        Task.FromResult(new DummyOperationResponse());

    public Task<CreateMessageResponse> CreateMessageAsync(CreateMessageRequest request)
    {
        var input = request.CreateMessage;
        var output = new tMessageCreateOutput();
        // The stub refuses a message only when the recipient box is unknown; ISDS also checks the
        // envelope and the files, for example refusing a message that carries no file at all,
        // whereas here a missing file list becomes an empty one.
        if (Store.FindBox(input?.dmEnvelope?.dbIDRecipient) == null)
            output.dmStatus = Codes.Status(Codes.BadRecipient);
        else
        {
            output.dmID = Create(input!.dmEnvelope, input.dmFiles ?? [], big: false).Id;
            output.dmStatus = Codes.Status(Codes.Ok);
        }
        return Task.FromResult(new CreateMessageResponse(output));
    }

    public Task<MessageDownloadResponse> MessageDownloadAsync(MessageDownloadRequest request)
    {
        var message = Mine(request.MessageDownload?.dmID, asSender: false, asRecipient: true);
        var output = new tMessDownOutput { dmStatus = Codes.Status(StandardCode(message)) };
        if (output.dmStatus.dmStatusCode == Codes.Ok)
        {
            Accept(message!);
            output.dmReturnedMessage = Returned(message!);
        }
        return Task.FromResult(new MessageDownloadResponse(output));
    }

    public Task<SignedMessageDownloadResponse> SignedMessageDownloadAsync(SignedMessageDownloadRequest request)
    {
        var message = Mine(request.SignedMessageDownload?.dmID, asSender: false, asRecipient: true);
        return Task.FromResult(new SignedMessageDownloadResponse(Signed(message, sent: false)));
    }

    public Task<SignedSentMessageDownloadResponse> SignedSentMessageDownloadAsync(SignedSentMessageDownloadRequest request)
    {
        var message = Mine(request.SignedSentMessageDownload?.dmID, asSender: true, asRecipient: false);
        return Task.FromResult(new SignedSentMessageDownloadResponse(Signed(message, sent: true)));
    }

    public Task<AuthenticateMessageResponse> AuthenticateMessageAsync(AuthenticateMessageRequest request) =>
        Task.FromResult(new AuthenticateMessageResponse(new tAuthenticateMessageOutput
        {
            dmAuthResult = signer.IsOwn(request.AuthenticateMessage?.dmMessage),
            dmAuthResultSpecified = true,
            dmStatus = Codes.Status(Codes.Ok),
        }));

    /// <summary>A message sent through the large-volume service is refused with 1281.</summary>
    private static string StandardCode(StoredMessage? message) =>
        message == null ? Codes.NotFound : message.Big ? Codes.Big : Codes.Ok;

    private tSignDelivMessOutput Signed(StoredMessage? message, bool sent)
    {
        var code = StandardCode(message);
        return new tSignDelivMessOutput
        {
            dmSignature = code == Codes.Ok ? signer.SignMessage(message!, sent) : null,
            dmStatus = Codes.Status(code),
        };
    }

    private static tReturnedMessage Returned(StoredMessage message) => new()
    {
        dmDm = message.Envelope,
        dmHash = new tHash { algorithm = "SHA-256", Value = ZfoSigner.Hash(message) },
        dmDeliveryTime = message.DeliveryTime,
        dmAcceptanceTime = message.AcceptanceTime,
        dmMessageStatus = message.Status.ToString(),
        dmAttachmentSize = message.AttachmentSizeKb.ToString(),
        dmType = "V",
    };
}

public sealed class InfoService(IHttpContextAccessor http, Store store, ZfoSigner signer)
    : ServiceBase(http, store), dmInfoPortType
{
    public Task<GetListOfSentMessagesResponse> GetListOfSentMessagesAsync(GetListOfSentMessagesRequest request)
    {
        var input = request.GetListOfSentMessages;
        return Task.FromResult(new GetListOfSentMessagesResponse(List(message => message.SenderBox == Me.DbID,
            input?.dmFromTime, input?.dmToTime, input?.dmStatusFilter, input?.dmOffset, input?.dmLimit)));
    }

    public Task<GetListOfReceivedMessagesResponse> GetListOfReceivedMessagesAsync(GetListOfReceivedMessagesRequest request)
    {
        var input = request.GetListOfReceivedMessages;
        return Task.FromResult(new GetListOfReceivedMessagesResponse(List(message => message.RecipientBox == Me.DbID,
            input?.dmFromTime, input?.dmToTime, input?.dmStatusFilter, input?.dmOffset, input?.dmLimit)));
    }

    public Task<GetSignedDeliveryInfoResponse> GetSignedDeliveryInfoAsync(GetSignedDeliveryInfoRequest request)
    {
        var message = Mine(request.GetSignedDeliveryInfo?.dmID, asSender: true, asRecipient: true);
        return Task.FromResult(new GetSignedDeliveryInfoResponse(new tSignDelivMessOutput
        {
            dmSignature = message == null ? null : signer.SignDeliveryInfo(message),
            dmStatus = Codes.Status(message == null ? Codes.NotFound : Codes.Ok),
        }));
    }

    /// <summary>
    /// The box's messages by delivery time, then the status mask (-1 for every status, else a bit
    /// 1 &lt;&lt; status), then the offset counted from 1 and the limit.
    /// </summary>
    private tListOfMessOutput List(Func<StoredMessage, bool> ofBox, DateTime? from, DateTime? to,
        string? statusFilter, string? offset, string? limit)
    {
        var mask = int.Parse(statusFilter ?? "-1");
        var records = Store.All.Where(ofBox)
            .Where(message => (from == null || message.DeliveryTime >= from.Value.ToUniversalTime())
                && (to == null || message.DeliveryTime <= to.Value.ToUniversalTime())
                && (mask == -1 || (mask & (1 << message.Status)) != 0))
            .Skip(Math.Max(int.Parse(offset ?? "1") - 1, 0))
            .Take(int.Parse(limit ?? "1000"))
            .Select(message => new tRecord
            {
                dmID = message.Id,
                dbIDSender = message.SenderBox,
                dmSender = message.Envelope.dmSender,
                dbIDRecipient = message.RecipientBox,
                dmRecipient = message.Envelope.dmRecipient,
                dmAnnotation = message.Envelope.dmAnnotation,
                dmMessageStatus = message.Status.ToString(),
                dmDeliveryTime = message.DeliveryTime,
                dmAcceptanceTime = message.AcceptanceTime,
            });
        return new tListOfMessOutput { dmRecords = new tRecords { dmRecord = records.ToArray() }, dmStatus = Codes.Status(Codes.Ok) };
    }
}

public sealed class VodzService(IHttpContextAccessor http, Store store, ZfoSigner signer)
    : ServiceBase(http, store), dmVoDZPortType
{
    private static readonly XmlSerializer EnvelopeReader = new(typeof(BigMessageDownloadResponseDmReturnedMessageDmDm), new XmlRootAttribute("dmDm") { Namespace = ZfoSigner.IsdsNamespace });

    public Task<UploadAttachmentResponse1> UploadAttachmentAsync(UploadAttachmentRequest request)
    {
        var file = request.UploadAttachment?.dmFile;
        var content = file?.dmEncodedContent ?? [];
        var id = Store.AddAttachment(new StoredAttachment(content, file?.dmMimeType ?? "application/octet-stream", file?.dmFileDescr ?? "", Me.DbID));
        return Task.FromResult(new UploadAttachmentResponse1(new UploadAttachmentResponse
        {
            dmAttID = id,
            dmAttHash1 = new UploadAttachmentResponseDmAttHash1 { AttHashAlg = "SHA-256", Value = HashOf("SHA-256", content) },
            dmAttHash2 = new UploadAttachmentResponseDmAttHash2 { AttHashAlg = "SHA-512", Value = HashOf("SHA-512", content) },
            dmStatus = Codes.VodzStatus(Codes.Ok),
        }));
    }

    /// <summary>Every referenced attachment must be the sender's own upload and match both its hashes.</summary>
    public Task<CreateBigMessageResponse> CreateBigMessageAsync(CreateBigMessageRequest request)
    {
        var input = request.CreateBigMessage;
        var output = new tBigMessageOutput();
        var files = new List<tFilesArrayDmFile>();
        var code = Store.FindBox(input?.dmEnvelope?.dbIDRecipient) == null ? Codes.BadRecipient : Codes.Ok;
        foreach (var reference in input?.dmFiles?.dmExtFile ?? [])
        {
            var attachment = Store.FindAttachment(reference.dmAttID);
            if (attachment == null || attachment.Owner != Me.DbID
                || HashOf(reference.dmAttHash1Alg, attachment.Content) != reference.dmAttHash1
                || HashOf(reference.dmAttHash2Alg, attachment.Content) != reference.dmAttHash2
                || !Enum.TryParse<Operations.tFilesArrayDmFileDmFileMetaType>(reference.dmFileMetaType, out var metaType))
            {
                code = code == Codes.Ok ? Codes.BadAttachment : code;
                continue;
            }
            files.Add(new tFilesArrayDmFile { Item = attachment.Content, dmMimeType = attachment.MimeType, dmFileDescr = attachment.FileDescr, dmFileMetaType = metaType });
        }
        if (code == Codes.Ok)
        {
            var envelope = input!.dmEnvelope;
            output.dmID = Create(new tMessageEnvelopeSub
            {
                dbIDRecipient = envelope.dbIDRecipient,
                dmAnnotation = envelope.dmAnnotation,
                dmSenderRefNumber = envelope.dmSenderRefNumber,
                dmSenderIdent = envelope.dmSenderIdent,
                dmRecipientRefNumber = envelope.dmRecipientRefNumber,
                dmRecipientIdent = envelope.dmRecipientIdent,
                dmToHands = envelope.dmToHands,
                dmPersonalDelivery = envelope.dmPersonalDeliverySpecified ? envelope.dmPersonalDelivery : null,
                dmAllowSubstDelivery = envelope.dmAllowSubstDeliverySpecified ? envelope.dmAllowSubstDelivery : null,
            }, files.ToArray(), big: true).Id;
        }
        output.dmStatus = Codes.VodzStatus(code);
        return Task.FromResult(new CreateBigMessageResponse(output));
    }

    public Task<BigMessageDownloadResponse1> BigMessageDownloadAsync(BigMessageDownloadRequest request)
    {
        var message = Mine(request.BigMessageDownload?.dmID, asSender: true, asRecipient: true);
        var output = new BigMessageDownloadResponse { dmStatus = Codes.VodzStatus(message == null ? Codes.NotFound : Codes.Ok) };
        if (message != null)
        {
            Accept(message);
            output.dmReturnedMessage = new BigMessageDownloadResponseDmReturnedMessage
            {
                dmDm = ToVodz(message.Envelope),
                dmHash = new VoDZ.tHash { algorithm = "SHA-256", Value = ZfoSigner.Hash(message) },
                dmDeliveryTime = message.DeliveryTime,
                dmAcceptanceTime = message.AcceptanceTime,
                dmMessageStatus = message.Status.ToString(),
                dmAttachmentSize = message.AttachmentSizeKb.ToString(),
                dmType = "V",
                dmVODZ = message.Big,
                dmVODZSpecified = true,
                attsNum = (message.Envelope.dmFiles?.Length ?? 0).ToString(),
            };
        }
        return Task.FromResult(new BigMessageDownloadResponse1(output));
    }

    /// <summary>attNum counts the message's files from 1.</summary>
    public Task<DownloadAttachmentResponse1> DownloadAttachmentAsync(DownloadAttachmentRequest request)
    {
        var message = Mine(request.DownloadAttachment?.dmID, asSender: true, asRecipient: true);
        var files = message?.Envelope.dmFiles ?? [];
        var index = int.TryParse(request.DownloadAttachment?.attNum, out var number) ? number - 1 : -1;
        var output = new DownloadAttachmentResponse { dmStatus = Codes.VodzStatus(index >= 0 && index < files.Length ? Codes.Ok : Codes.NotFound) };
        if (index >= 0 && index < files.Length)
        {
            var file = files[index];
            output.dmFile = new DownloadAttachmentResponseDmFile
            {
                dmEncodedContent = file.Item as byte[],
                dmFileMetaType = file.dmFileMetaType.ToString(),
                dmMimeType = file.dmMimeType,
                dmFileDescr = file.dmFileDescr,
            };
        }
        return Task.FromResult(new DownloadAttachmentResponse1(output));
    }

    public Task<SignedBigMessageDownloadResponse1> SignedBigMessageDownloadAsync(SignedBigMessageDownloadRequest request)
    {
        var message = Mine(request.SignedBigMessageDownload?.dmID, asSender: false, asRecipient: true);
        return Task.FromResult(new SignedBigMessageDownloadResponse1(new SignedBigMessageDownloadResponse
        {
            dmSignature = message == null ? null : signer.SignMessage(message, sent: false),
            dmStatus = Codes.VodzStatus(message == null ? Codes.NotFound : Codes.Ok),
        }));
    }

    public Task<SignedSentBigMessageDownloadResponse1> SignedSentBigMessageDownloadAsync(SignedSentBigMessageDownloadRequest request)
    {
        var message = Mine(request.SignedSentBigMessageDownload?.dmID, asSender: true, asRecipient: false);
        return Task.FromResult(new SignedSentBigMessageDownloadResponse1(new SignedSentBigMessageDownloadResponse
        {
            dmSignature = message == null ? null : signer.SignMessage(message, sent: true),
            dmStatus = Codes.VodzStatus(message == null ? Codes.NotFound : Codes.Ok),
        }));
    }

    public Task<AuthenticateBigMessageResponse1> AuthenticateBigMessageAsync(AuthenticateBigMessageRequest request) =>
        Task.FromResult(new AuthenticateBigMessageResponse1(new AuthenticateBigMessageResponse
        {
            dmAuthResult = signer.IsOwn(request.AuthenticateBigMessage?.dmMessage),
            dmAuthResultSpecified = true,
            dmStatus = Codes.VodzStatus(Codes.Ok),
        }));

    private static string? HashOf(string? algorithm, byte[] content) => algorithm switch
    {
        "SHA-256" => Convert.ToBase64String(SHA256.HashData(content)),
        "SHA-512" => Convert.ToBase64String(SHA512.HashData(content)),
        _ => null,
    };

    /// <summary>Both envelope types describe the same dmDm element, so one is read from the other's XML.</summary>
    private static BigMessageDownloadResponseDmReturnedMessageDmDm ToVodz(tReturnedMessageDmDm envelope)
    {
        using var buffer = new MemoryStream();
        ZfoSigner.EnvelopeSerializer.Serialize(buffer, envelope);
        buffer.Position = 0;
        return (BigMessageDownloadResponseDmReturnedMessageDmDm)EnvelopeReader.Deserialize(buffer)!;
    }
}
