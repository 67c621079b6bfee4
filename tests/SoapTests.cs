using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Web.Services.Protocols;
using BralaNor.Transformer.Services;
using StubServices;
using Xunit;

/// <summary>
/// Starts the stand-in EDM and RFI services on a free loopback port with the sample data.
/// </summary>
public class StubServerFixture : IDisposable
{
    public readonly string Prefix;
    public readonly string DataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
    private readonly SoapServer _server;

    public StubServerFixture()
    {
        // Port 0 makes the OS pick a free loopback port. The listener is stopped again so
        // HttpListener can bind that port.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        Prefix = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
        probe.Stop();
        _server = new SoapServer(Prefix, DataFolder);
    }

    public void Dispose()
    {
        _server.Dispose();
    }
}

public class SoapTests : IClassFixture<StubServerFixture>
{
    private readonly StubServerFixture _stub;
    private readonly GetRfi _rfi;

    public SoapTests(StubServerFixture pStub)
    {
        _stub = pStub;
        _rfi = new GetRfi { Url = pStub.Prefix + "v2/F2BRFIWebService/GetRfi.asmx" };
    }

    private byte[] Item(int pRFIPkId, string pName)
    {
        // Sample items sit at data/rfi/<RFIPkId>/<name>.
        return File.ReadAllBytes(Path.Combine(_stub.DataFolder, "rfi", pRFIPkId.ToString(), pName));
    }

    /// <summary>
    /// Reads entry names from a zip returned by the service, keeping their stored order.
    /// </summary>
    private static string[] EntryNames(byte[] pZip)
    {
        using (ZipArchive zip = new ZipArchive(new MemoryStream(pZip)))
        {
            return zip.Entries.Select(e => e.FullName).ToArray();
        }
    }

    /// <summary>
    /// Returns one zip entry's bytes. GetEntry gives null if the name is absent, which would throw
    /// here.
    /// </summary>
    private static byte[] Entry(byte[] pZip, string pName)
    {
        using (ZipArchive zip = new ZipArchive(new MemoryStream(pZip)))
        using (MemoryStream content = new MemoryStream())
        {
            zip.GetEntry(pName).Open().CopyTo(content);
            return content.ToArray();
        }
    }

    [Fact]
    public void EdmGetsTheCompanysUsersSynchronouslyAndThroughBeginEnd()
    {
        Edm edm = new Edm { Url = _stub.Prefix + "V2/WELDETOEdmWebService/Edm.asmx" };
        EdmUserInfo[] users = edm.GetCompanyUsers(10, "user", "secret", 10, "hash");
        Assert.Equal(new[] { "Ingrid Solberg ingrid.solberg@example.com", "Per Haugen per.haugen@example.com" }, users.Select(u => u.FirstName + " " + u.LastName + " " + u.Email));
        Assert.Equal(new Guid("3f2b8c1e-5a4d-4c7b-9e21-0d6f1a2b3c41"), users[0].ID);

        // The Begin/End pair has no callback or state, and End blocks until the reply arrives.
        EdmUserInfo other = edm.EndGetCompanyUsers(edm.BeginGetCompanyUsers(10, "user", "secret", 20, "hash", null, null)).Single();
        Assert.Equal("Kari", other.FirstName);
        // A company with no users comes back as an empty array, not null.
        Assert.Empty(edm.GetCompanyUsers(10, "user", "secret", 99, "hash"));
    }

    [Fact]
    public void ListRfiContentNamesTheRfisItems()
    {
        Assert.Equal(new[] { "data.xml", "form.html", "notes.txt" }, _rfi.ListRfiContent(10, "u", "p", 10, 101, "h"));
    }

    [Fact]
    public void ListRecentSentFormsFiltersByCompanyTemplatePkAndTime()
    {
        // With template "Inspection", minimum PK 0 and that start time, only RFI 102 matches for
        // company 10.
        RfiContentId sent = _rfi.ListRecentSentForms(10, "u", "p", 10, "Inspection", 0, "2026-11-10T00:00:00Z", "h").Single();
        Assert.Equal(102, sent.RFIPkId);
        Assert.Equal("2026-11-15T09:30:00Z", sent.TimestampUTC);
    }

    [Fact]
    public void DetailsForMatchingRfisWithAndWithoutIntegrationSequence()
    {
        // With empty template and timestamp, MinRFIPkId 102 returns 102 and 103, whose integration
        // sequences are 6 and 7.
        RfiSearchParameters criteria = new RfiSearchParameters { SearchCompanyId = 10, FormTemplateId = "", MinRFIPkId = 102, MinRFITimestampUTC = "" };
        RfiDetail[] details = _rfi.GetDetailsForMatchingRfis(10, "u", "p", criteria, "h");
        Assert.Equal(new[] { "102 10 Inspection 6", "103 10 Survey 7" }, details.Select(d => d.RFIPkId + " " + d.CompanyId + " " + d.FormTemplateId + " " + d.IntegrationSequence));
        criteria.MinRFIPkId = 0;
        // With sequence 6 the call returns both RFIs, which shows sequences at or above the given
        // one are included.
        Assert.Equal(new[] { 102, 103 }, _rfi.GetDetailsForMatchingRfisByIntegrationSequence(10, "u", "p", criteria, 6, "h").Select(d => d.RFIPkId));
    }

    [Fact]
    public void RenderedContentItemComesBareOrInAnEnvelope()
    {
        byte[] html = Item(101, "form.html");
        // None of the four variants changes the stored bytes for the format list or rendering
        // parameters given. The envelope variants wrap the item in a zip with one entry under its
        // own name.
        Assert.Equal(html, _rfi.GetRenderedRfiContentItem(10, "u", "p", 101, "form.html", "pdf,HTML", "h"));
        Assert.Equal(html, _rfi.GetRenderedRfiContentItemWithParameters(10, "u", "p", 101, "form.html", "html", "dpi=300", "h"));
        Assert.Equal(html, Entry(_rfi.GetRenderedRfiContentItemEnvelope(10, "u", "p", 101, "form.html", "html", "h"), "form.html"));
        byte[] envelope = _rfi.GetRenderedRfiContentItemEnvelopeWithParameters(10, "u", "p", 101, "form.html", "html", "dpi=300", "h");
        Assert.Equal(new[] { "form.html" }, EntryNames(envelope));
    }

    [Fact]
    public void RenderedRfiEnvelopeHoldsEachSpecsItemWithItsIndex()
    {
        // The index follows the order of the specs, not alphabetical order, and the zip entries
        // follow the index.
        RenderSpec[] specs = { new RenderSpec { FileName = "notes.txt", FormatList = "txt" }, new RenderSpec { FileName = "data.xml", FormatList = "XML", RenderingParameters = "x" } };
        RenderedRfiWithIndex rendered = _rfi.GetRenderedRfiEnvelope(10, "u", "p", 102, specs, "h");
        Assert.Equal(new[] { "notes.txt", "data.xml" }, rendered.Index);
        Assert.Equal(rendered.Index, EntryNames(rendered.Envelope));
        Assert.Equal(Item(102, "data.xml"), Entry(rendered.Envelope, "data.xml"));
    }

    [Fact]
    public void IntegrationSequenceForPkInTheCompanyOrAny()
    {
        Assert.Equal(6, _rfi.GetIntegrationSequenceForPKId(102, 10, "u", "p"));
        // A null company id is accepted and finds RFI 201 regardless of company.
        Assert.Equal(1, _rfi.GetIntegrationSequenceForPKId(201, null, "u", "p"));
    }

    [Fact]
    public void RfiEnvelopeHoldsAllTheRfisContent()
    {
        byte[] envelope = _rfi.GetRfiEnvelope(10, "u", "p", 101, "h");
        Assert.Equal(new[] { "data.xml", "form.html", "notes.txt" }, EntryNames(envelope));
        Assert.Equal(Item(101, "notes.txt"), Entry(envelope, "notes.txt"));
    }

    [Fact]
    public void FormTemplateByResourceId()
    {
        Guid id = new Guid("5d6e7f80-91a2-4b3c-8d4e-5f6a7b8c9d0e");
        // Templates are stored as data/templates/<resource id>.xml.
        Assert.Equal(File.ReadAllBytes(Path.Combine(_stub.DataFolder, "templates", id + ".xml")), _rfi.GetFormTemplate(10, "u", "p", id, "h"));
    }

    [Fact]
    public void AsyncCallRaisesItsCompletedEventWithTheResult()
    {
        ManualResetEvent done = new ManualResetEvent(false);
        ListRfiContentCompletedEventArgs completed = null;
        // Each test builds its own proxy, so this handler is never attached twice.
        _rfi.ListRfiContentCompleted += (sender, e) => { completed = e; done.Set(); };
        _rfi.ListRfiContentAsync(10, "u", "p", 10, 102, "h", "state");
        // The 30-second wait makes a lost completion fail the test instead of hanging it.
        Assert.True(done.WaitOne(TimeSpan.FromSeconds(30)));
        Assert.Equal("state", completed.UserState);
        Assert.Equal(new[] { "data.xml", "notes.txt" }, completed.Result);

        done.Reset();
        _rfi.ListRfiContentAsync(10, "u", "p", 10, 102, "h", "cancelled");
        // Cancelling by the same user state still raises the completed event, with Cancelled set,
        // and reading Result then throws InvalidOperationException.
        _rfi.CancelAsync("cancelled");
        Assert.True(done.WaitOne(TimeSpan.FromSeconds(30)));
        Assert.True(completed.Cancelled);
        Assert.Throws<InvalidOperationException>(() => completed.Result);
    }

    [Fact]
    public void FaultArrivesAsSoapException()
    {
        SoapException fault = Assert.Throws<SoapException>(() => _rfi.ListRfiContent(10, "u", "p", 10, 201, "h"));
        Assert.Contains("201", fault.Message);
    }
}
