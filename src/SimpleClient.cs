/*
 * Wraps four generated WCF SOAP clients in one class that calls the data-box web services with a
 * username and password. The constructor checks the credentials and calls InitClients. InitClients
 * builds three clients over one shared HTTPS BasicHttpBinding and a fourth, for large-volume
 * operations, over its own SOAP 1.2 binding; all four carry the same basic-auth behavior and, in
 * debug mode, a logging behavior. Most operations come in pairs: a Raw method makes the SOAP call,
 * logs any exception and rethrows it, and a convenience method unwraps the useful part of the
 * reply. Downloads switch to the large-volume download when the standard call returns status 1281,
 * and big-message sends upload each file first and then reference those uploads.
 */
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Mirinex.Log;
using Mirinex.ISDS.Access;
using Mirinex.ISDS.Info;
using Mirinex.ISDS.Operations;
using Mirinex.ISDS.VoDZ;
using static Mirinex.ISDS.WSDL_Logging;
using tHash = Mirinex.ISDS.Operations.tHash;
using tFilesArrayDmFile = Mirinex.ISDS.Operations.tFilesArrayDmFile;
using tFilesArrayDmFileDmFileMetaType = Mirinex.ISDS.Operations.tFilesArrayDmFileDmFileMetaType;

namespace Mirinex.ISDS
{
    /// <summary>
    /// Holds one set of credentials, one environment and an optional proxy for its whole lifetime;
    /// they are readonly and are built into the clients when the object is created, so a different
    /// account or environment needs a new instance.
    /// </summary>
    public class SimpleClient
    {
        /// <summary>
        /// Shared by every instance: each Raw method logs its failure here under a fixed operation
        /// label before rethrowing, and CheckConnectionAsync logs the failure and swallows it.
        /// </summary>
        internal static Logger logger = Logger.CreateLogger("Mirinex.ISDS");

        /// <summary>
        /// Keyed by environment and indexed directly in InitClients, so an environment value with
        /// no entry here throws KeyNotFoundException from the constructor. The access, info and
        /// operations endpoints are built by appending paths to this host.
        /// </summary>
        private static readonly Dictionary<IsdsEnvironment, string> BaseUrls = new()
        {
            { IsdsEnvironment.Production, "https://ws1.mojedatovaschranka.cz" },
            { IsdsEnvironment.Test, "https://ws1.czebox.cz" },
        };

        /// <summary>
        /// Hosts for the large-volume client only; they are looked up with the same environment as
        /// BaseUrls, so both tables must hold the same keys.
        /// </summary>
        private static readonly Dictionary<IsdsEnvironment, string> VodzBaseUrls = new()
        {
            { IsdsEnvironment.Production, "https://ws2.mojedatovaschranka.cz" },
            { IsdsEnvironment.Test, "https://ws2.czebox.cz" },
        };


        /// <summary>
        /// Used only to build the basic-auth behavior in InitClients; the constructor rejects null
        /// or empty values.
        /// </summary>
        private readonly string username;
        private readonly string password;
        /// <summary>
        /// Null means no explicit proxy, and the bindings then keep their default proxy settings.
        /// </summary>
        private readonly IWebProxy proxy;
        private readonly IsdsEnvironment environment;
        /// <summary>
        /// Assigned in InitClients and replaced wholesale if it runs again. databoxClient serves
        /// owner info, infoClient serves listings and delivery info, operationsClient serves
        /// downloads, sending and authentication, and vodzClient serves every large-volume
        /// operation.
        /// </summary>
        private DataBoxAccessPortTypeClient databoxClient;
        private dmInfoPortTypeClient infoClient;
        private dmOperationsPortTypeClient operationsClient;
        private dmVoDZPortTypeClient vodzClient;
        public IsdsEnvironment Environment => environment;
        /// <summary>
        /// When true, InitClients adds a LoggingBehavior to every endpoint; the value is read only
        /// at construction.
        /// </summary>
        public bool debug { get; }

        /// <summary>
        /// Targets Production with no proxy and debug off, through the three-argument constructor.
        /// </summary>
        public SimpleClient(string username, string password) : this(username, password, IsdsEnvironment.Production)
        {
        }

        public SimpleClient(string username, string password, IsdsEnvironment environment)
            : this(username, password, environment, null, false)
        {
        }

        /// <summary>
        /// Checks the credentials before storing anything, then builds all clients at once, so a
        /// constructed instance is ready to call; proxy may be null.
        /// </summary>
        public SimpleClient(string username, string password, IsdsEnvironment environment, IWebProxy? proxy,
            bool debug)
        {
            // Null and empty strings both fail here, and both raise ArgumentOutOfRangeException
            // rather than ArgumentNullException.
            if (string.IsNullOrEmpty(username))
                throw new ArgumentOutOfRangeException("username", "Username is empty");

            if (string.IsNullOrEmpty(password))
                throw new ArgumentOutOfRangeException("password", "Password is empty");

            this.username = username;
            this.password = password;
            this.environment = environment;
            this.proxy = proxy;
            this.debug = debug;
            // Must run after the assignments above, because InitClients reads username, password,
            // environment, proxy and debug.
            InitClients();
        }


        /// <summary>
        /// The access, info and operations clients share one BasicHttpBinding instance and one auth
        /// behavior instance, so a setting changed on either affects all three; the VoDZ client
        /// shares only the behavior.
        /// </summary>
        protected void InitClients()
        {
            var baseUrl = BaseUrls[environment];
            var endpointAccess = new EndpointAddress(baseUrl + "/DS/DsManage");
            var endpointOperations = new EndpointAddress(baseUrl + "/DS/dz");
            var endpointInfo = new EndpointAddress(baseUrl + "/DS/dx");
            // Transport mode means HTTPS with no message-level security; credentials are not set
            // on the binding but are attached by the behavior built below.
            var binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            // 134217728 bytes is 128 MiB; WCF rejects replies above this size on these three
            // clients, whereas the VoDZ binding allows up to int.MaxValue bytes.
            binding.MaxReceivedMessageSize = 134217728;
            if (proxy != null)
            {
                // The proxy is resolved once, against the DsManage endpoint's URI, and that one
                // address serves all three clients on this binding; the info and operations
                // endpoints get whatever GetProxy chose for DsManage.
                binding.ProxyAddress = proxy.GetProxy(endpointAccess.Uri);
                // The default proxy must be off for ProxyAddress to take effect, since WCF refuses
                // both together; BypassProxyOnLocal false sends even local addresses through the
                // proxy.
                binding.UseDefaultWebProxy = false;
                binding.BypassProxyOnLocal = false;
            }

            // Built once from the stored credentials and attached to all four clients below.
            var behavior = new HttpBasicAuthEndpointBehavior(username, password, "");
            databoxClient = new DataBoxAccessPortTypeClient(binding, endpointAccess);
            if (debug)
            {
                databoxClient.Endpoint.EndpointBehaviors.Add(new LoggingBehavior());
            }

            databoxClient.Endpoint.EndpointBehaviors.Add(behavior);

            infoClient = new dmInfoPortTypeClient(binding, endpointInfo);
            if (debug)
            {
                infoClient.Endpoint.EndpointBehaviors.Add(new LoggingBehavior());
            }

            infoClient.Endpoint.EndpointBehaviors.Add(behavior);


            operationsClient = new dmOperationsPortTypeClient(binding, endpointOperations);
            if (debug)
            {
                operationsClient.Endpoint.EndpointBehaviors.Add(new LoggingBehavior());
            }

            operationsClient.Endpoint.EndpointBehaviors.Add(behavior);

            // VoDZ (Velké Objemy DZ) uses SOAP 1.2 without WS-Addressing, so it gets
            // its own CustomBinding instead of the BasicHttpBinding above.
            var vodzEndpoint = new EndpointAddress(VodzBaseUrls[environment] + "/DS/vodz");
            // Unlike the shared binding above, this binding resolves the proxy against the VoDZ
            // endpoint itself.
            var vodzBinding = CreateVodzBinding(vodzEndpoint.Uri);
            vodzClient = new dmVoDZPortTypeClient(vodzBinding, vodzEndpoint);
            if (debug)
            {
                vodzClient.Endpoint.EndpointBehaviors.Add(new LoggingBehavior());
            }

            vodzClient.Endpoint.EndpointBehaviors.Add(behavior);
        }

        /// <summary>
        /// Builds a CustomBinding for the VoDZ client:
        /// SOAP 1.2 envelope, HTTPS transport, without WS-Addressing.
        /// </summary>
        private System.ServiceModel.Channels.Binding CreateVodzBinding(Uri endpointUri)
        {
            // AddressingVersion.None keeps WS-Addressing headers out of the SOAP 1.2 envelope.
            var textEncoding = new TextMessageEncodingBindingElement
            {
                MessageVersion = MessageVersion.CreateVersion(EnvelopeVersion.Soap12, AddressingVersion.None),
            };

            // MaxBufferSize matches MaxReceivedMessageSize because WCF requires the two to be
            // equal in the default buffered transfer mode; both are int.MaxValue, about 2 GiB.
            // AllowCookies makes the transport keep cookies the server sets and send them back on
            // later calls from this client.
            var httpTransport = new HttpsTransportBindingElement
            {
                AllowCookies = true,
                MaxBufferSize = int.MaxValue,
                MaxReceivedMessageSize = int.MaxValue,
            };
            // Same proxy rules as the shared binding: the default proxy is turned off so that
            // ProxyAddress can apply.
            if (proxy != null)
            {
                httpTransport.UseDefaultWebProxy = false;
                httpTransport.BypassProxyOnLocal = false;
                httpTransport.ProxyAddress = proxy.GetProxy(endpointUri);
            }

            // CustomBinding expects the transport element last, after the encoder, so this
            // argument order must stay.
            return new CustomBinding(textEncoding, httpTransport);
        }

        /// <summary>
        /// Calls the operations endpoint's dummy operation, so true means only that this one call
        /// completed; the other three endpoints are not probed. Any exception, such as an auth
        /// failure or a timeout, is logged and becomes false.
        /// </summary>
        public async Task<bool> CheckConnectionAsync()
        {
            try
            {
                await operationsClient.DummyOperationAsync("dummy");
                return true;
            }
            catch (Exception e)
            {
                logger.Error("CheckConnectionAsync", e);
                return false;
            }
        }

        /// <summary>
        /// Returns user info without roles.
        /// </summary>
        public async Task<tDbOwnerInfoExt2?> GetUserInfoAsync()
        {
            // Null-propagates through the wrapper, so a null reply or a missing inner part gives
            // null instead of throwing.
            return (await GetUserInfoAsyncRaw())?.GetOwnerInfoFromLogin2Response1?.dbOwnerInfo;
        }

        /// <summary>
        /// Returns user info WITH roles.
        /// </summary>
        public async Task<GetOwnerInfoFromLogin2Response?> GetUserInfoAsyncRaw()
        {
            // This is the pattern of every Raw method below: the failure is logged under a fixed
            // label and rethrown with a bare throw, so the original stack trace survives and
            // callers still see the exception.
            try
            {
                return await databoxClient.GetOwnerInfoFromLogin2Async(new tDummyInput());
            }
            catch (Exception e)
            {
                logger.Error("GetUserInfoAsync", e);
                throw;
            }
        }

        public async Task<tRecord[]?> ListSentMessagesAsync(ListingFilter? filter = null)
        {
            // Gives null when the reply, its inner response or dmRecords is null, so callers must
            // handle both null and an empty array.
            return (await ListSentMessagesRawAsync(filter))?.GetListOfSentMessagesResponse1?.dmRecords?.dmRecord;
        }

        public async Task<GetListOfSentMessagesResponse?> ListSentMessagesRawAsync(ListingFilter? filter = null)
        {
            // Listing fields are strings in the generated input type, so the numeric defaults are
            // converted with ToString.
            var input = new tListOfSentInput();

            // With a null filter the request asks for up to 1000 records starting at offset 1,
            // with the Vse status filter. For example, a filter with Count 50 and Offset 101 sends
            // dmLimit "50" and dmOffset "101".
            input.dmLimit = (filter?.Count ?? 1000).ToString();
            input.dmOffset = (filter?.Offset ?? 1).ToString();
            // Null dates leave the time bounds unset in the request.
            input.dmToTime = filter?.ToDate;
            input.dmFromTime = filter?.FromDate;
            // The status enum is sent as its integer value in text, so the enum's numeric values
            // must match the codes the service expects.
            input.dmStatusFilter = ((int)(filter?.Status ?? ListingFilter.StatusFilter.Vse)).ToString();

            try
            {
                return await infoClient.GetListOfSentMessagesAsync(input);
            }
            catch (Exception e)
            {
                logger.Error("ListSentMessages", e);
                throw;
            }
        }

        public async Task<tRecord[]?> ListReceivedMessagesAsync(ListingFilter? filter = null)
        {
            return (await ListReceivedMessagesRawAsync(filter))?.GetListOfReceivedMessagesResponse1?.dmRecords?.dmRecord;
        }

        public async Task<GetListOfReceivedMessagesResponse?> ListReceivedMessagesRawAsync(
            ListingFilter? filter = null)
        {
            // Builds the same fields with the same defaults as ListSentMessagesRawAsync; the two
            // must be changed together to keep sent and received listings consistent.
            var input = new tListOfFReceivedInput();
            input.dmLimit = (filter?.Count ?? 1000).ToString();
            input.dmOffset = (filter?.Offset ?? 1).ToString();
            input.dmToTime = filter?.ToDate;
            input.dmFromTime = filter?.FromDate;
            input.dmStatusFilter = ((int)(filter?.Status ?? ListingFilter.StatusFilter.Vse)).ToString();

            try
            {
                return await infoClient.GetListOfReceivedMessagesAsync(input);
            }
            catch (Exception e)
            {
                logger.Error("ListReceivedMessages", e);
                throw;
            }
        }

        /// <summary>
        /// Tries the standard download first. When its status code is 1281, the message is fetched
        /// again through BigMessageDownloadAsync and copied field by field into a tReturnedMessage,
        /// so callers get one result type from either path.
        /// </summary>
        public async Task<tReturnedMessage?> DownloadReceivedMessageAsync(string messageId)
        {
            MessageDownloadResponse? res = await DownloadReceivedMessageRawAsync(messageId);

            // Only the exact status string 1281 switches to the large-volume path; any other code,
            // or a missing status, goes to the standard return below.
            if (res.MessageDownloadResponse1?.dmStatus?.dmStatusCode == "1281")
            {
                BigMessageDownloadResponseDmReturnedMessage? bigMsgDownload = await BigMessageDownloadAsync(messageId);
                // A null large-volume result gives null here rather than an empty message.
                if (bigMsgDownload == null) return null;
                // Envelope fields are copied across by name. dmFiles is rebuilt per file because
                // the VoDZ and standard file types differ, and the meta-type enum cast converts by
                // underlying number, so it keeps its meaning only while both generated enums list
                // their members in the same order.
                return new tReturnedMessage
                {
                    dmDm = new tReturnedMessageDmDm()
                    {
                        dmID = bigMsgDownload?.dmDm?.dmID,
                        dmSender = bigMsgDownload?.dmDm?.dmSender,
                        dmRecipient = bigMsgDownload?.dmDm?.dmRecipient,
                        dmAnnotation = bigMsgDownload?.dmDm?.dmAnnotation,
                        dmSenderRefNumber = bigMsgDownload?.dmDm?.dmSenderRefNumber,
                        dmSenderIdent = bigMsgDownload?.dmDm?.dmSenderIdent,
                        dmRecipientRefNumber = bigMsgDownload?.dmDm?.dmRecipientRefNumber,
                        dmRecipientIdent = bigMsgDownload?.dmDm?.dmRecipientIdent,
                        dmFiles = bigMsgDownload?.dmDm?.dmFiles?.Select(f =>
                            new tFilesArrayDmFile()
                            {
                                dmFileMetaType = (tFilesArrayDmFileDmFileMetaType)f.dmFileMetaType,
                                dmMimeType = f.dmMimeType,
                                dmFileDescr = f.dmFileDescr,
                                Item = f.Item
                            }).ToArray(),
                        dbIDRecipient = bigMsgDownload?.dmDm?.dbIDRecipient,
                        dbIDSender = bigMsgDownload?.dmDm?.dbIDSender,
                        dmAllowSubstDelivery = bigMsgDownload?.dmDm?.dmAllowSubstDelivery,
                        dmAmbiguousRecipient = bigMsgDownload?.dmDm?.dmAmbiguousRecipient,
                        dmAmbiguousRecipientSpecified = bigMsgDownload.dmDm.dmAmbiguousRecipientSpecified,
                        dmLegalTitleLaw = bigMsgDownload?.dmDm?.dmLegalTitleLaw,
                        dmLegalTitlePoint = bigMsgDownload?.dmDm?.dmLegalTitlePoint,
                        dmLegalTitlePar = bigMsgDownload?.dmDm?.dmLegalTitlePar,
                        dmLegalTitleSect = bigMsgDownload?.dmDm?.dmLegalTitleSect,
                        dmLegalTitleYear = bigMsgDownload?.dmDm?.dmLegalTitleYear,
                        dmPersonalDelivery = bigMsgDownload?.dmDm?.dmPersonalDelivery,
                        dmRecipientAddress = bigMsgDownload?.dmDm?.dmRecipientAddress,
                        dmRecipientOrgUnit = bigMsgDownload?.dmDm?.dmRecipientOrgUnit,
                        dmRecipientOrgUnitNum = bigMsgDownload?.dmDm?.dmRecipientOrgUnitNum,
                        dmSenderAddress = bigMsgDownload?.dmDm?.dmSenderAddress,
                        dmSenderOrgUnit = bigMsgDownload?.dmDm?.dmSenderOrgUnit,
                        dmSenderOrgUnitNum = bigMsgDownload?.dmDm?.dmSenderOrgUnitNum,
                        dmSenderType = bigMsgDownload.dmDm.dmSenderType,
                        dmToHands = bigMsgDownload?.dmDm?.dmToHands,
                    },
                    dmDeliveryTime = bigMsgDownload?.dmDeliveryTime,
                    dmAcceptanceTime = bigMsgDownload?.dmAcceptanceTime,
                    dmAttachmentSize = bigMsgDownload?.dmAttachmentSize,
                    dmHash = bigMsgDownload?.dmHash == null
                        ? null
                        : new tHash
                        {
                            Value = bigMsgDownload.dmHash.Value,
                            algorithm = bigMsgDownload.dmHash.algorithm
                        },
                    dmMessageStatus = bigMsgDownload?.dmMessageStatus,
                    dmType = bigMsgDownload?.dmType,
                    dmQTimestamp = bigMsgDownload?.dmQTimestamp,
                };
            }

            // Reached for every status other than 1281; returns the message part of the standard
            // reply, or null if any level of it is missing.
            return res?.MessageDownloadResponse1?.dmReturnedMessage;
        }

        /// <summary>
        /// Sends only the message ID; the status in the reply is not checked here, so callers of
        /// this raw method must handle status 1281 themselves.
        /// </summary>
        public async Task<MessageDownloadResponse?> DownloadReceivedMessageRawAsync(string messageId)
        {
            try
            {
                return await operationsClient.MessageDownloadAsync(new tIDMessInput
                {
                    dmID = messageId
                });
            }
            catch (Exception e)
            {
                logger.Error("DownloadReceivedMessage", e);
                throw;
            }
        }


        /// <summary>
        /// Works like DownloadReceivedMessageAsync but starts from the signed sent download. On
        /// status 1281 it copies the identity, annotation, personal-delivery and reference fields
        /// plus the delivery metadata, but no files. If the large-volume download returns null, it
        /// still returns a tReturnedMessage whose fields are all null.
        /// </summary>
        public async Task<tReturnedMessage?> DownloadSentMessageAsync(string messageId)
        {
            var res = await DownloadSentMessageRawAsync(messageId);

            if (res.SignedSentMessageDownloadResponse1?.dmStatus?.dmStatusCode == "1281")
            {
                BigMessageDownloadResponseDmReturnedMessage? bigMsgDownload = await BigMessageDownloadAsync(messageId);
                return new tReturnedMessage
                {
                    dmDm = new tReturnedMessageDmDm()
                    {
                        dmID = bigMsgDownload?.dmDm?.dmID,
                        dmSender = bigMsgDownload?.dmDm?.dmSender,
                        dmRecipient = bigMsgDownload?.dmDm?.dmRecipient,
                        dmAnnotation = bigMsgDownload?.dmDm?.dmAnnotation,
                        dmPersonalDelivery = bigMsgDownload?.dmDm?.dmPersonalDelivery,
                        dmSenderRefNumber = bigMsgDownload?.dmDm?.dmSenderRefNumber,
                        dmSenderIdent = bigMsgDownload?.dmDm?.dmSenderIdent,
                        dmRecipientRefNumber = bigMsgDownload?.dmDm?.dmRecipientRefNumber,
                        dmRecipientIdent = bigMsgDownload?.dmDm?.dmRecipientIdent,
                    },
                    dmDeliveryTime = bigMsgDownload?.dmDeliveryTime,
                    dmAcceptanceTime = bigMsgDownload?.dmAcceptanceTime,
                    dmAttachmentSize = bigMsgDownload?.dmAttachmentSize,
                    dmHash = bigMsgDownload?.dmHash == null
                        ? null
                        : new tHash
                        {
                            Value = bigMsgDownload.dmHash.Value,
                            algorithm = bigMsgDownload.dmHash.algorithm
                        },
                    dmMessageStatus = bigMsgDownload?.dmMessageStatus,
                    dmType = bigMsgDownload?.dmType,
                    dmQTimestamp = bigMsgDownload?.dmQTimestamp,
                };
            }

            // For every other status the message comes from GetSignedContent on the signed reply;
            // a null reply gives null through the null-conditional call.
            return res?.GetSignedContent();
        }

        public async Task<SignedSentMessageDownloadResponse?> DownloadSentMessageRawAsync(string messageId)
        {
            try
            {
                return await operationsClient.SignedSentMessageDownloadAsync(new tIDMessInput { dmID = messageId });
            }
            catch (Exception e)
            {
                logger.Error("DownloadSentMessage", e);
                throw;
            }
        }

        /// <summary>
        /// Downloads the signed received message, which includes delivery info.
        /// </summary>
        /// <param name="messageId"></param>
        /// <returns></returns>
        public async Task<byte[]?> DownloadSignedReceivedMessageAsync(string messageId)
        {
            var res = await DownloadSignedReceivedMessageRawAsync(messageId);
            return res.GetZfo();
        }

        /// <summary>
        /// Uses the operations endpoint, whereas the signed delivery info below goes through the
        /// info endpoint.
        /// </summary>
        public async Task<SignedMessageDownloadResponse?> DownloadSignedReceivedMessageRawAsync(string messageId)
        {
            try
            {
                return await operationsClient.SignedMessageDownloadAsync(new tIDMessInput { dmID = messageId });
            }
            catch (Exception e)
            {
                logger.Error("DownloadSignedReceivedMessage", e);
                throw;
            }
        }

        /// <summary>
        /// Reuses DownloadSentMessageRawAsync, the same signed sent call that
        /// DownloadSentMessageAsync makes, but returns the bytes from GetZfo instead of a parsed
        /// message. It has no status 1281 fallback; the large-volume signed sent download is the
        /// separate SignedSentBigMessageDownloadAsync.
        /// </summary>
        public async Task<byte[]?> DownloadSignedSentMessageAsync(string messageId)
        {
            var res = await DownloadSentMessageRawAsync(messageId);
            return res.GetZfo();
        }

        /// <summary>
        /// Delivery info comes from the info endpoint, not from the operations endpoint that the
        /// message downloads use.
        /// </summary>
        public async Task<byte[]?> DownloadSignedDeliveryInfoAsync(string messageId)
        {
            var res = await DownloadSignedDeliveryInfoRawAsync(messageId);
            return res.GetZfo();
        }

        public async Task<GetSignedDeliveryInfoResponse?> DownloadSignedDeliveryInfoRawAsync(string messageId)
        {
            try
            {
                return await infoClient.GetSignedDeliveryInfoAsync(new tIDMessInput { dmID = messageId });
            }
            catch (Exception e)
            {
                logger.Error("DownloadSignedDeliveryInfo", e);
                throw;
            }
        }

        /// <summary>
        /// zfo is sent unchanged as dmMessage, and the nullable result of IsAuthentic is passed
        /// straight through.
        /// </summary>
        public async Task<bool?> AuthenticateMessageAsync(byte[] zfo)
        {
            var res = await AuthenticateMessageRawAsync(zfo);
            return res.IsAuthentic();
        }

        public async Task<AuthenticateMessageResponse?> AuthenticateMessageRawAsync(byte[] zfo)
        {
            try
            {
                return await operationsClient.AuthenticateMessageAsync(new tAuthenticateMessageInput
                {
                    dmMessage = zfo
                });
            }
            catch (Exception e)
            {
                logger.Error("AuthenticateMessage", e);
                throw;
            }
        }

        /// <summary>
        /// Turns VirtualFiles into standard file entries: the first file in enumeration order
        /// becomes the main document and every later one an enclosure, so callers choose the main
        /// file by ordering. Content() is called once per file here, which reads a stream-backed
        /// file fully into memory.
        /// </summary>
        public async Task<CreateMessageResponse?> CreateMessageAsync(string dsPrijemce, string predmet,
            IEnumerable<VirtualFile> files, string? cisloJednaciPrijemce = null, string? spisovaZnackaPrijemce = null,
            string? cisloJednaciOdesilatele = null, string? spisovaZnackaOdesilatele = null,
            bool? doVlastnichRukou = default(bool?))
        {
            List<tFilesArrayDmFile> dmFiles = new List<tFilesArrayDmFile>();
            // Cleared after the first iteration, so only one entry ever gets main; with no files
            // the message goes out with an empty file array.
            bool first = true;
            foreach (var file in files)
            {
                dmFiles.Add(new tFilesArrayDmFile
                {
                    dmMimeType = file.MimeType,
                    dmFileMetaType = first
                        ? tFilesArrayDmFileDmFileMetaType.main
                        : tFilesArrayDmFileDmFileMetaType.enclosure,
                    dmFileDescr = file.Filename,
                    Item = file.Content()
                });
                first = false;
            }

            return await CreateMessageAsync(dsPrijemce, predmet, dmFiles, cisloJednaciPrijemce,
                spisovaZnackaPrijemce,
                cisloJednaciOdesilatele, spisovaZnackaOdesilatele, doVlastnichRukou);
        }


        /// <summary>
        /// Reads every file into memory before anything is sent. MimeMapping picks the MIME type
        /// from the file name's extension, and dmFileDescr gets the bare file name without its
        /// directory.
        /// </summary>
        public async Task<CreateMessageResponse?> CreateMessageAsync(string dsPrijemce, string predmet,
            string[] fullFileNames, string? cisloJednaciPrijemce = null, string? spisovaZnackaPrijemce = null,
            string? cisloJednaciOdesilatele = null, string? spisovaZnackaOdesilatele = null,
            bool? doVlastnichRukou = default(bool?))
        {
            List<tFilesArrayDmFile> dmFiles = new List<tFilesArrayDmFile>();
            bool first = true;
            foreach (var fullFileName in fullFileNames)
            {
                FileInfo fi = new FileInfo(fullFileName);
                // A missing file aborts the whole call with FileNotFoundException before the
                // service is contacted, even if earlier files were already read.
                if (!File.Exists(fullFileName))
                {
                    throw new FileNotFoundException("File not found", fullFileName);
                }

                dmFiles.Add(new tFilesArrayDmFile
                {
                    dmMimeType = MimeMapping.MimeUtility.GetMimeMapping(fullFileName),
                    dmFileMetaType = first
                        ? tFilesArrayDmFileDmFileMetaType.main
                        : tFilesArrayDmFileDmFileMetaType.enclosure,
                    dmFileDescr = fi.Name,
                    Item = File.ReadAllBytes(fullFileName)
                });
                first = false;
            }

            return await CreateMessageAsync(dsPrijemce, predmet, dmFiles, cisloJednaciPrijemce,
                spisovaZnackaPrijemce,
                cisloJednaciOdesilatele, spisovaZnackaOdesilatele, doVlastnichRukou);
        }

        /// <summary>
        /// Maps the parameters onto the envelope: dsPrijemce goes to dbIDRecipient, predmet to
        /// dmAnnotation and doVlastnichRukou to dmPersonalDelivery. The two sender and two
        /// recipient reference strings go to the matching RefNumber and Ident fields, and nulls
        /// pass through unchanged. ToArray enumerates files exactly once here.
        /// </summary>
        public async Task<CreateMessageResponse?> CreateMessageAsync(string dsPrijemce, string predmet,
            IEnumerable<tFilesArrayDmFile> files, string? cisloJednaciPrijemce = null,
            string? spisovaZnackaPrijemce = null,
            string? cisloJednaciOdesilatele = null, string? spisovaZnackaOdesilatele = null,
            bool? doVlastnichRukou = default(bool?))
        {
            var dsMessage = new tMessageCreateInput
            {
                dmEnvelope = new tMessageCreateInputDmEnvelope
                {
                    dbIDRecipient = dsPrijemce,
                    dmAnnotation = predmet,
                    dmPersonalDelivery = doVlastnichRukou,
                    dmSenderRefNumber = cisloJednaciOdesilatele,
                    dmSenderIdent = spisovaZnackaOdesilatele,
                    dmRecipientRefNumber = cisloJednaciPrijemce,
                    dmRecipientIdent = spisovaZnackaPrijemce
                },
                dmFiles = files.ToArray()
            };

            return await CreateMessageRawAsync(dsMessage);
        }

        /// <summary>
        /// Sends to the operations endpoint. The status inside the reply is not inspected by this
        /// class; only transport and SOAP faults raise exceptions.
        /// </summary>
        public async Task<CreateMessageResponse?> CreateMessageRawAsync(tMessageCreateInput dsMessage)
        {
            try
            {
                return await operationsClient.CreateMessageAsync(dsMessage);
            }
            catch (Exception e)
            {
                logger.Error("CreateMessage", e);
                throw;
            }
        }


        /// <summary>
        /// Uploads one file's bytes in a single request to the VoDZ endpoint and returns the reply
        /// that BuildExtFile turns into an attachment reference.
        /// </summary>
        public async Task<UploadAttachmentResponse?> UploadAttachmentAsync(byte[] content, string mimeType,
            string fileDescr)
        {
            try
            {
                return (
                        await vodzClient.UploadAttachmentAsync(new UploadAttachment
                        {
                            dmFile = new UploadAttachmentDmFile
                            {
                                dmEncodedContent = content,
                                dmMimeType = mimeType,
                                dmFileDescr = fileDescr
                            }
                        })
                    )?
                    .UploadAttachmentResponse;
            }
            catch (Exception e)
            {
                logger.Error("UploadAttachment", e);
                throw;
            }
        }

        /// <summary>
        /// Uploads the files one after another, awaiting each, and then creates a message that
        /// references the uploads, so a failure midway leaves the earlier uploads completed with no
        /// message created. As in CreateMessageAsync, the first file is main and the rest are
        /// enclosures.
        /// </summary>
        public async Task<tBigMessageOutput?> CreateBigMessageAsync(string dsPrijemce, string predmet,
            IEnumerable<VirtualFile> files, string? cisloJednaciPrijemce = null, string? spisovaZnackaPrijemce = null,
            string? cisloJednaciOdesilatele = null, string? spisovaZnackaOdesilatele = null,
            bool? doVlastnichRukou = default(bool?))
        {
            var extFiles = new List<tBigMessageInputDmFilesDmExtFile>();
            var fFirst = true;
            foreach (var file in files)
            {
                UploadAttachmentResponse? up = await UploadAttachmentAsync(file.Content(), file.MimeType, file.Filename);
                // The ! operator only silences the nullable warning; a null upload reply still
                // reaches BuildExtFile, which then gives an entry whose ID and hashes are null.
                extFiles.Add(BuildExtFile(up!, file.Filename, fFirst));
                fFirst = false;
            }

            return await CreateBigMessageAsync(dsPrijemce, predmet, extFiles, cisloJednaciPrijemce,
                spisovaZnackaPrijemce, cisloJednaciOdesilatele, spisovaZnackaOdesilatele, doVlastnichRukou);
        }

        /// <summary>
        /// Same flow as the VirtualFile overload, but each file is checked, read and uploaded
        /// within one loop pass, so a missing file throws after the earlier files have already been
        /// uploaded.
        /// </summary>
        public async Task<tBigMessageOutput?> CreateBigMessageAsync(string dsPrijemce, string predmet,
            string[] fullFileNames, string? cisloJednaciPrijemce = null, string? spisovaZnackaPrijemce = null,
            string? cisloJednaciOdesilatele = null, string? spisovaZnackaOdesilatele = null,
            bool? doVlastnichRukou = default(bool?))
        {
            var extFiles = new List<tBigMessageInputDmFilesDmExtFile>();
            var fFirst = true;
            foreach (var fullFileName in fullFileNames)
            {
                if (!File.Exists(fullFileName))
                {
                    throw new FileNotFoundException("File not found", fullFileName);
                }

                var fi = new FileInfo(fullFileName);
                // The MIME type comes from the file name's extension, as in the standard path
                // overload.
                var mime = MimeMapping.MimeUtility.GetMimeMapping(fullFileName);
                var content = File.ReadAllBytes(fullFileName);
                UploadAttachmentResponse? up = await UploadAttachmentAsync(content, mime, fi.Name);
                extFiles.Add(BuildExtFile(up!, fi.Name, fFirst));
                fFirst = false;
            }

            return await CreateBigMessageAsync(dsPrijemce, predmet, extFiles, cisloJednaciPrijemce,
                spisovaZnackaPrijemce, cisloJednaciOdesilatele, spisovaZnackaOdesilatele, doVlastnichRukou);
        }

        /// <summary>
        /// Creates a big message from already-uploaded attachments (pass UploadAttachmentResponse.dmAttID/hashes).
        /// </summary>
        public async Task<tBigMessageOutput?> CreateBigMessageAsync(string dsPrijemce, string predmet,
            IEnumerable<tBigMessageInputDmFilesDmExtFile> uploadedFiles, string? cisloJednaciPrijemce = null,
            string? spisovaZnackaPrijemce = null,
            string? cisloJednaciOdesilatele = null, string? spisovaZnackaOdesilatele = null,
            bool? doVlastnichRukou = default(bool?))
        {
            // The envelope mapping mirrors the standard CreateMessageAsync; the files carry only
            // upload references and hashes, not content.
            var dsMessage = new tBigMessageInput
            {
                dmEnvelope = new tBigMessEnvelope
                {
                    dbIDRecipient = dsPrijemce,
                    dmAnnotation = predmet,
                    dmPersonalDelivery = doVlastnichRukou,
                    dmPersonalDeliverySpecified = doVlastnichRukou.HasValue,
                    dmSenderRefNumber = cisloJednaciOdesilatele,
                    dmSenderIdent = spisovaZnackaOdesilatele,
                    dmRecipientRefNumber = cisloJednaciPrijemce,
                    dmRecipientIdent = spisovaZnackaPrijemce,
                },
                dmFiles = new tBigMessageInputDmFiles
                {
                    dmExtFile = uploadedFiles.ToArray()
                }
            };

            // Unwraps the inner response; a null reply or a missing inner part gives null.
            return (await CreateBigMessageRawAsync(dsMessage))?.CreateBigMessageResponse1;
        }

        /// <summary>
        /// Goes to the VoDZ endpoint, the only client on the SOAP 1.2 binding.
        /// </summary>
        public async Task<CreateBigMessageResponse?> CreateBigMessageRawAsync(tBigMessageInput dsMessage)
        {
            try
            {
                return await vodzClient.CreateBigMessageAsync(dsMessage);
            }
            catch (Exception e)
            {
                logger.Error("CreateBigMessage", e);
                throw;
            }
        }

        /// <summary>
        /// Copies the attachment ID and both hashes, each with its algorithm, from the upload
        /// reply. The meta type is written as the string main or enclosure, because this file type
        /// holds it as a string rather than as the enum the standard files use. When uploaded is
        /// null, every field except the meta type is null.
        /// </summary>
        private static tBigMessageInputDmFilesDmExtFile BuildExtFile(UploadAttachmentResponse uploaded,
            string fileDescr, bool isMain)
        {
            return new tBigMessageInputDmFilesDmExtFile
            {
                dmFileMetaType = isMain ? "main" : "enclosure",
                dmAttID = uploaded?.dmAttID,
                dmAttHash1 = uploaded?.dmAttHash1?.Value,
                dmAttHash1Alg = uploaded?.dmAttHash1?.AttHashAlg,
                dmAttHash2 = uploaded?.dmAttHash2?.Value,
                dmAttHash2Alg = uploaded?.dmAttHash2?.AttHashAlg,
            };
        }

        /// <summary>
        /// Returns only the message part; callers who need the reply status must use the raw
        /// variant. Both download methods above call this on status 1281.
        /// </summary>
        public async Task<BigMessageDownloadResponseDmReturnedMessage?> BigMessageDownloadAsync(string messageId)
        {
            return (await BigMessageDownloadRawAsync(messageId))?.dmReturnedMessage;
        }

        public async Task<BigMessageDownloadResponse?> BigMessageDownloadRawAsync(string messageId)
        {
            try
            {
                return (await vodzClient.BigMessageDownloadAsync(new BigMessageDownload { dmID = messageId }))
                    ?.BigMessageDownloadResponse;
            }
            catch (Exception e)
            {
                logger.Error("BigMessageDownload", e);
                throw;
            }
        }

        /// <summary>
        /// Downloads a single attachment.
        /// </summary>
        public async Task<DownloadAttachmentResponseDmFile?> DownloadAttachmentAsync(string messageId, int attNum)
        {
            // attNum is sent as decimal text, for example 3 becomes "3"; a null reply or file part
            // gives null.
            return (await DownloadAttachmentRawAsync(messageId, attNum))?.dmFile;
        }

        public async Task<DownloadAttachmentResponse?> DownloadAttachmentRawAsync(string messageId, int attNum)
        {
            try
            {
                return (await vodzClient.DownloadAttachmentAsync(
                    new DownloadAttachment { dmID = messageId, attNum = attNum.ToString() }))?.DownloadAttachmentResponse;
            }
            catch (Exception e)
            {
                logger.Error("DownloadAttachment", e);
                throw;
            }
        }

        /// <summary>
        /// Returns only the dmSignature bytes, or null if the reply or that field is missing.
        /// </summary>
        public async Task<byte[]?> SignedBigMessageDownloadAsync(string messageId)
        {
            return (await SignedBigMessageDownloadRawAsync(messageId))?.dmSignature;
        }

        public async Task<SignedBigMessageDownloadResponse?> SignedBigMessageDownloadRawAsync(string messageId)
        {
            try
            {
                return (await vodzClient.SignedBigMessageDownloadAsync(new SignedBigMessageDownload { dmID = messageId }))
                    ?.SignedBigMessageDownloadResponse;
            }
            catch (Exception e)
            {
                logger.Error("SignedBigMessageDownload", e);
                throw;
            }
        }

        /// <summary>
        /// The sent counterpart of SignedBigMessageDownloadAsync, using its own VoDZ operation.
        /// </summary>
        public async Task<byte[]?> SignedSentBigMessageDownloadAsync(string messageId)
        {
            return (await SignedSentBigMessageDownloadRawAsync(messageId))?.dmSignature;
        }

        public async Task<SignedSentBigMessageDownloadResponse?> SignedSentBigMessageDownloadRawAsync(string messageId)
        {
            try
            {
                return (await vodzClient.SignedSentBigMessageDownloadAsync(
                        new SignedSentBigMessageDownload { dmID = messageId }))
                    ?.SignedSentBigMessageDownloadResponse;
            }
            catch (Exception e)
            {
                logger.Error("SignedSentBigMessageDownload", e);
                throw;
            }
        }

        /// <summary>
        /// Unlike AuthenticateMessageAsync, the result is read straight from dmAuthResult; null
        /// means the reply or the result was absent.
        /// </summary>
        public async Task<bool?> AuthenticateBigMessageAsync(byte[] messageContent)
        {
            return (await AuthenticateBigMessageRawAsync(messageContent))?.dmAuthResult;
        }

        public async Task<AuthenticateBigMessageResponse?> AuthenticateBigMessageRawAsync(byte[] messageContent)
        {
            try
            {
                return (await vodzClient.AuthenticateBigMessageAsync(new AuthenticateBigMessage
                    { dmMessage = messageContent }))?.AuthenticateBigMessageResponse;
            }
            catch (Exception e)
            {
                logger.Error("AuthenticateBigMessage", e);
                throw;
            }
        }

        /// <summary>
        /// Carries a file name, a MIME type and content held either as a byte array or as a stream;
        /// each constructor sets exactly one of the two content fields, and Content() turns either
        /// into bytes.
        /// </summary>
        public class VirtualFile
        {
            /// <summary>
            /// MimeMapping derives the MIME type from the filename's extension; for example, a name
            /// ending in .pdf gives application/pdf.
            /// </summary>
            public VirtualFile(string filename, byte[] content) :
                this(filename, MimeMapping.MimeUtility.GetMimeMapping(filename), content)
            {
            }

            public VirtualFile(string filename, string mimetype, byte[] content)
            {
                this.Filename = filename;
                this.MimeType = mimetype;
                this.byteContent = content;
            }

            /// <summary>
            /// The stream is stored, not read, so it must stay open until a send method calls
            /// Content(); this class never closes it.
            /// </summary>
            public VirtualFile(string filename, Stream stream) :
                this(filename, MimeMapping.MimeUtility.GetMimeMapping(filename), stream)
            {
            }

            public VirtualFile(string filename, string mimetype, Stream stream)
            {
                this.Filename = filename;
                this.MimeType = mimetype;
                this.streamContent = stream;
            }

            private byte[]? byteContent { get; set; }
            private Stream? streamContent { get; set; }
            public string Filename { get; set; }
            public string MimeType { get; set; }
            /// <summary>
            /// Byte content takes precedence when set; otherwise the stream is copied into a
            /// MemoryStream. A seekable stream is rewound first and yields a fresh array on every
            /// call. A stream that cannot seek is read once and its bytes are cached in
            /// byteContent, so later calls return the cache instead of reading an exhausted stream.
            /// </summary>
            public byte[] Content()
            {
                if (byteContent != null)
                    return byteContent;

                if (streamContent != null)
                {
                    // Stays true only for streams that cannot seek, and true means the copied
                    // bytes are cached below; the stream itself is never disposed.
                    var cacheContent = true;
                    if (streamContent.CanSeek)
                    {
                        // Rewinding lets a seekable stream be read again in full, for example when
                        // the same VirtualFile is sent twice.
                        streamContent.Seek(0, SeekOrigin.Begin);
                        cacheContent = false;
                    }

                    using (MemoryStream ms = new())
                    {
                        streamContent.CopyTo(ms);
                        if (cacheContent)
                        {
                            byteContent = ms.ToArray();
                            return byteContent;
                        }

                        return ms.ToArray();
                    }
                }

                // Reached only when both content fields are null, which the constructors allow if
                // given a null array or a null stream.
                throw new ArgumentNullException("byteContent and StreamContent are null");
            }
        }
    }
}
