/*
 * XML serialization types for a downloaded sent message, as read by XmlSerializer. The root holds
 * the returned message and an isds_send attribute; the nested types carry the message data, its
 * hash and its delivery values. Properties without attributes map to child elements named like the
 * property, in the root's namespace. dmDm is the exception: it is read from a different namespace
 * into a type declared in Operations.
 */
namespace Mirinex.ISDS.Private;

using System.Xml.Serialization;


[System.Serializable()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://isds.czechpoint.cz/v20/SentMessage")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://isds.czechpoint.cz/v20/SentMessage", IsNullable=false)]
public class MessageDownloadResponse {
    
    private MessageDownloadResponseDmReturnedMessage dmReturnedMessageField;
    
    private string isds_sendField;
    
    public MessageDownloadResponseDmReturnedMessage dmReturnedMessage {
        get {
            return this.dmReturnedMessageField;
        }
        set {
            this.dmReturnedMessageField = value;
        }
    }

    /// <summary>
    /// isds_send is read from an attribute of the root element, not from a child element.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string isds_send {
        get {
            return this.isds_sendField;
        }
        set {
            this.isds_sendField = value;
        }
    }
    
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://isds.czechpoint.cz/v20/SentMessage")]
    public class MessageDownloadResponseDmReturnedMessage {
        
        private Operations.tReturnedMessageDmDm dmDmField;
        
        private MessageDownloadResponseDmReturnedMessageDmHash dmHashField;
        
        private string dmQTimestampField;
        
        private System.DateTime dmDeliveryTimeField;
        
        private System.DateTime dmAcceptanceTimeField;
        
        private int dmMessageStatusField;
        
        private int dmAttachmentSizeField;
        
        private string dmTypeField;
        
        /// <summary>
        /// Unlike its sibling elements, dmDm is matched in a different namespace; a dmDm element in
        /// the sent message namespace would leave this property null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://isds.czechpoint.cz/v20")]
        public Operations.tReturnedMessageDmDm dmDm {
            get {
                return this.dmDmField;
            }
            set {
                this.dmDmField = value;
            }
        }
        
        /// <summary>
        /// The dmHash element's text goes into Value and its algorithm attribute into algorithm.
        /// </summary>
        public MessageDownloadResponseDmReturnedMessageDmHash dmHash {
            get {
                return this.dmHashField;
            }
            set {
                this.dmHashField = value;
            }
        }
        
        /// <summary>
        /// The timestamp is kept as a string, so XmlSerializer does not interpret or validate its
        /// content.
        /// </summary>
        public string dmQTimestamp {
            get {
                return this.dmQTimestampField;
            }
            set {
                this.dmQTimestampField = value;
            }
        }
        
        /// <summary>
        /// DateTime and int members are not nullable, so an absent element leaves DateTime.MinValue
        /// or 0, which cannot be told apart from a sent default.
        /// </summary>
        public System.DateTime dmDeliveryTime {
            get {
                return this.dmDeliveryTimeField;
            }
            set {
                this.dmDeliveryTimeField = value;
            }
        }
        
        public System.DateTime dmAcceptanceTime {
            get {
                return this.dmAcceptanceTimeField;
            }
            set {
                this.dmAcceptanceTimeField = value;
            }
        }
        
        public int dmMessageStatus {
            get {
                return this.dmMessageStatusField;
            }
            set {
                this.dmMessageStatusField = value;
            }
        }
        
        public int dmAttachmentSize {
            get {
                return this.dmAttachmentSizeField;
            }
            set {
                this.dmAttachmentSizeField = value;
            }
        }
        
        /// <summary>
        /// dmType is read from an attribute of the returned message element.
        /// </summary>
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
    
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://isds.czechpoint.cz/v20/SentMessage")]
    public class MessageDownloadResponseDmReturnedMessageDmHash {
        
        private string algorithmField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string algorithm {
            get {
                return this.algorithmField;
            }
            set {
                this.algorithmField = value;
            }
        }
        
        /// <summary>
        /// XmlText binds the element's text content, so the hash value is kept verbatim as a
        /// string.
        /// </summary>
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
