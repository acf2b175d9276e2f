/*
 * Maps a downloaded sent message to and from XML with XmlSerializer. The root
 * MessageDownloadResponse2, read and written as the element MessageDownloadResponse, holds the
 * returned message as a child element and an isds_send attribute. The nested
 * _MessageDownloadResponseDmReturnedMessage describes such a message: an envelope element placed
 * in the v20 namespace, and a hash, timestamp, delivery and acceptance
 * times, status and size in the SentMessage namespace.
 * MessageDownloadResponseDmReturnedMessageDmHash pairs an algorithm attribute with the hash text.
 * None of the types check values; XmlSerializer alone enforces the XML types.
 */
namespace Mirinex.ISDS.Private
{
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://isds.czechpoint.cz/v20/SentMessage")]
    [System.Xml.Serialization.XmlRootAttribute("MessageDownloadResponse", Namespace="http://isds.czechpoint.cz/v20/SentMessage", IsNullable=false)]
    public class MessageDownloadResponse2 {
        
        /// <summary>
        /// Its element content follows Operations.tReturnedMessage. A null value leaves the
        /// dmReturnedMessage element out of the serialized XML.
        /// </summary>
        private Operations.tReturnedMessage dmReturnedMessageField;
        /// <summary>
        /// Written as an attribute on the root element and kept as raw text with no parsing; a null
        /// value omits the attribute.
        /// </summary>
        private string isds_sendField;
        
        /// <remarks/>
        public Operations.tReturnedMessage dmReturnedMessage {
            get {
                return this.dmReturnedMessageField;
            }
            set {
                this.dmReturnedMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string isds_send {
            get {
                return this.isds_sendField;
            }
            set {
                this.isds_sendField = value;
            }
        }

        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://isds.czechpoint.cz/v20/SentMessage")]
        public class _MessageDownloadResponseDmReturnedMessage {
            
            /// <summary>
            /// The XmlElement namespace on dmDm moves only this element into the v20 namespace. An
            /// incoming dmDm element in any other namespace is not matched, so this field stays
            /// null.
            /// </summary>
            private Operations.tReturnedMessageDmDm dmDmField;
            private MessageDownloadResponseDmReturnedMessageDmHash dmHashField;
            /// <summary>
            /// Kept as the element's text as sent, with no timestamp parsing or decoding.
            /// </summary>
            private string dmQTimestampField;
            /// <summary>
            /// DateTime is a value type, so a missing element leaves DateTime.MinValue, and
            /// serialization always writes the element. An absent time cannot be told apart from a
            /// real one.
            /// </summary>
            private System.DateTime dmDeliveryTimeField;
            private System.DateTime dmAcceptanceTimeField;
            /// <summary>
            /// A byte maps to xs:unsignedByte, so only 0 to 255 fit. A status of 300 in the XML
            /// makes deserialization fail.
            /// </summary>
            private byte dmMessageStatusField;
            /// <summary>
            /// The same 0 to 255 limit applies here. An attachment size of 1024 would not fit, and
            /// deserialization would fail.
            /// </summary>
            private byte dmAttachmentSizeField;
            /// <summary>
            /// Read from an attribute on the returned-message element rather than from a child
            /// element.
            /// </summary>
            private string dmTypeField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Namespace="http://isds.czechpoint.cz/v20")]
            public Operations.tReturnedMessageDmDm dmDm {
                get {
                    return this.dmDmField;
                }
                set {
                    this.dmDmField = value;
                }
            }
            
            /// <remarks/>
            public MessageDownloadResponseDmReturnedMessageDmHash dmHash {
                get {
                    return this.dmHashField;
                }
                set {
                    this.dmHashField = value;
                }
            }
            
            /// <remarks/>
            public string dmQTimestamp {
                get {
                    return this.dmQTimestampField;
                }
                set {
                    this.dmQTimestampField = value;
                }
            }
            
            /// <remarks/>
            public System.DateTime dmDeliveryTime {
                get {
                    return this.dmDeliveryTimeField;
                }
                set {
                    this.dmDeliveryTimeField = value;
                }
            }
            
            /// <remarks/>
            public System.DateTime dmAcceptanceTime {
                get {
                    return this.dmAcceptanceTimeField;
                }
                set {
                    this.dmAcceptanceTimeField = value;
                }
            }
            
            /// <remarks/>
            public byte dmMessageStatus {
                get {
                    return this.dmMessageStatusField;
                }
                set {
                    this.dmMessageStatusField = value;
                }
            }
            
            /// <remarks/>
            public byte dmAttachmentSize {
                get {
                    return this.dmAttachmentSizeField;
                }
                set {
                    this.dmAttachmentSizeField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string dmType {
                get {
                    return this.dmTypeField;
                }
                set {
                    this.dmTypeField = value;
                }
            }
        }

        /// <remarks/>
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://isds.czechpoint.cz/v20/SentMessage")]
        public class MessageDownloadResponseDmReturnedMessageDmHash {
            
            /// <summary>
            /// The algorithm name comes from the dmHash element's attribute as plain text.
            /// </summary>
            private string algorithmField;
            /// <summary>
            /// The hash is stored as the element's text exactly as sent, with no base64 decoding
            /// into bytes, so any byte comparison has to decode it first.
            /// </summary>
            private string valueField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string algorithm {
                get {
                    return this.algorithmField;
                }
                set {
                    this.algorithmField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlTextAttribute()]
            public string Value {
                get {
                    return this.valueField;
                }
                set {
                    this.valueField = value;
                }
            }
        }
    }
}
