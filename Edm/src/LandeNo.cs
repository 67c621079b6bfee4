/// <summary>
/// Calls the remote GetCompanyUsers SOAP operation over HTTP and turns the reply into an array of
/// user records. The constructor sets the endpoint, and the synchronous method and the Begin/End
/// pair send the same five arguments in the same order. An asynchronous call is finished by passing
/// its IAsyncResult to EndGetCompanyUsers.
/// </summary>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="EdmSoap", Namespace="http://tempuri.org/")]
public class Edm : System.Web.Services.Protocols.SoapHttpClientProtocol {
    public Edm() {
        // This is the default endpoint; callers can assign Url before a call to reach another
        // server.
        this.Url = "https://edm.service.example/V2/WELDETOEdmWebService/Edm.asmx";
    }
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCompanyUsers", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public EdmUserInfo[] GetCompanyUsers(int pLoginCompanyId, string pUsername, string pPassword, int pCompanyId, string pClientProfileHash) {
        // Invoke returns the response values, and element 0 is the operation's return value, cast
        // to the user array.
        return ((EdmUserInfo[])(this.Invoke("GetCompanyUsers", new object[] {
                    pLoginCompanyId,
                    pUsername,
                    pPassword,
                    pCompanyId,
                    pClientProfileHash})[0]));
    }
    
    public System.IAsyncResult BeginGetCompanyUsers(int pLoginCompanyId, string pUsername, string pPassword, int pCompanyId, string pClientProfileHash, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetCompanyUsers", new object[] {
                    pLoginCompanyId,
                    pUsername,
                    pPassword,
                    pCompanyId,
                    pClientProfileHash}, callback, asyncState);
    }
    
    public EdmUserInfo[] EndGetCompanyUsers(System.IAsyncResult asyncResult) {
        // Waits for the call started by BeginGetCompanyUsers if it is still running, then reads
        // element 0 as the synchronous call does.
        return ((EdmUserInfo[])(this.EndInvoke(asyncResult)[0]));
    }
}
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
public class EdmUserInfo {
    /// <summary>
    /// XmlSerializer fills these public fields from reply elements with matching names.
    /// </summary>
    public System.Guid ID;
    public string FirstName;
    public string LastName;
    public string Email;
}
