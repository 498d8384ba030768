using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace ellaLix
{
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "soap1.1Binding", Namespace = "urn:ws.request.pgu.sids.fccland.ru")]
    public class ExternalWS : SoapHttpClientProtocol
    {
        private SendOrPostCallback createRequestOperationCompleted;
        private SendOrPostCallback getEventsOperationCompleted;
        private SendOrPostCallback deleteEventsOperationCompleted;
        private SendOrPostCallback loadEventDetailsOperationCompleted;

        // Read before the first SOAP client starts: under Mono, System.Web's configuration then takes over
        // ConfigurationManager and the program's App.config settings are no longer found.
        static readonly string portalurl = System.Configuration.ConfigurationManager.AppSettings["portalurl"] ?? "https://portal.rosreestr.ru:4433/cxf/External";
        static ExternalWS() { }

        public ExternalWS()
        {
            this.Url = portalurl;
        }

        public event createRequestCompletedEventHandler createRequestCompleted;
        public event getEventsCompletedEventHandler getEventsCompleted;
        public event deleteEventsCompletedEventHandler deleteEventsCompleted;
        public event loadEventDetailsCompletedEventHandler loadEventDetailsCompleted;

        #region createRequest

        [SoapDocumentMethod("urn:ws.request.pgu.sids.fccland.ru/createRequest", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("createRequestResponse", Namespace = "urn:ws.request.pgu.sids.fccland.ru")]
        public createRequestOut createRequest([XmlElement("createRequest", Namespace = "urn:ws.request.pgu.sids.fccland.ru")] createRequestIn createRequest1)
        {
            object[] results = this.Invoke("createRequest", new object[] { createRequest1 });
            return (createRequestOut)results[0];
        }

        public IAsyncResult BegincreateRequest(createRequestIn createRequest1, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("createRequest", new object[] { createRequest1 }, callback, asyncState);
        }

        public createRequestOut EndcreateRequest(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (createRequestOut)results[0];
        }

        public void createRequestAsync(createRequestIn createRequest1)
        {
            this.createRequestAsync(createRequest1, null);
        }

        public void createRequestAsync(createRequestIn createRequest1, object userState)
        {
            if (this.createRequestOperationCompleted == null)
            {
                this.createRequestOperationCompleted = new SendOrPostCallback(this.OncreateRequestOperationCompleted);
            }
            this.InvokeAsync("createRequest", new object[] { createRequest1 }, this.createRequestOperationCompleted, userState);
        }

        private void OncreateRequestOperationCompleted(object arg)
        {
            if (this.createRequestCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.createRequestCompleted(this, new createRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        #endregion createRequest

        #region getEvents

        [SoapDocumentMethod("urn:ws.request.pgu.sids.fccland.ru/getEvents", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("getEventsResponse", Namespace = "urn:ws.request.pgu.sids.fccland.ru")]
        public getEventsOut getEvents([XmlElement("getEvents", Namespace = "urn:ws.request.pgu.sids.fccland.ru")] getEventsIn getEvents1)
        {
            object[] results = this.Invoke("getEvents", new object[] { getEvents1 });
            return (getEventsOut)results[0];
        }

        public IAsyncResult BegingetEvents(getEventsIn getEvents1, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("getEvents", new object[] { getEvents1 }, callback, asyncState);
        }

        public getEventsOut EndgetEvents(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (getEventsOut)results[0];
        }

        public void getEventsAsync(getEventsIn getEvents1)
        {
            this.getEventsAsync(getEvents1, null);
        }

        public void getEventsAsync(getEventsIn getEvents1, object userState)
        {
            if (this.getEventsOperationCompleted == null)
            {
                this.getEventsOperationCompleted = new SendOrPostCallback(this.OngetEventsOperationCompleted);
            }
            this.InvokeAsync("getEvents", new object[] { getEvents1 }, this.getEventsOperationCompleted, userState);
        }

        private void OngetEventsOperationCompleted(object arg)
        {
            if (this.getEventsCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.getEventsCompleted(this, new getEventsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        #endregion getEvents

        #region deleteEvents

        [SoapDocumentMethod("urn:ws.request.pgu.sids.fccland.ru/deleteEvents", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("deleteEventsResponse", Namespace = "urn:ws.request.pgu.sids.fccland.ru")]
        public deleteEventsOut deleteEvents([XmlArray("deleteEvents", Namespace = "urn:ws.request.pgu.sids.fccland.ru")] [XmlArrayItem("eventIDs", Form = XmlSchemaForm.Unqualified, IsNullable = false)] string[] deleteEvents1)
        {
            object[] results = this.Invoke("deleteEvents", new object[] { deleteEvents1 });
            return (deleteEventsOut)results[0];
        }

        public IAsyncResult BegindeleteEvents(string[] deleteEvents1, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("deleteEvents", new object[] { deleteEvents1 }, callback, asyncState);
        }

        public deleteEventsOut EnddeleteEvents(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (deleteEventsOut)results[0];
        }

        public void deleteEventsAsync(string[] deleteEvents1)
        {
            this.deleteEventsAsync(deleteEvents1, null);
        }

        public void deleteEventsAsync(string[] deleteEvents1, object userState)
        {
            if (this.deleteEventsOperationCompleted == null)
            {
                this.deleteEventsOperationCompleted = new SendOrPostCallback(this.OndeleteEventsOperationCompleted);
            }
            this.InvokeAsync("deleteEvents", new object[] { deleteEvents1 }, this.deleteEventsOperationCompleted, userState);
        }

        private void OndeleteEventsOperationCompleted(object arg)
        {
            if (this.deleteEventsCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.deleteEventsCompleted(this, new deleteEventsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        #endregion deleteEvents

        #region loadEventDetails

        [SoapDocumentMethod("urn:ws.request.pgu.sids.fccland.ru/loadEventDetails", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("loadEventDetailsResponse", Namespace = "urn:ws.request.pgu.sids.fccland.ru")]
        public loadEventDetailsOut loadEventDetails([XmlElement("loadEventDetails", Namespace = "urn:ws.request.pgu.sids.fccland.ru")] loadEventDetailsIn loadEventDetails1)
        {
            object[] results = this.Invoke("loadEventDetails", new object[] { loadEventDetails1 });
            return (loadEventDetailsOut)results[0];
        }

        public IAsyncResult BeginloadEventDetails(loadEventDetailsIn loadEventDetails1, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("loadEventDetails", new object[] { loadEventDetails1 }, callback, asyncState);
        }

        public loadEventDetailsOut EndloadEventDetails(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (loadEventDetailsOut)results[0];
        }

        public void loadEventDetailsAsync(loadEventDetailsIn loadEventDetails1)
        {
            this.loadEventDetailsAsync(loadEventDetails1, null);
        }

        public void loadEventDetailsAsync(loadEventDetailsIn loadEventDetails1, object userState)
        {
            if (this.loadEventDetailsOperationCompleted == null)
            {
                this.loadEventDetailsOperationCompleted = new SendOrPostCallback(this.OnloadEventDetailsOperationCompleted);
            }
            this.InvokeAsync("loadEventDetails", new object[] { loadEventDetails1 }, this.loadEventDetailsOperationCompleted, userState);
        }

        private void OnloadEventDetailsOperationCompleted(object arg)
        {
            if (this.loadEventDetailsCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.loadEventDetailsCompleted(this, new loadEventDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        #endregion loadEventDetails

        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }
    }

    [Serializable]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "urn:ws.request.pgu.sids.fccland.ru")]
    public class createRequestIn
    {
        private string regionField;
        private string okatoField;
        private string oktmoField;
        private byte[] requestDataField;
        private string requestTypeField;

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string region
        {
            get { return this.regionField; }
            set { this.regionField = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string okato
        {
            get { return this.okatoField; }
            set { this.okatoField = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string oktmo
        {
            get { return this.oktmoField; }
            set { this.oktmoField = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "base64Binary")]
        public byte[] requestData
        {
            get { return this.requestDataField; }
            set { this.requestDataField = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string requestType
        {
            get { return this.requestTypeField; }
            set { this.requestTypeField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "urn:ws.request.pgu.sids.fccland.ru")]
    public class loadEventDetailsOut
    {
        private string detailsXMLField;
        private byte[] binaryField;
        private operationStatus statusField;

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string detailsXML
        {
            get { return this.detailsXMLField; }
            set { this.detailsXMLField = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "base64Binary")]
        public byte[] binary
        {
            get { return this.binaryField; }
            set { this.binaryField = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public operationStatus status
        {
            get { return this.statusField; }
            set { this.statusField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "urn:ws.request.pgu.sids.fccland.ru")]
    public class operationStatus
    {
        private bool resultField;
        private string messageField;

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool result
        {
            get { return this.resultField; }
            set { this.resultField = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string message
        {
            get { return this.messageField; }
            set { this.messageField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "urn:ws.request.pgu.sids.fccland.ru")]
    public class loadEventDetailsIn
    {
        private string eventIDField;

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string eventID
        {
            get { return this.eventIDField; }
            set { this.eventIDField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "urn:ws.request.pgu.sids.fccland.ru")]
    public class deleteEventsOut
    {
        private operationStatus statusField;

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public operationStatus status
        {
            get { return this.statusField; }
            set { this.statusField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "urn:ws.request.pgu.sids.fccland.ru")]
    public class eventStruct
    {
        private string eventIDField;
        private string eventTypeField;
        private DateTime eventDateField;
        private string requestNumberField;

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string eventID
        {
            get { return this.eventIDField; }
            set { this.eventIDField = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string eventType
        {
            get { return this.eventTypeField; }
            set { this.eventTypeField = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public DateTime eventDate
        {
            get { return this.eventDateField; }
            set { this.eventDateField = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string requestNumber
        {
            get { return this.requestNumberField; }
            set { this.requestNumberField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "urn:ws.request.pgu.sids.fccland.ru")]
    public class getEventsOut
    {
        private eventStruct[] eventsField;
        private operationStatus statusField;

        [XmlElement("events", Form = XmlSchemaForm.Unqualified)]
        public eventStruct[] events
        {
            get { return this.eventsField; }
            set { this.eventsField = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public operationStatus status
        {
            get { return this.statusField; }
            set { this.statusField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "urn:ws.request.pgu.sids.fccland.ru")]
    public class getEventsIn
    {
        private string lastEventIDField;

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string lastEventID
        {
            get { return this.lastEventIDField; }
            set { this.lastEventIDField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "urn:ws.request.pgu.sids.fccland.ru")]
    public class createRequestOut
    {
        private string requestNumberField;
        private operationStatus statusField;

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string requestNumber
        {
            get { return this.requestNumberField; }
            set { this.requestNumberField = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public operationStatus status
        {
            get { return this.statusField; }
            set { this.statusField = value; }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class createRequestCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal createRequestCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public createRequestOut Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (createRequestOut)this.results[0];
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class getEventsCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getEventsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public getEventsOut Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (getEventsOut)this.results[0];
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class deleteEventsCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal deleteEventsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public deleteEventsOut Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (deleteEventsOut)this.results[0];
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class loadEventDetailsCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal loadEventDetailsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public loadEventDetailsOut Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (loadEventDetailsOut)this.results[0];
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void createRequestCompletedEventHandler(object sender, createRequestCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void deleteEventsCompletedEventHandler(object sender, deleteEventsCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void getEventsCompletedEventHandler(object sender, getEventsCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void loadEventDetailsCompletedEventHandler(object sender, loadEventDetailsCompletedEventArgs e);
}
