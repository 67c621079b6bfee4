/*
 * Companion types of the GetRfi SOAP client: for each operation the delegate and event arguments
 * of its XxxCompleted event, whose Result reads the operation's return value, and the data types
 * that the operations send and receive.
 */
namespace BralaNor.Transformer.Services {
    /// <summary>
    /// Event arguments of an XxxCompleted event: Result reads the operation's return value, or
    /// raises the call's error or cancellation.
    /// </summary>
    public abstract class RfiCompletedEventArgs<T> : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The operation's return values as the constructor received them. Result reads only
        /// element 0, and the array reference is stored as it was passed.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Internal, so only code in this assembly builds these arguments. The exception, the
        /// cancelled flag and the user state go to AsyncCompletedEventArgs, which exposes them as
        /// Error, Cancelled and UserState.
        /// </summary>
        internal RfiCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Every read checks the call's outcome first. A cancelled call throws
        /// InvalidOperationException, and a failed call throws TargetInvocationException with the
        /// error as its inner exception. A handler should therefore test Cancelled and Error before
        /// reading Result.
        /// </summary>
        public T Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The cast is checked only at run time: element 0 must hold a T, otherwise
                // InvalidCastException is thrown. When T is int this unboxes, so a null element
                // throws instead of giving 0; for the array and class types a null element simply
                // comes back as null.
                return ((T)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Each operation pairs a handler delegate with an arguments class that fixes T. Those classes
    /// add nothing but a constructor that forwards all four values unchanged to
    /// RfiCompletedEventArgs.
    /// </summary>
    public delegate void ListRfiContentCompletedEventHandler(object sender, ListRfiContentCompletedEventArgs e);
    
    public class ListRfiContentCompletedEventArgs : RfiCompletedEventArgs<string[]> {
        
        internal ListRfiContentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void ListRecentSentFormsCompletedEventHandler(object sender, ListRecentSentFormsCompletedEventArgs e);
    
    public class ListRecentSentFormsCompletedEventArgs : RfiCompletedEventArgs<RfiContentId[]> {
        
        internal ListRecentSentFormsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetDetailsForMatchingRfisCompletedEventHandler(object sender, GetDetailsForMatchingRfisCompletedEventArgs e);
    
    /// <summary>
    /// This search and the one by integration sequence both yield RfiDetail[], so a handler can
    /// serve either once it has the arguments' Result.
    /// </summary>
    public class GetDetailsForMatchingRfisCompletedEventArgs : RfiCompletedEventArgs<RfiDetail[]> {
        
        internal GetDetailsForMatchingRfisCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetDetailsForMatchingRfisByIntegrationSequenceCompletedEventHandler(object sender, GetDetailsForMatchingRfisByIntegrationSequenceCompletedEventArgs e);
    
    public class GetDetailsForMatchingRfisByIntegrationSequenceCompletedEventArgs : RfiCompletedEventArgs<RfiDetail[]> {
        
        internal GetDetailsForMatchingRfisByIntegrationSequenceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetRenderedRfiContentItemCompletedEventHandler(object sender, GetRenderedRfiContentItemCompletedEventArgs e);
    
    /// <summary>
    /// The rendered item, its envelope variant and the two parameterised forms all deliver raw
    /// bytes. The arguments carry no file name or format, so a handler must keep those itself, for
    /// example in UserState.
    /// </summary>
    public class GetRenderedRfiContentItemCompletedEventArgs : RfiCompletedEventArgs<byte[]> {
        
        internal GetRenderedRfiContentItemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetRenderedRfiContentItemWithParametersCompletedEventHandler(object sender, GetRenderedRfiContentItemWithParametersCompletedEventArgs e);
    
    public class GetRenderedRfiContentItemWithParametersCompletedEventArgs : RfiCompletedEventArgs<byte[]> {
        
        internal GetRenderedRfiContentItemWithParametersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetRenderedRfiContentItemEnvelopeCompletedEventHandler(object sender, GetRenderedRfiContentItemEnvelopeCompletedEventArgs e);
    
    public class GetRenderedRfiContentItemEnvelopeCompletedEventArgs : RfiCompletedEventArgs<byte[]> {
        
        internal GetRenderedRfiContentItemEnvelopeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetRenderedRfiContentItemEnvelopeWithParametersCompletedEventHandler(object sender, GetRenderedRfiContentItemEnvelopeWithParametersCompletedEventArgs e);
    
    public class GetRenderedRfiContentItemEnvelopeWithParametersCompletedEventArgs : RfiCompletedEventArgs<byte[]> {
        
        internal GetRenderedRfiContentItemEnvelopeWithParametersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetRenderedRfiEnvelopeCompletedEventHandler(object sender, GetRenderedRfiEnvelopeCompletedEventArgs e);
    
    /// <summary>
    /// The one operation whose Result is a composite object rather than an array or a scalar.
    /// </summary>
    public class GetRenderedRfiEnvelopeCompletedEventArgs : RfiCompletedEventArgs<RenderedRfiWithIndex> {
        
        internal GetRenderedRfiEnvelopeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetIntegrationSequenceForPKIdCompletedEventHandler(object sender, GetIntegrationSequenceForPKIdCompletedEventArgs e);
    
    /// <summary>
    /// The only value-type Result; see the unboxing rule in Result.
    /// </summary>
    public class GetIntegrationSequenceForPKIdCompletedEventArgs : RfiCompletedEventArgs<int> {
        
        internal GetIntegrationSequenceForPKIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetRfiEnvelopeCompletedEventHandler(object sender, GetRfiEnvelopeCompletedEventArgs e);
    
    public class GetRfiEnvelopeCompletedEventArgs : RfiCompletedEventArgs<byte[]> {
        
        internal GetRfiEnvelopeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState) {
        }
    }
    
    public delegate void GetFormTemplateCompletedEventHandler(object sender, GetFormTemplateCompletedEventArgs e);
    
    public class GetFormTemplateCompletedEventArgs : RfiCompletedEventArgs<byte[]> {
        
        internal GetFormTemplateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState) {
        }
    }
    
    /// <summary>
    /// XmlSerializer writes and reads this type in the XML namespace given here, and each public
    /// field becomes an element named exactly like the field.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.bralanor.com/schemas/F2BRFIWebService")]
    public class RfiContentId {
        
        /// <summary>
        /// An int field cannot be null, so an unset one is still sent, as 0.
        /// </summary>
        public int RFIPkId;
        
        /// <summary>
        /// Sent as text, so XmlSerializer neither parses nor checks it; code that orders or
        /// compares these times must parse the string itself.
        /// </summary>
        public string TimestampUTC;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.bralanor.com/schemas/F2BRFIWebService")]
    public class RfiSearchParameters {
        
        /// <summary>
        /// Left unset, the two ints are sent as 0. The two strings, when null, are left out of the
        /// message entirely by XmlSerializer.
        /// </summary>
        public int SearchCompanyId;
        
        public string FormTemplateId;
        
        public int MinRFIPkId;
        
        public string MinRFITimestampUTC;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.bralanor.com/schemas/F2BRFIWebService")]
    public class RfiDetail {
        
        public int RFIPkId;
        
        public int CompanyId;
        
        public string FormTemplateId;
        
        public string TimestampUTC;
        
        /// <summary>
        /// An int like the key, so it is always present in a received RfiDetail, as 0 when the
        /// message omits it.
        /// </summary>
        public int IntegrationSequence;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.bralanor.com/schemas/F2BRFIWebService")]
    public class RenderSpec {
        
        /// <summary>
        /// All three members are single strings; XmlSerializer passes them as written, and a null
        /// one is left out of the message.
        /// </summary>
        public string FileName;
        
        public string FormatList;
        
        public string RenderingParameters;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.bralanor.com/schemas/F2BRFIWebService")]
    public class RenderedRfiWithIndex {
        
        /// <summary>
        /// XmlSerializer carries a byte[] as base64 text and decodes it back to bytes on receipt.
        /// </summary>
        public byte[] Envelope;
        
        /// <summary>
        /// Serialized as a wrapper element with one child element per string; this type itself
        /// places no constraint tying Index entries to the envelope's content.
        /// </summary>
        public string[] Index;
    }
}
