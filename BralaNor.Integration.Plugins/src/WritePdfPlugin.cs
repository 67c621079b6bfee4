/*
 * Turns one submitted form's page images into a PDF file. WritePdfPlugin reads its settings in
 * Initialize. Execute then resolves the file name, folder and page list, writes each chosen page
 * image to a temporary file and hands it to PdfBuilder. PdfBuilder keeps one iTextSharp document
 * open over an output stream, and each Append call starts a new page with a title line and a
 * bookmark. Images, HTML and text are rendered directly, while other file types are held back and
 * embedded as attachments on a final page when Close runs, so Close or Dispose must follow the
 * last Append.
 */
using BralaNor.Integration.Sdk;
using BralaNor.Transformer.Sdk;
using iTextSharp.text;
using iTextSharp.text.html.simpleparser;
using iTextSharp.text.pdf;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Xml;
using Font = iTextSharp.text.Font;
using Image = iTextSharp.text.Image;
using Rectangle = iTextSharp.text.Rectangle;

namespace BralaNor.Integration.Plugins
{
    /// <summary>
    /// Wraps an iTextSharp document and writer that stay open from construction until Close. Every
    /// Append method writes into that same document, and the instance owns the output stream,
    /// disposing it in Close.
    /// </summary>
    public class PdfBuilder : IDisposable
    {
        private FileStream _outputStream;
        private ILogWriter _log;

        private Document _doc;
        private PdfWriter _writer;
        private BaseFont _baseFont;
        private Font _font;

        /// <summary>
        /// Files of types not rendered as pages; they are kept until Close, where
        /// AppendAttachedFiles embeds them.
        /// </summary>
        private List<FileInfo> _filesToAttach = new List<FileInfo>();

        /// <summary>
        /// Layout values in PDF points. Image pages are sized from these so the picture sits inside
        /// the side and bottom margins with room above it for the title line.
        /// </summary>
        const int SideMargin = 24;
        const int BottomMargin = 24;
        const int TopMargin = 12;
        const int HeaderSize = 24;
        const float HeaderFontSize = 12;

        /// <summary>
        /// Largest width or height, in pixels, that an image is placed at unscaled; larger images
        /// are shrunk in AppendImage.
        /// </summary>
        const int MaxImageDimension = 14000;

        /// <summary>
        /// Creates or overwrites the file at the path and passes the stream to the other
        /// constructor, which takes ownership of it.
        /// </summary>
        public PdfBuilder(string pFilePath, ILogWriter pLog)
            : this(new FileStream(pFilePath, FileMode.Create, FileAccess.Write), pLog)
        {
        }

        public PdfBuilder(FileStream pPdfOutputStream, ILogWriter pLog)
        {
            _outputStream = pPdfOutputStream;
            _log = pLog;

            _doc = new Document();
            // The writer must be bound to the document before Open, or nothing added later reaches
            // the stream.
            _writer = PdfWriter.GetInstance(_doc, pPdfOutputStream);
            // Makes viewers show the bookmark panel on open, where the per-page outlines appear.
            _writer.ViewerPreferences = PdfWriter.PageModeUseOutlines;
            _doc.SetPageSize(PageSize.Letter);
            _doc.SetMargins(SideMargin, SideMargin, HeaderFontSize, BottomMargin);
            _doc.Open();

            // A standard Type 1 font with Windows-1252 encoding, not embedded; it is used for both
            // the header text and the paragraphs.
            _baseFont = BaseFont.CreateFont("Times-Roman", "Cp1252", false);
            _font = new Font(_baseFont, HeaderFontSize);
        }

        /// <summary>
        /// Runs Close but logs instead of rethrowing, so a failure while finishing the PDF doesn't
        /// escape a using block.
        /// </summary>
        public void Dispose()
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                _log.Log(string.Format("Exception calling Close from Dispose in PdfBuilder. Caught {0}: {1}", ex.GetType().Name, ex.Message), LogLevel.Error);
            }
        }

        public void Close()
        {
            try
            {
                // _doc is set to null after closing, so a second Close, as when Dispose follows an
                // explicit Close, skips this and only the stream check runs.
                if (_doc != null)
                {
                    // Attachments must be added while the document is still open; after _doc.Close
                    // they could no longer be written.
                    AppendAttachedFiles();
                    _doc.Close();
                    _doc = null;
                }
            }
            finally
            {
                // Runs even if attaching or closing throws, so the output file handle is always
                // released.
                if (_outputStream != null)
                {
                    _outputStream.Dispose();
                    _outputStream = null;
                }
            }
        }

        public void Append(FileInfo[] pFiles)
        {
            foreach (FileInfo file in pFiles)
            {
                Append(file);
            }
        }

        public void Append(FileInfo pFile)
        {
            // Chooses the handler by lowercased extension, so ".JPG" and ".jpg" both go to
            // AppendImage; the file content is not inspected here.
            switch (pFile.Extension.ToLower())
            {
                case ".html":
                case ".htm":
                    AppendHtml(pFile);
                    break;

                case ".jpeg":
                case ".jpg":
                case ".bmp":
                case ".gif":
                case ".png":
                case ".tif":
                case ".tiff":
                    AppendImage(pFile);
                    break;

                case ".txt":
                    AppendTextFile(pFile);
                    break;

                // Any other extension is not rendered; the file is only recorded here and embedded
                // at Close.
                default:
                    _filesToAttach.Add(pFile);
                    break;
            }
        }

        /// <summary>
        /// Append the contents of an HTML file.
        /// </summary>
        public void AppendHtml(FileInfo pFile)
        {
            using (StreamReader reader = new StreamReader(pFile.FullName))
            {
                AppendHtml(reader, pFile.Name);
            }
        }

        /// <summary>
        /// Append HTML content.
        /// </summary>
        public void AppendHtml(string pHtml, string pTitle)
        {
            using (StringReader reader = new StringReader(pHtml))
            {
                AppendHtml(reader, pTitle);

            }
        }

        /// <summary>
        /// Append HTML content read from a reader on a new page.
        /// </summary>
        public void AppendHtml(TextReader pHtmlReader, string pTitle)
        {
            // Reset to letter size because an earlier image page may have changed the page size.
            _doc.SetPageSize(PageSize.Letter);
            _doc.NewPage();
            AddPageHeader(pTitle);
            // The bookmark is added after NewPage so it points at this new page's number.
            AddPageBookmark(pTitle);

            // An empty paragraph whose spacing pushes the HTML below the title line drawn by
            // AddPageHeader.
            Paragraph p = new Paragraph("", _font);
            p.SpacingBefore = HeaderSize;

            // Header text drawn on the direct content doesn't mark the page as used; forcing it
            // non-empty keeps the page even if the HTML adds nothing.
            _writer.PageEmpty = false;
            _doc.Add(p);

            // HtmlWorker adds the parsed elements straight to _doc, flowing onto further pages if
            // the HTML is long.
            HtmlWorker worker = new HtmlWorker(_doc);
            worker.Parse(pHtmlReader);
            worker.Close();
        }

        /// <summary>
        /// Append an image file to the eForm.
        /// </summary>
        public void AppendImage(FileInfo pFile)
        {
            byte[] dataBuffer;
            Size rectangleSize;

            using (Bitmap bitmap = new Bitmap(pFile.FullName))
            {
                // Example: a 28000 x 7000 bitmap fails this test, and the else branch takes
                // min(14000/28000, 14000/7000) = 0.5, scaling it to 14000 x 3500.
                if (bitmap.Width <= MaxImageDimension && bitmap.Height <= MaxImageDimension)
                {
                    rectangleSize = bitmap.Size;

                    using (MemoryStream ms = new MemoryStream())
                    {
                        // Image is small enough to include directly in the output document.
                        using (FileStream fileStream = new FileStream(pFile.FullName, FileMode.Open, FileAccess.Read))
                        {
                            // The original file bytes are used, not the decoded bitmap, so the
                            // image keeps its encoding.
                            fileStream.CopyTo(ms);
                            dataBuffer = ms.ToArray();
                        }
                    }
                }
                else
                {
                    // Image needs to be downscaled because it is too big for PDF to handle without it crashing on render.
                    float resizeRatio = Math.Min(MaxImageDimension / (float)bitmap.Width, MaxImageDimension / (float)bitmap.Height);
                    // Casting truncates, so each side stays at or below MaxImageDimension.
                    rectangleSize = new Size((int)(bitmap.Width * resizeRatio), (int)(bitmap.Height * resizeRatio));

                    using (MemoryStream ms = new MemoryStream())
                    using (Bitmap resized = new Bitmap(bitmap, rectangleSize))
                    {
                        // Saved with the source's RawFormat so the scaled copy keeps the original
                        // image format.
                        resized.Save(ms, bitmap.RawFormat);
                        dataBuffer = ms.ToArray();
                    }
                }
            }

            // Size the rectangle to the source image. 
            Rectangle rect = new Rectangle(0, 0, rectangleSize.Width + (SideMargin * 2), rectangleSize.Height + TopMargin + HeaderSize + BottomMargin);
            // The page is sized to the image plus margins and title space; for a 14000 x 3500
            // image it is 14048 x 3560 points.
            _doc.SetPageSize(rect);
            _doc.NewPage();
            AddPageHeader(pFile.Name);
            AddPageBookmark(pFile.Name);


            Image imageFromMemory = Image.GetInstance(dataBuffer);
            // Places the bottom-left corner at the margins. The image top then ends 36 points
            // below the page top, under the title baseline drawn 24 points below it.
            imageFromMemory.SetAbsolutePosition(SideMargin, BottomMargin);
            _doc.Add(imageFromMemory);
        }

        /// <summary>
        /// Append a plain text file to the eForm PDF.
        /// </summary>
        public void AppendTextFile(FileInfo pFile)
        {
            // Same page setup as AppendHtml: letter size, new page, then title and bookmark.
            _doc.SetPageSize(PageSize.Letter);
            _doc.NewPage();
            AddPageHeader(pFile.Name);
            AddPageBookmark(pFile.Name);

            string content;
            // Reads the whole file into one paragraph; StreamReader detects a byte order mark and
            // otherwise decodes as UTF-8.
            using (StreamReader reader = new StreamReader(pFile.FullName))
            {
                content = reader.ReadToEnd();
            }

            Paragraph p = new Paragraph(content, _font);
            p.SpacingBefore = HeaderSize;

            // Marks the page used before adding, so an empty text file still yields a page with
            // its title.
            _writer.PageEmpty = false;
            _doc.Add(p);
        }

        private void AppendAttachedFiles()
        {
            // With nothing held back, no attachments page is added.
            if (_filesToAttach.Count == 0)
            {
                return;
            }

            _doc.SetPageSize(PageSize.Letter);
            _doc.NewPage();
            // The header alone doesn't count as content, so the page is marked used to keep it.
            _writer.PageEmpty = false;

            AddPageHeader("Attached Files");

            bool isFirst = true;

            foreach (FileInfo file in _filesToAttach)
            {
                // Vertical position of the next line before this entry is added; the paperclip
                // icon is placed relative to it.
                float yPos = _writer.GetVerticalPosition(true);
                // The first entry leaves HeaderSize (24) points under the title; later entries
                // leave TopMargin (12) points between them.
                float indent = isFirst ? HeaderSize : TopMargin;
                isFirst = false;

                // Add an entry to the linked list.
                Paragraph p = new Paragraph(file.Name, _font);
                p.SpacingBefore = indent;
                p.IndentationLeft = 24;
                p.Chunks[0].SetLocalDestination(file.Name);
                // The named destination set on this entry's first chunk is what the bookmark at
                // the end of the loop jumps to.
                _doc.Add(p);

                // Associate the attached file with a graphic. 
                Rectangle paperClip = new Rectangle(SideMargin, yPos - (indent + (HeaderFontSize + 8)), SideMargin + 12, yPos - (indent + (HeaderFontSize - 4)));
                // Reads the file from its full path and embeds it in the PDF under its own name;
                // the annotation below shows it as an icon.
                PdfFileSpecification fileSpec = PdfFileSpecification.FileEmbedded(_writer, file.FullName, file.Name, null);
                PdfAnnotation annot = PdfAnnotation.CreateFileAttachment(_writer, paperClip, null, fileSpec);
                // Sets the icon name the viewer draws for the attachment annotation.
                annot.Put(PdfName.Name, new PdfString("Paperclip"));
                _writer.AddAnnotation(annot);

                // Add a bookmark pointing at the attachment link. 
                PdfOutline root = _writer.RootOutline;
                // Jumps to the named destination set on the entry above, so each attachment gets
                // its own bookmark.
                new PdfOutline(root, PdfAction.GotoLocalPage(file.Name, false), file.Name);
            }
        }

        private void AddPageHeader(string pTitle)
        {
            _writer.DirectContent.BeginText();
            _writer.DirectContent.SetFontAndSize(_baseFont, HeaderFontSize);
            // The baseline sits twice the font size (24 points) below the current page top, e.g.
            // at 768 on a 792-point letter page. This must run after NewPage so _doc.PageSize is
            // the new page's size.
            _writer.DirectContent.SetTextMatrix(SideMargin, _doc.PageSize.Top - HeaderFontSize - HeaderFontSize);

            _writer.DirectContent.ShowText(pTitle);
            _writer.DirectContent.EndText();
        }

        private void AddPageBookmark(string pTitle)
        {
            PdfOutline root = _writer.RootOutline;
            // FITH fits the page width in the viewer when the bookmark is followed.
            PdfDestination pdfDest = new PdfDestination(PdfDestination.FITH);
            // Targets _writer.CurrentPageNumber, which is why callers add the bookmark right after
            // NewPage.
            new PdfOutline(root, PdfAction.GotoLocalPage(_writer.CurrentPageNumber, pdfDest, _writer), pTitle);
        }
    }

    /// <summary>
    /// Pipeline plugin. Initialize stores settings from XML, Execute writes the PDF at once, and
    /// Commit and Rollback only log.
    /// </summary>
    public class WritePdfPlugin : IPlugin2
    {
        private IPluginHost _host;

        /// <summary>
        /// Defaults used when the instance XML omits the element; both are passed through the
        /// host's Interpolate for each form in Execute.
        /// </summary>
        private string _fileName = "{FormDataId}";

        private string _destinationFolder = "{Page1@DataPath}";

        private bool _autoCreateDestinationFolder = true;

        /// <summary>
        /// Null means every page image the form has; otherwise it holds a list such as "1-3,5",
        /// interpolated in Execute.
        /// </summary>
        private string _pagesListFormatStr;

        #region IPlugin2 Members

        public void Dispose()
        {
        }

        /// <summary>
        /// Initialize the plugin for execution.
        /// </summary>
        public void Initialize(IPluginHost pHost, XmlNode pInstanceData, ILogWriter pLog)
        {
            _host = pHost;

            if (pInstanceData["fileName"] != null)
            {
                _fileName = pInstanceData["fileName"].InnerText;
            }

            if (pInstanceData["destinationFolder"] != null)
            {
                _destinationFolder = pInstanceData["destinationFolder"].InnerText;
                if (pInstanceData["destinationFolder"].Attributes["autoCreate"] != null)
                {
                    // TryParse sets the flag to false when it fails, so an invalid value turns
                    // auto-creation off as well as logging a warning.
                    if (!Boolean.TryParse(pInstanceData["destinationFolder"].Attributes["autoCreate"].Value, out _autoCreateDestinationFolder))
                    {
                        pLog.Log("Invalid value for destinationFolder autoCreate.", LogLevel.Warning);
                    }
                }
            }

            if (pInstanceData["pages"] != null)
            {
                _pagesListFormatStr = pInstanceData["pages"].InnerText;
            }
        }

        /// <summary>
        /// Rollback a document write operation.
        /// </summary>
        public void Rollback(ILogWriter pLog)
        {
            pLog.Log("WritePdfPlugin does not do any rollback processing. If the PDF was created it will be left on the filesystem.", LogLevel.Warning);
        }

        /// <summary>
        /// Commit a write operation. 
        /// </summary>
        public ProcessResult Commit(ILogWriter pLog)
        {
            pLog.Log("WritePdfPlugin writes directly to the PDF destination. Nothing to do during commit.", LogLevel.Trace);
            return ProcessResult.Success;
        }

        /// <summary>
        /// Write the eForm data to a PDF.
        /// </summary>
        public ProcessResult Execute(IDispatch pData, IVariableBindings pEnvironment, ILogWriter pLog)
        {
            // Only single-form dispatches are handled; zero or several forms fail without writing
            // anything.
            if (pData.Forms.Count != 1)
            {
                pLog.Log("WritePdfPlugin requires that a dispatch contain exactly one form.", LogLevel.Error);
                return ProcessResult.EscalatedFailure;
            }

            // Build a list of all form images to be placed in the PDF. 
            ISentFormData form = pData.Forms[0];

            string fileName = _host.FormExpressionInterpreter.Interpolate(_fileName, form, pEnvironment);
            string destinationFolder = _host.FormExpressionInterpreter.Interpolate(_destinationFolder, form, pEnvironment);

            if (destinationFolder == null || destinationFolder.Length == 0)
            {
                pLog.Log("The destination folder is not set.", LogLevel.Error);
                return ProcessResult.EscalatedFailure;
            }

            if (fileName == null || fileName.Length == 0)
            {
                pLog.Log("The PDF file name is not set.", LogLevel.Error);
                return ProcessResult.EscalatedFailure;
            }

            // Every character outside the allowed set becomes an underscore, so path separators
            // can't add folder levels to the name.
            fileName = GetSafeFileName(fileName);

            if (_autoCreateDestinationFolder)
            {
                // CreateDirectory does nothing if the folder exists. With auto-create off, a
                // missing folder makes the file open below throw, which is reported as
                // CommitFailed.
                Directory.CreateDirectory(destinationFolder);
            }

            string filePath = Path.Combine(destinationFolder, fileName);

            pLog.Log(string.Format("Saving eForm PDF to {0}", filePath), LogLevel.Warning);

            List<int> pageList = new List<int>();
            if (_pagesListFormatStr != null)
            {
                // Page list was given, so calculate which ones to get. Page lists may be delimited with commas (,) and hyphens (-). E.g. "1-5,6,7,11-13.
                string pagesList = _host.FormExpressionInterpreter.Interpolate(_pagesListFormatStr, form, pEnvironment);

                // Split on commas to get the individual pages and page ranges.
                string[] pagesPart = pagesList.Split(',');

                // Each comma part is a single number or an inclusive range, so "1-3,5" gives 1, 2,
                // 3, 5. TryParse accepts surrounding spaces, so "1, 3" also works. A part like
                // "-2" or "1-2-3" splits into an empty string or three numbers and throws.
                foreach(string pagesPartElement in pagesPart)
                {
                    // Split on hyphen to get the ranges.
                    string[] pagesRange = pagesPartElement.Split('-');
                    int[] pagePages = new int[pagesRange.Length];
                    for (int pageRangesIndex = 0; pageRangesIndex < pagesRange.Length; pageRangesIndex++)
                    {
                        if (!Int32.TryParse(pagesRange[pageRangesIndex], out pagePages[pageRangesIndex]))
                        {
                            throw new ApplicationException("Invalid page list.");
                        }

                    }
                    if (pagePages.Length == 1)
                    {
                        // It's just one page.
                        pageList.Add(pagePages[0]);
                    }
                    else if (pagePages.Length == 2)
                    {
                        // Add the page range.
                        for (int pageRange = pagePages[0]; pageRange <= pagePages[1]; pageRange++)
                        {
                            // A descending range such as "5-3" adds nothing, since the loop starts
                            // above its end.
                            pageList.Add(pageRange);
                        }
                    }
                    else
                    {
                        throw new ApplicationException("Invalid page list.");
                    }

                }

                // Reached when every range was descending. This exception, like the ones above, is
                // thrown before any file is created and isn't caught here.
                if (pageList.Count == 0)
                {
                    throw new ApplicationException("Empty page list.");
                }
            }
            else
            {
                // Probes indices 0, 1, 2 and so on until one has no image, storing 1-based page
                // numbers; three images give {1, 2, 3}.
                int pageNo = 0;
                while (form.GetPageImage(pageNo) != null)
                {
                    pageList.Add(++pageNo);
                }
            }
            
            try
            {
                // CreateNew throws IOException if the PDF already exists, which the catch below
                // turns into CommitFailed rather than overwriting the file.
                using (FileStream fs = new FileStream(filePath, FileMode.CreateNew, FileAccess.Write))
                using (PdfBuilder pdfBuilder = new PdfBuilder(fs, pLog))
                {
                    for (int i = 0; i < pageList.Count; i++)
                    {
                        // Page numbers from the list are 1-based, while GetPageImage takes 0-based
                        // indices.
                        int pageIndex = pageList[i] - 1;

                        // Note the use of page index, not page number, when retrieving the image. 
                        pLog.Log(string.Format("Saving page index {0}", pageIndex), BralaNor.Transformer.Sdk.LogLevel.Trace);
                        byte[] pageBytes = form.GetPageImage(pageIndex);
                        if (pageBytes == null)
                        {
                            // Page not found. 
                            pLog.Log(string.Format("Skipping page {0} because image data is not available.", pageIndex + 1), BralaNor.Transformer.Sdk.LogLevel.Warning);
                        }
                        else
                        {
                            // The .jpg extension makes Append route the file to AppendImage.
                            // Naming by list position i rather than page number keeps names
                            // distinct when a page is listed twice. The temp file name also
                            // becomes that page's title and bookmark.
                            string tempPath = Path.Combine(Path.GetTempPath(), string.Format("{0}.{1}.jpg", Path.GetFileName(filePath), i + 1));

                            try
                            {
                                using (FileStream tempFile = new FileStream(tempPath, FileMode.Create, FileAccess.Write))
                                {
                                    tempFile.Write(pageBytes, 0, pageBytes.Length);
                                }

                                pdfBuilder.Append(new FileInfo(tempPath));
                            }
                            finally
                            {
                                try
                                {
                                    // A cleanup failure is only logged for I/O and access errors,
                                    // so a locked temp file doesn't lose the PDF.
                                    if (File.Exists(tempPath))
                                    {
                                        File.Delete(tempPath);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    if (ex is IOException || ex is UnauthorizedAccessException)
                                    {
                                        pLog.Log(string.Format("Could not delete temp file {0}", tempPath), LogLevel.Trace);
                                    }
                                    else
                                    {
                                        throw;
                                    }
                                }
                            }
                        }
                    }

                    // Closed here rather than by Dispose, which only logs, so a PDF that can't be
                    // finished, such as one with no pages, reaches the catch below.
                    pdfBuilder.Close();
                }
            }
            catch (Exception ex)
            {
                // Only I/O and access errors become CommitFailed; every other exception propagates
                // to the host.
                if (ex is IOException || ex is UnauthorizedAccessException)
                {
                    pLog.Log(string.Format("Could not write PDF. Caught {0}: {1}", ex.GetType().Name, ex.Message), LogLevel.Error);
                    return ProcessResult.CommitFailed;
                }
                else
                {
                    throw;
                }
            }

            return ProcessResult.Success;
        }

        #endregion

        /// <summary>
        /// Allows letters and digits in any script, per char.IsLetterOrDigit, plus the listed
        /// punctuation. Slashes, colons, double quotes, angle brackets and control characters are
        /// not in the set.
        /// </summary>
        private static bool IsSafePathChar(char pChar)
        {
            return char.IsLetterOrDigit(pChar) ||
                pChar == ' ' ||
                pChar == '`' ||
                pChar == '~' ||
                pChar == '!' ||
                pChar == '@' ||
                pChar == '#' ||
                pChar == '$' ||
                pChar == '%' ||
                pChar == '^' ||
                pChar == '&' ||
                pChar == '(' ||
                pChar == ')' ||
                pChar == '-' ||
                pChar == '_' ||
                pChar == '+' ||
                pChar == '=' ||
                pChar == '[' ||
                pChar == '{' ||
                pChar == ']' ||
                pChar == '}' ||
                pChar == ';' ||
                pChar == '\'' ||
                pChar == ',' ||
                pChar == '.';
        }

        /// <summary>
        /// Keeps the length and replaces each disallowed character in place, so "a/b:c.pdf" becomes
        /// "a_b_c.pdf".
        /// </summary>
        private static string GetSafeFileName(string pInput)
        {
            StringBuilder sb = new StringBuilder(pInput);

            for (int i = 0; i < sb.Length; i++)
            {
                if (!IsSafePathChar(sb[i]))
                {
                    sb[i] = '_';
                }
            }

            return sb.ToString();
        }
    }
}
