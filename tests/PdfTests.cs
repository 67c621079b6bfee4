/*
 * Tests the PDF-writing plugin and the PDF builder against real files in a temporary folder. Run
 * acts as the host: it wraps the instance XML, initializes the plugin, and executes one dispatch.
 * It then commits on Success or rolls back otherwise, and records every log line as "Level:
 * message". Results are checked by reading the written PDF with iTextSharp: page sizes, contents,
 * bookmarks and attachments. xUnit builds a new instance for each test, so the folder, log list
 * and bindings are never shared between tests.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml;
using BralaNor.Integration.Plugins;
using BralaNor.Integration.Sdk;
using BralaNor.Sdk.Host;
using BralaNor.Transformer.Sdk;
using iTextSharp.text.pdf;
using Xunit;

public class PdfTests : IDisposable
{
    /// <summary>
    /// Each test instance gets its own folder, and Dispose deletes it with everything inside.
    /// </summary>
    private readonly string _folder = Path.Combine(Path.GetTempPath(), "pdftests-" + Guid.NewGuid().ToString("N"));
    private readonly List<string> _log = new List<string>();
    private readonly VariableBindings _bindings = new VariableBindings();

    /// <summary>
    /// The "Level: message" form lets tests assert exact log lines with Contains.
    /// </summary>
    private class ListLog : ILogWriter
    {
        public List<string> Lines;
        public void Log(string pMessage, BralaNor.Transformer.Sdk.LogLevel pLevel) { Lines.Add(pLevel + ": " + pMessage); }
    }

    public PdfTests()
    {
        Directory.CreateDirectory(_folder);
    }

    public void Dispose()
    {
        Directory.Delete(_folder, true);
    }

    /// <summary>
    /// Writes a solid-filled bitmap of the given pixel size and format into the test folder and
    /// returns its path.
    /// </summary>
    private string Image(string pName, int pWidth, int pHeight, ImageFormat pFormat)
    {
        string path = Path.Combine(_folder, pName);
        using (Bitmap bitmap = new Bitmap(pWidth, pHeight))
        {
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.SteelBlue);
            }
            bitmap.Save(path, pFormat);
        }
        return path;
    }

    /// <summary>
    /// Plays the host for one form of three images (30x20, 40x50, 25x25) with the instance XML.
    /// </summary>
    private ProcessResult Run(string pInstanceXml, params ISentFormData[] pForms)
    {
        // The fragment is wrapped in a root element, so an empty string gives a configuration with
        // only defaults.
        XmlDocument instance = new XmlDocument();
        instance.LoadXml("<WritePdfPlugin>" + pInstanceXml + "</WritePdfPlugin>");
        ListLog log = new ListLog { Lines = _log };
        using (WritePdfPlugin plugin = new WritePdfPlugin())
        {
            plugin.Initialize(new PluginHost(), instance.DocumentElement, log);
            // Without explicit forms, the dispatch holds one form "form42" with pages a, b and c
            // in that order.
            if (pForms.Length == 0)
            {
                pForms = new[] { new ImageFileForm("form42", Image("a.jpg", 30, 20, ImageFormat.Jpeg), Image("b.jpg", 40, 50, ImageFormat.Jpeg), Image("c.jpg", 25, 25, ImageFormat.Jpeg)) };
            }
            // Execute's result is returned as is unless it is Success. That is how
            // EscalatedFailure reaches the tests, while success paths return Commit's result.
            ProcessResult result = plugin.Execute(new Dispatch(pForms), _bindings, log);
            if (result == ProcessResult.Success)
            {
                return plugin.Commit(log);
            }
            plugin.Rollback(log);
            return result;
        }
    }

    private static float[][] PageSizes(string pPdf)
    {
        PdfReader reader = new PdfReader(pPdf);
        // iTextSharp numbers pages from 1.
        float[][] sizes = Enumerable.Range(1, reader.NumberOfPages).Select(i => new[] { reader.GetPageSize(i).Width, reader.GetPageSize(i).Height }).ToArray();
        reader.Close();
        return sizes;
    }

    /// <summary>
    /// Each expected size is the image's pixel size plus 48 in width and 60 in height. For example,
    /// 30x20 gives 78x80, 40x50 gives 88x110 and 25x25 gives 73x85. The wide-image test follows the
    /// same rule.
    /// </summary>
    private static readonly float[] A = { 78, 80 }, B = { 88, 110 }, C = { 73, 85 };

    [Fact]
    public void PluginWritesEachPageImageOfTheFormToAPdfNamedAfterTheForm()
    {
        // With an empty instance, the PDF is named after the form id and lands in the folder that
        // holds the images.
        Assert.Equal(ProcessResult.Success, Run(""));
        Assert.Equal(new[] { A, B, C }, PageSizes(Path.Combine(_folder, "form42")));
        // The plugin writes the file during Execute, so Commit only logs this trace.
        Assert.Contains("Trace: WritePdfPlugin writes directly to the PDF destination. Nothing to do during commit.", _log);
    }

    public static IEnumerable<object[]> PageLists()
    {
        // "3,1-2" keeps the listed order. In "2-1, 3" the reversed range yields nothing and the
        // space after the comma is accepted, leaving page 3. In "2,5" the missing page 5 is warned
        // about and skipped.
        yield return new object[] { "3,1-2", new[] { C, A, B } };
        yield return new object[] { "2-1, 3", new[] { C } };
        yield return new object[] { "2,5", new[] { B } };
    }

    [Theory]
    [MemberData(nameof(PageLists))]
    public void PageListChoosesAndOrdersThePages(string pPages, float[][] pSizes)
    {
        Assert.Equal(ProcessResult.Success, Run("<fileName>out.pdf</fileName><pages>" + pPages + "</pages>"));
        Assert.Equal(pSizes, PageSizes(Path.Combine(_folder, "out.pdf")));
        Assert.Equal(pPages == "2,5", _log.Contains("Warning: Skipping page 5 because image data is not available."));
    }

    /// <summary>
    /// Malformed syntax gives "Invalid page list.". A list whose ranges are all reversed gives
    /// "Empty page list.". Both escape Run as ApplicationException instead of a ProcessResult, and
    /// no file is created.
    /// </summary>
    [Theory]
    [InlineData("1-2-3", "Invalid page list.")]
    [InlineData("a", "Invalid page list.")]
    [InlineData("3-1,4-2", "Empty page list.")]
    public void BadPageListThrowsBeforeAnyFileIsWritten(string pPages, string pMessage)
    {
        Assert.Equal(pMessage, Assert.Throws<ApplicationException>(() => Run("<fileName>out.pdf</fileName><pages>" + pPages + "</pages>")).Message);
        Assert.False(File.Exists(Path.Combine(_folder, "out.pdf")));
    }

    [Theory]
    [InlineData("<destinationFolder>{Empty}</destinationFolder>", "Error: The destination folder is not set.")]
    [InlineData("<fileName>{Empty}</fileName>", "Error: The PDF file name is not set.")]
    public void EmptyFolderOrFileNameEscalates(string pInstanceXml, string pError)
    {
        // The {Empty} variable expands to an empty string. Execute then escalates, and Run's
        // rollback logs the warning about leaving files.
        _bindings.Values["Empty"] = "";
        Assert.Equal(ProcessResult.EscalatedFailure, Run(pInstanceXml));
        Assert.Contains(pError, _log);
        Assert.Contains("Warning: WritePdfPlugin does not do any rollback processing. If the PDF was created it will be left on the filesystem.", _log);
    }

    [Fact]
    public void DispatchWithoutExactlyOneFormEscalates()
    {
        // Passing the same form twice makes a dispatch of two forms.
        ImageFileForm form = new ImageFileForm("x");
        Assert.Equal(ProcessResult.EscalatedFailure, Run("", form, form));
        Assert.Contains("Error: WritePdfPlugin requires that a dispatch contain exactly one form.", _log);
    }

    [Fact]
    public void ExistingPdfIsLeftAsItWasAndCommitFails()
    {
        // A file already at the target name is not overwritten, and Run reports CommitFailed.
        File.WriteAllText(Path.Combine(_folder, "form42"), "already here");
        Assert.Equal(ProcessResult.CommitFailed, Run(""));
        Assert.Equal("already here", File.ReadAllText(Path.Combine(_folder, "form42")));
    }

    [Fact]
    public void PdfWithNoPagesFailsInsteadOfReportingSuccess()
    {
        // Page 5 does not exist, so the document ends up empty. iTextSharp's "no pages"
        // IOException is logged and turned into CommitFailed.
        Assert.Equal(ProcessResult.CommitFailed, Run("<fileName>out.pdf</fileName><pages>5</pages>"));
        Assert.Contains("Error: Could not write PDF. Caught IOException: The document has no pages.", _log);
    }

    [Theory]
    [InlineData("false", false)]
    [InlineData("sometimes", true)]
    public void MissingFolderWithoutAutoCreateFails(string pAutoCreate, bool pWarned)
    {
        // Both an explicit "false" and an unrecognised value leave the missing folder uncreated.
        // Only the unrecognised value logs a warning.
        string instance = string.Format("<destinationFolder autoCreate=\"{0}\">{1}</destinationFolder>", pAutoCreate, Path.Combine(_folder, "missing"));
        Assert.Equal(ProcessResult.CommitFailed, Run(instance));
        Assert.Equal(pWarned, _log.Contains("Warning: Invalid value for destinationFolder autoCreate."));
        Assert.False(Directory.Exists(Path.Combine(_folder, "missing")));
    }

    [Fact]
    public void FolderIsCreatedAndUnsafeFileNameCharactersBecomeUnderscores()
    {
        // {FormDataId} expands to form42 and {Page1@DataPath} to the first image's folder. The "/"
        // and ":" in the file name become underscores, and with no autoCreate attribute the
        // missing "new" folder is created.
        Assert.Equal(ProcessResult.Success, Run("<fileName>{FormDataId}/x:y.pdf</fileName><destinationFolder>{Page1@DataPath}/new</destinationFolder>"));
        Assert.True(File.Exists(Path.Combine(_folder, "new", "form42_x_y.pdf")));
    }

    [Fact]
    public void BuilderMakesPagesOfHtmlTextAndImagesAndAttachesOtherFiles()
    {
        string pdf = Path.Combine(_folder, "built.pdf");
        File.WriteAllText(Path.Combine(_folder, "page.html"), "<p>Hello <b>there</b></p>");
        File.WriteAllText(Path.Combine(_folder, "notes.txt"), "Plain notes");
        File.WriteAllText(Path.Combine(_folder, "data.json"), "{}");
        Image("pic.png", 40, 50, ImageFormat.Png);
        using (PdfBuilder builder = new PdfBuilder(pdf, new ListLog { Lines = _log }))
        {
            builder.Append(new[] { "page.html", "data.json", "notes.txt", "pic.png" }.Select(n => new FileInfo(Path.Combine(_folder, n))).ToArray());
            builder.AppendHtml("<p>inline</p>", "Inline");
            builder.Close();
        }
        // None of the four file kinds caused a log line.
        Assert.Empty(_log);

        PdfReader reader = new PdfReader(pdf);
        // Five pages result: page 2 (notes.txt) is letter size, 612x792 points, and page 3 takes
        // the 40x50 image's 88x110. The bookmarks show that data.json, though passed second, ends
        // up on the last page as a file attachment.
        Assert.Equal(5, reader.NumberOfPages);
        Assert.Equal(new[] { 612f, 792f }, new[] { reader.GetPageSize(2).Width, reader.GetPageSize(2).Height });
        Assert.Equal(new[] { 88f, 110f }, new[] { reader.GetPageSize(3).Width, reader.GetPageSize(3).Height });
        // "(Hello )" is a PDF string literal in page 1's content stream, so the HTML became real
        // text, not an image.
        Assert.Contains("(Hello )", System.Text.Encoding.ASCII.GetString(reader.GetPageContent(1)));
        Assert.Equal(new[] { "page.html", "notes.txt", "pic.png", "Inline", "data.json" }, SimpleBookmark.GetBookmark(reader).Select(b => (string)b["Title"]));
        PdfDictionary annotation = reader.GetPageN(5).GetAsArray(PdfName.Annots).ArrayList.Select(a => (PdfDictionary)PdfReader.GetPdfObject(a)).Single();
        Assert.Equal(PdfName.Fileattachment, annotation.GetAsName(PdfName.Subtype));
        PdfDictionary file = annotation.GetAsDict(PdfName.Fs);
        Assert.Equal("data.json", file.GetAsString(PdfName.F).ToString());
        // The embedded file stream holds the attached file's exact bytes.
        Assert.Equal("{}", System.Text.Encoding.ASCII.GetString(PdfReader.GetStreamBytes((PrStream)PdfReader.GetPdfObject(file.GetAsDict(PdfName.EF).Get(PdfName.F)))));
        reader.Close();
    }

    [Fact]
    public void BuilderScalesAnImageLargerThan14000PixelsDown()
    {
        string pdf = Path.Combine(_folder, "wide.pdf");
        using (PdfBuilder builder = new PdfBuilder(pdf, new ListLog { Lines = _log }))
        {
            // 28000x70 is halved to 14000x35, and adding 48 and 60 gives 14048x95. The builder is
            // only disposed, never closed, and the file is still readable.
            builder.AppendImage(new FileInfo(Image("wide.png", 28000, 70, ImageFormat.Png)));
        }
        Assert.Equal(new[] { new[] { 14048f, 95f } }, PageSizes(pdf));
    }
}
