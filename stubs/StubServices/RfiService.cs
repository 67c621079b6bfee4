/*
 * Stand-in for the RFI web service, not the real service: it answers the GetRfi client's twelve
 * operations from data/rfis.xml, the content items in data/rfi/<RFIPkId>/ and the form templates in
 * data/templates/. It renders nothing: an item is returned as stored when its own format is asked
 * for. It checks no sign-in.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using BralaNor.Transformer.Services;

namespace StubServices
{
    /// <summary>
    /// The RFI operations that the GetRfi client calls.
    /// </summary>
    public class RfiService
    {
        private string _dataFolder;

        public RfiService(string pDataFolder)
        {
            _dataFolder = pDataFolder;
        }

        public string[] ListRfiContent(int pLoginCompanyId, string pUsername, string pPassword, int pSearchCompanyId, int pRFIPkId, string pClientProfileHash)
        {
            return ContentItemNames(Find(pRFIPkId, pSearchCompanyId));
        }

        public RfiContentId[] ListRecentSentForms(int pLoginCompanyId, string pUsername, string pPassword, int pSearchCompanyId, string pFormTemplateId, int pMinRFIPkId, string pMinRFITimestampUTC, string pClientProfileHash)
        {
            return Match(new RfiSearchParameters { SearchCompanyId = pSearchCompanyId, FormTemplateId = pFormTemplateId, MinRFIPkId = pMinRFIPkId, MinRFITimestampUTC = pMinRFITimestampUTC })
                .Select(r => new RfiContentId { RFIPkId = r.RFIPkId, TimestampUTC = r.TimestampUTC })
                .ToArray();
        }

        public RfiDetail[] GetDetailsForMatchingRfis(int pLoginCompanyId, string pUsername, string pPassword, RfiSearchParameters pCriteria, string pClientProfileHash)
        {
            return Match(pCriteria).ToArray();
        }

        public RfiDetail[] GetDetailsForMatchingRfisByIntegrationSequence(int pLoginCompanyId, string pUsername, string pPassword, RfiSearchParameters pCriteria, int pMinIntegrationSequence, string pClientProfileHash)
        {
            return Match(pCriteria).Where(r => r.IntegrationSequence >= pMinIntegrationSequence).ToArray();
        }

        public byte[] GetRenderedRfiContentItem(int pCompanyId, string pUsername, string pPassword, int pRFIPKId, string pFileName, string pFormatList, string pClientProfileHash)
        {
            return Render(Find(pRFIPKId, pCompanyId), pFileName, pFormatList);
        }

        public byte[] GetRenderedRfiContentItemWithParameters(int pCompanyId, string pUsername, string pPassword, int pRFIPKId, string pFileName, string pFormatList, string pRenderingParameters, string pClientProfileHash)
        {
            return Render(Find(pRFIPKId, pCompanyId), pFileName, pFormatList);
        }

        public byte[] GetRenderedRfiContentItemEnvelope(int pCompanyId, string pUsername, string pPassword, int pRFIPKId, string pFileName, string pFormatList, string pClientProfileHash)
        {
            return Zip(new[] { pFileName }, new[] { Render(Find(pRFIPKId, pCompanyId), pFileName, pFormatList) });
        }

        public byte[] GetRenderedRfiContentItemEnvelopeWithParameters(int pCompanyId, string pUsername, string pPassword, int pRFIPKId, string pFileName, string pFormatList, string pRenderingParameters, string pClientProfileHash)
        {
            return GetRenderedRfiContentItemEnvelope(pCompanyId, pUsername, pPassword, pRFIPKId, pFileName, pFormatList, pClientProfileHash);
        }

        public RenderedRfiWithIndex GetRenderedRfiEnvelope(int pCompanyId, string pUsername, string pPassword, int pRFIPKId, RenderSpec[] pFormats, string pClientProfileHash)
        {
            RfiDetail rfi = Find(pRFIPKId, pCompanyId);
            string[] names = pFormats.Select(f => f.FileName).ToArray();
            return new RenderedRfiWithIndex { Envelope = Zip(names, pFormats.Select(f => Render(rfi, f.FileName, f.FormatList))), Index = names };
        }

        /// <summary>
        /// A null company finds the RFI in any company.
        /// </summary>
        public int GetIntegrationSequenceForPKId(int pRFIPKId, int? pCompanyId, string pUsername, string pPassword)
        {
            RfiDetail rfi = Find(pRFIPKId, pCompanyId ?? -1);
            return rfi.IntegrationSequence;
        }

        public byte[] GetRfiEnvelope(int pCompanyId, string pUsername, string pPassword, int pRFIPKId, string pClientProfileHash)
        {
            RfiDetail rfi = Find(pRFIPKId, pCompanyId);
            string[] names = ContentItemNames(rfi);
            return Zip(names, names.Select(n => File.ReadAllBytes(Path.Combine(ContentFolder(rfi), n))));
        }

        public byte[] GetFormTemplate(int pCompanyId, string pUsername, string pPassword, Guid pTemplateResourceId, string pClientProfileHash)
        {
            string path = Directory.GetFiles(Path.Combine(_dataFolder, "templates"), pTemplateResourceId + ".*").FirstOrDefault();
            if (path == null)
            {
                throw new FileNotFoundException("No form template " + pTemplateResourceId);
            }
            return File.ReadAllBytes(path);
        }

        private IEnumerable<RfiDetail> AllRfis()
        {
            return XDocument.Load(Path.Combine(_dataFolder, "rfis.xml")).Root.Elements("rfi").Select(r => new RfiDetail
            {
                RFIPkId = (int)r.Attribute("RFIPkId"),
                CompanyId = (int)r.Attribute("CompanyId"),
                FormTemplateId = (string)r.Attribute("FormTemplateId"),
                TimestampUTC = (string)r.Attribute("TimestampUTC"),
                IntegrationSequence = (int)r.Attribute("IntegrationSequence")
            });
        }

        /// <summary>
        /// The RFI with the PK in the company (-1: any company); else a fault.
        /// </summary>
        private RfiDetail Find(int pRFIPkId, int pCompanyId)
        {
            RfiDetail rfi = AllRfis().FirstOrDefault(r => r.RFIPkId == pRFIPkId && (pCompanyId == -1 || r.CompanyId == pCompanyId));
            if (rfi == null)
            {
                throw new ArgumentException(string.Format("No RFI {0} in company {1}", pRFIPkId, pCompanyId));
            }
            return rfi;
        }

        /// <summary>
        /// The company's RFIs of the template (empty: any) from the PK and time on (empty: any
        /// time), ordered by PK.
        /// </summary>
        private IEnumerable<RfiDetail> Match(RfiSearchParameters pCriteria)
        {
            return AllRfis()
                .Where(r => r.CompanyId == pCriteria.SearchCompanyId && r.RFIPkId >= pCriteria.MinRFIPkId)
                .Where(r => string.IsNullOrEmpty(pCriteria.FormTemplateId) || r.FormTemplateId == pCriteria.FormTemplateId)
                .Where(r => string.IsNullOrEmpty(pCriteria.MinRFITimestampUTC) || ParseUtc(r.TimestampUTC) >= ParseUtc(pCriteria.MinRFITimestampUTC))
                .OrderBy(r => r.RFIPkId);
        }

        private static DateTime ParseUtc(string pTimestamp)
        {
            return DateTime.Parse(pTimestamp, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
        }

        private string ContentFolder(RfiDetail pRfi)
        {
            return Path.Combine(_dataFolder, "rfi", pRfi.RFIPkId.ToString());
        }

        private string[] ContentItemNames(RfiDetail pRfi)
        {
            return Directory.GetFiles(ContentFolder(pRfi)).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }

        /// <summary>
        /// The stored item when its own format (its extension) is in the comma-separated list;
        /// else a fault that names the formats asked for.
        /// </summary>
        private byte[] Render(RfiDetail pRfi, string pFileName, string pFormatList)
        {
            string format = Path.GetExtension(pFileName).TrimStart('.');
            if (!(pFormatList ?? "").Split(',').Any(f => string.Equals(f.Trim(), format, StringComparison.OrdinalIgnoreCase)))
            {
                throw new NotSupportedException(string.Format("Cannot render {0} as {1}", pFileName, pFormatList));
            }
            return File.ReadAllBytes(Path.Combine(ContentFolder(pRfi), pFileName));
        }

        /// <summary>
        /// A zip archive holding each content under its name, in order.
        /// </summary>
        private static byte[] Zip(string[] pNames, IEnumerable<byte[]> pContents)
        {
            MemoryStream stream = new MemoryStream();
            using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create))
            {
                int i = 0;
                foreach (byte[] content in pContents)
                {
                    using (Stream entry = zip.CreateEntry(pNames[i++]).Open())
                    {
                        entry.Write(content, 0, content.Length);
                    }
                }
            }
            return stream.ToArray();
        }
    }
}
