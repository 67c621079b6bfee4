/*
 * Companion types of the GetRfi SOAP client: for each operation the delegate and event arguments
 * of its XxxCompleted event, whose Result reads the operation's return value, and the data types
 * that the operations send and receive.
 */
namespace BralaNor.Transformer.Services {
    public delegate void ListRfiContentCompletedEventHandler(object sender, ListRfiContentCompletedEventArgs e);
    
    public class ListRfiContentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListRfiContentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
    }
    
    public delegate void ListRecentSentFormsCompletedEventHandler(object sender, ListRecentSentFormsCompletedEventArgs e);
    
    public class ListRecentSentFormsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListRecentSentFormsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RfiContentId[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RfiContentId[])(this.results[0]));
            }
        }
    }
    
    public delegate void GetDetailsForMatchingRfisCompletedEventHandler(object sender, GetDetailsForMatchingRfisCompletedEventArgs e);
    
    public class GetDetailsForMatchingRfisCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetDetailsForMatchingRfisCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RfiDetail[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RfiDetail[])(this.results[0]));
            }
        }
    }
    
    public delegate void GetDetailsForMatchingRfisByIntegrationSequenceCompletedEventHandler(object sender, GetDetailsForMatchingRfisByIntegrationSequenceCompletedEventArgs e);
    
    public class GetDetailsForMatchingRfisByIntegrationSequenceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetDetailsForMatchingRfisByIntegrationSequenceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RfiDetail[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RfiDetail[])(this.results[0]));
            }
        }
    }
    
    public delegate void GetRenderedRfiContentItemCompletedEventHandler(object sender, GetRenderedRfiContentItemCompletedEventArgs e);
    
    public class GetRenderedRfiContentItemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetRenderedRfiContentItemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    public delegate void GetRenderedRfiContentItemWithParametersCompletedEventHandler(object sender, GetRenderedRfiContentItemWithParametersCompletedEventArgs e);
    
    public class GetRenderedRfiContentItemWithParametersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetRenderedRfiContentItemWithParametersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    public delegate void GetRenderedRfiContentItemEnvelopeCompletedEventHandler(object sender, GetRenderedRfiContentItemEnvelopeCompletedEventArgs e);
    
    public class GetRenderedRfiContentItemEnvelopeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetRenderedRfiContentItemEnvelopeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    public delegate void GetRenderedRfiContentItemEnvelopeWithParametersCompletedEventHandler(object sender, GetRenderedRfiContentItemEnvelopeWithParametersCompletedEventArgs e);
    
    public class GetRenderedRfiContentItemEnvelopeWithParametersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetRenderedRfiContentItemEnvelopeWithParametersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    public delegate void GetRenderedRfiEnvelopeCompletedEventHandler(object sender, GetRenderedRfiEnvelopeCompletedEventArgs e);
    
    public class GetRenderedRfiEnvelopeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetRenderedRfiEnvelopeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RenderedRfiWithIndex Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RenderedRfiWithIndex)(this.results[0]));
            }
        }
    }
    
    public delegate void GetIntegrationSequenceForPKIdCompletedEventHandler(object sender, GetIntegrationSequenceForPKIdCompletedEventArgs e);
    
    public class GetIntegrationSequenceForPKIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetIntegrationSequenceForPKIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    public delegate void GetRfiEnvelopeCompletedEventHandler(object sender, GetRfiEnvelopeCompletedEventArgs e);
    
    public class GetRfiEnvelopeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetRfiEnvelopeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    public delegate void GetFormTemplateCompletedEventHandler(object sender, GetFormTemplateCompletedEventArgs e);
    
    public class GetFormTemplateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetFormTemplateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.bralanor.com/schemas/F2BRFIWebService")]
    public class RfiContentId {
        
        public int RFIPkId;
        
        public string TimestampUTC;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.bralanor.com/schemas/F2BRFIWebService")]
    public class RfiSearchParameters {
        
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
        
        public int IntegrationSequence;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.bralanor.com/schemas/F2BRFIWebService")]
    public class RenderSpec {
        
        public string FileName;
        
        public string FormatList;
        
        public string RenderingParameters;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.bralanor.com/schemas/F2BRFIWebService")]
    public class RenderedRfiWithIndex {
        
        public byte[] Envelope;
        
        public string[] Index;
    }
}
