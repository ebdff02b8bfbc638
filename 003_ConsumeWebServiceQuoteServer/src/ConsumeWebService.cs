namespace ConsumeWebService.QuoteServer {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1434")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Quote : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string strQuoteField;
        
        private string strOriginatorLastNameField;
        
        private string strOriginatorFirstNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string strQuote {
            get {
                return this.strQuoteField;
            }
            set {
                this.strQuoteField = value;
                this.RaisePropertyChanged("strQuote");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string strOriginatorLastName {
            get {
                return this.strOriginatorLastNameField;
            }
            set {
                this.strOriginatorLastNameField = value;
                this.RaisePropertyChanged("strOriginatorLastName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string strOriginatorFirstName {
            get {
                return this.strOriginatorFirstNameField;
            }
            set {
                this.strOriginatorFirstNameField = value;
                this.RaisePropertyChanged("strOriginatorFirstName");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="QuoteServer.QuoteServiceSoap")]
    public interface QuoteServiceSoap {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAQuote", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Quote GetAQuote();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GetAQuote", ReplyAction="*")]
        System.IAsyncResult BeginGetAQuote(System.AsyncCallback callback, object asyncState);
        
        Quote EndGetAQuote(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddQuote", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void AddQuote(Quote quote);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/AddQuote", ReplyAction="*")]
        System.IAsyncResult BeginAddQuote(Quote quote, System.AsyncCallback callback, object asyncState);
        
        void EndAddQuote(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAllQuotes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.Data.DataSet GetAllQuotes();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GetAllQuotes", ReplyAction="*")]
        System.IAsyncResult BeginGetAllQuotes(System.AsyncCallback callback, object asyncState);
        
        System.Data.DataSet EndGetAllQuotes(System.IAsyncResult result);
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class GetAQuoteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetAQuoteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Quote Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Quote)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class GetAllQuotesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetAllQuotesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class QuoteServiceSoapClient : System.ServiceModel.ClientBase<QuoteServiceSoap>, QuoteServiceSoap {
        
        private BeginOperationDelegate onBeginGetAQuoteDelegate;
        
        private EndOperationDelegate onEndGetAQuoteDelegate;
        
        private System.Threading.SendOrPostCallback onGetAQuoteCompletedDelegate;
        
        private BeginOperationDelegate onBeginAddQuoteDelegate;
        
        private EndOperationDelegate onEndAddQuoteDelegate;
        
        private System.Threading.SendOrPostCallback onAddQuoteCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAllQuotesDelegate;
        
        private EndOperationDelegate onEndGetAllQuotesDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllQuotesCompletedDelegate;
        
        public QuoteServiceSoapClient() {
        }
        
        public QuoteServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public QuoteServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public QuoteServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public QuoteServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<GetAQuoteCompletedEventArgs> GetAQuoteCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddQuoteCompleted;
        
        public event System.EventHandler<GetAllQuotesCompletedEventArgs> GetAllQuotesCompleted;
        
        public Quote GetAQuote() {
            return base.Channel.GetAQuote();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAQuote(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAQuote(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Quote EndGetAQuote(System.IAsyncResult result) {
            return base.Channel.EndGetAQuote(result);
        }
        
        private System.IAsyncResult OnBeginGetAQuote(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAQuote(callback, asyncState);
        }
        
        private object[] OnEndGetAQuote(System.IAsyncResult result) {
            Quote retVal = this.EndGetAQuote(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAQuoteCompleted(object state) {
            if ((this.GetAQuoteCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAQuoteCompleted(this, new GetAQuoteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAQuoteAsync() {
            this.GetAQuoteAsync(null);
        }
        
        public void GetAQuoteAsync(object userState) {
            if ((this.onBeginGetAQuoteDelegate == null)) {
                this.onBeginGetAQuoteDelegate = new BeginOperationDelegate(this.OnBeginGetAQuote);
            }
            if ((this.onEndGetAQuoteDelegate == null)) {
                this.onEndGetAQuoteDelegate = new EndOperationDelegate(this.OnEndGetAQuote);
            }
            if ((this.onGetAQuoteCompletedDelegate == null)) {
                this.onGetAQuoteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAQuoteCompleted);
            }
            base.InvokeAsync(this.onBeginGetAQuoteDelegate, null, this.onEndGetAQuoteDelegate, this.onGetAQuoteCompletedDelegate, userState);
        }
        
        public void AddQuote(Quote quote) {
            base.Channel.AddQuote(quote);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddQuote(Quote quote, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddQuote(quote, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAddQuote(System.IAsyncResult result) {
            base.Channel.EndAddQuote(result);
        }
        
        private System.IAsyncResult OnBeginAddQuote(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Quote quote = ((Quote)(inValues[0]));
            return this.BeginAddQuote(quote, callback, asyncState);
        }
        
        private object[] OnEndAddQuote(System.IAsyncResult result) {
            this.EndAddQuote(result);
            return null;
        }
        
        private void OnAddQuoteCompleted(object state) {
            if ((this.AddQuoteCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AddQuoteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddQuoteAsync(Quote quote) {
            this.AddQuoteAsync(quote, null);
        }
        
        public void AddQuoteAsync(Quote quote, object userState) {
            if ((this.onBeginAddQuoteDelegate == null)) {
                this.onBeginAddQuoteDelegate = new BeginOperationDelegate(this.OnBeginAddQuote);
            }
            if ((this.onEndAddQuoteDelegate == null)) {
                this.onEndAddQuoteDelegate = new EndOperationDelegate(this.OnEndAddQuote);
            }
            if ((this.onAddQuoteCompletedDelegate == null)) {
                this.onAddQuoteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddQuoteCompleted);
            }
            base.InvokeAsync(this.onBeginAddQuoteDelegate, new object[] {
                        quote}, this.onEndAddQuoteDelegate, this.onAddQuoteCompletedDelegate, userState);
        }
        
        public System.Data.DataSet GetAllQuotes() {
            return base.Channel.GetAllQuotes();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllQuotes(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllQuotes(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Data.DataSet EndGetAllQuotes(System.IAsyncResult result) {
            return base.Channel.EndGetAllQuotes(result);
        }
        
        private System.IAsyncResult OnBeginGetAllQuotes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllQuotes(callback, asyncState);
        }
        
        private object[] OnEndGetAllQuotes(System.IAsyncResult result) {
            System.Data.DataSet retVal = this.EndGetAllQuotes(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAllQuotesCompleted(object state) {
            if ((this.GetAllQuotesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAllQuotesCompleted(this, new GetAllQuotesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllQuotesAsync() {
            this.GetAllQuotesAsync(null);
        }
        
        public void GetAllQuotesAsync(object userState) {
            if ((this.onBeginGetAllQuotesDelegate == null)) {
                this.onBeginGetAllQuotesDelegate = new BeginOperationDelegate(this.OnBeginGetAllQuotes);
            }
            if ((this.onEndGetAllQuotesDelegate == null)) {
                this.onEndGetAllQuotesDelegate = new EndOperationDelegate(this.OnEndGetAllQuotes);
            }
            if ((this.onGetAllQuotesCompletedDelegate == null)) {
                this.onGetAllQuotesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllQuotesCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllQuotesDelegate, null, this.onEndGetAllQuotesDelegate, this.onGetAllQuotesCompletedDelegate, userState);
        }
    }

}
namespace ConsumeWebService {
    using ConsumeWebService.QuoteServer;
    using System;
    using System.Linq;
    using System.Text;
    using System.Data;
    
    class Program {
        public static void OnGetAQuoteCompleted(IAsyncResult ar) {
            QuoteServiceSoapClient client = ar.AsyncState as QuoteServiceSoapClient;
            Quote quote = client.EndGetAQuote(ar);
            Console.WriteLine();
            StringBuilder sb = new StringBuilder();
            sb.Append("Dies ist der Rückruf für GetAQuote");
            sb.AppendFormat("Zitat: {0} \n Urheber: {1} {2}", quote.strQuote,
                    quote.strOriginatorFirstName, quote.strOriginatorLastName);
            Console.WriteLine(sb.ToString());
        }
    
        static void Main(string[] args) {
            Quote quote = null;
            QuoteServiceSoapClient client = new QuoteServiceSoapClient();
            for(int i = 0; i < 10; i++) {
                quote = client.GetAQuote();
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("Zitat: {0} \n Urheber: {1} {2}", quote.strQuote,
                        quote.strOriginatorFirstName, quote.strOriginatorLastName);
                Console.WriteLine(sb.ToString());
                Console.WriteLine();
            }
            Quote newQuote = new Quote();
            newQuote.strQuote = "256K RAM sollten ausreichen";
            newQuote.strOriginatorLastName = "Gates";
            newQuote.strOriginatorFirstName = "Bill";
            Console.WriteLine("Zitat hinzufügen: ");
            client.AddQuote(newQuote);
            Console.WriteLine("Zitat hinzugefügt. Zitate anzeigen: ");
            DataSet quotes = client.GetAllQuotes();
            DataTable table = quotes.Tables[0];
            foreach(DataRow row in table.Rows) {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("{0} {1} {2}", row[0], row[1], row[2]);
                Console.WriteLine(sb.ToString());
            }
            Console.WriteLine();
            client.BeginGetAQuote(new AsyncCallback(OnGetAQuoteCompleted), client);
            Console.WriteLine("Drücken Sie die Eingabe-Taste, um das Programm zu beenden");
            Console.ReadLine();
        }
    }
}
