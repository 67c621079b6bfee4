/*
 * Example.exe: calls each library the way its users do, one subcommand a library.
 *   users <url> <companyId>                      Edm.GetCompanyUsers against an EDM service
 *   rfi <url> <companyId> <formTemplateId>       GetRfi.ListRecentSentForms, then each RFI's ListRfiContent
 *   writepdf <instance.xml> <formDataId> <image>...  plays the host of WritePdfPlugin for one form
 *   pdf <out.pdf> <file>...                      PdfBuilder over the files
 *   log                                          ConsoleLog, LogAccumulator, NorraTixHelper and NorraTix.LogHelper
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using BralaNor.Global.Log;
using BralaNor.Integration.Plugins;
using BralaNor.Integration.Sdk;
using BralaNor.Sdk.Host;
using BralaNor.Transformer.Services;

namespace Example
{
    public static class Program
    {
        /// <summary>
        /// The exit code is 0 when a subcommand finishes, 1 when writepdf ends in anything but
        /// Success, and 2 for a missing or unknown subcommand. A known subcommand with too few
        /// arguments throws IndexOutOfRangeException, and a non-numeric company id throws
        /// FormatException.
        /// </summary>
        public static int Main(string[] pArgs)
        {
            // With no arguments the switch sees an empty string, which matches no case and falls
            // to the usage message.
            switch (pArgs.Length > 0 ? pArgs[0] : "")
            {
                case "users":
                    Users(pArgs[1], int.Parse(pArgs[2]));
                    return 0;
                case "rfi":
                    Rfi(pArgs[1], int.Parse(pArgs[2]), pArgs[3]);
                    return 0;
                case "writepdf":
                    // Only ProcessResult.Success maps to 0. WritePdf returns Commit's result once
                    // Execute succeeds, so a failed commit also exits with 1.
                    return WritePdf(pArgs[1], pArgs[2], pArgs.Skip(3).ToArray()) == ProcessResult.Success ? 0 : 1;
                case "pdf":
                    // Every argument after the output path becomes a FileInfo. Constructing a
                    // FileInfo does not check that the file exists.
                    Pdf(pArgs[1], pArgs.Skip(2).Select(f => new FileInfo(f)).ToArray());
                    return 0;
                case "log":
                    Log();
                    return 0;
                default:
                    Console.Error.WriteLine("Usage: Example.exe users|rfi|writepdf|pdf|log ... (see README)");
                    return 2;
            }
        }

        private static void Users(string pUrl, int pCompanyId)
        {
            Edm edm = new Edm { Url = pUrl };
            // The company id is passed twice and the three strings are empty.
            foreach (EdmUserInfo user in edm.GetCompanyUsers(pCompanyId, "", "", pCompanyId, ""))
            {
                Console.WriteLine("{0} {1} {2} <{3}>", user.ID, user.FirstName, user.LastName, user.Email);
            }
        }

        private static void Rfi(string pUrl, int pCompanyId, string pFormTemplateId)
        {
            GetRfi rfi = new GetRfi { Url = pUrl };
            foreach (RfiContentId sent in rfi.ListRecentSentForms(pCompanyId, "", "", pCompanyId, pFormTemplateId, 0, "", ""))
            {
                // One more ListRfiContent round trip is made per sent form. Its names are joined
                // with ", ", so an RFI with no items prints nothing after the colon.
                Console.WriteLine("RFI {0} sent {1}: {2}", sent.RFIPkId, sent.TimestampUTC,
                    string.Join(", ", rfi.ListRfiContent(pCompanyId, "", "", pCompanyId, sent.RFIPkId, "")));
            }
        }

        /// <summary>
        /// Plays the host: Initialize, Execute, then Commit on Success and Rollback otherwise, then
        /// Dispose.
        /// </summary>
        private static ProcessResult WritePdf(string pInstanceFile, string pFormDataId, string[] pImages)
        {
            XmlDocument instance = new XmlDocument();
            // A missing or malformed instance file throws here, before any plug-in is created.
            instance.Load(pInstanceFile);
            ConsoleLogWriter log = new ConsoleLogWriter();
            // The using block makes Dispose run last, after Commit or Rollback, and also when
            // Initialize or Execute throws.
            using (WritePdfPlugin plugin = new WritePdfPlugin())
            {
                plugin.Initialize(new PluginHost(), instance.DocumentElement, log);
                // The single form is an ImageFileForm whose values are FormDataId and one
                // PageN@DataPath per image. The bindings start empty.
                ProcessResult result = plugin.Execute(new Dispatch(new ImageFileForm(pFormDataId, pImages)), new VariableBindings(), log);
                Console.WriteLine("Execute: {0}", result);
                if (result == ProcessResult.Success)
                {
                    // Commit's result replaces Execute's, so the caller and the exit code see the
                    // commit's outcome.
                    result = plugin.Commit(log);
                    Console.WriteLine("Commit: {0}", result);
                }
                else
                {
                    // Rollback returns nothing, so the failed Execute result is what gets
                    // returned.
                    plugin.Rollback(log);
                }
                return result;
            }
        }

        private static void Pdf(string pOutFile, FileInfo[] pFiles)
        {
            // Close runs inside the using block, so Dispose follows it. If Append throws, Close is
            // skipped but Dispose still runs.
            using (PdfBuilder builder = new PdfBuilder(pOutFile, new ConsoleLogWriter()))
            {
                builder.Append(pFiles);
                builder.Close();
            }
            Console.WriteLine("Wrote {0}", pOutFile);
        }

        private static void Log()
        {
            NorraTixHelper.ApplicationLogName = "Example";
            NLog.Config.LoggingConfiguration config = new NLog.Config.LoggingConfiguration();
            config.AddRuleForAllLevels(new NLog.Targets.ConsoleTarget("console") { Layout = "NLog ${logger} ${level}: ${message} ${exception}" });
            // Assigning LogManager.Configuration applies the rule at once: every level goes to one
            // console target whose layout shows logger, level, message and exception.
            NLog.LogManager.Configuration = config;

            ConsoleLog.Instance.Log("A plain entry", LogLevel.Info);
            ConsoleLog.Instance.Log("An entry with an exception", LogLevel.Error, new InvalidOperationException("boom"));
            ConsoleLog.Instance.Log("The next entry", LogLevel.Warn);

            LogAccumulator accumulator = new LogAccumulator(NorraTixHelper.GetLog(), LogLevel.Warn);
            accumulator.Log("Not kept: below Warn", LogLevel.Info);
            accumulator.Log("Kept: a warning", LogLevel.Warn);
            accumulator.Log("Kept: an error", LogLevel.Error, new InvalidOperationException("bad input"));
            // GetItems is called here and again by the loop below.
            Console.WriteLine("Accumulator kept {0} items, highest level {1}:", accumulator.GetItems().Count, accumulator.HighestObservedLevel);
            foreach (LogItem item in accumulator.GetItems())
            {
                Console.WriteLine(NorraTixHelper.Format(item));
            }

            // The push is undone by the PopThreadLog after the one GetLog call between them.
            NorraTixHelper.PushThreadLog(NorraTixHelper.StdConsoleLog);
            NorraTixHelper.GetLog().Log("Through the thread's pushed log", LogLevel.Debug);
            NorraTixHelper.PopThreadLog();

#pragma warning disable 618 // the v1 log is obsolete by design
            NorraTix.LogHelper.DoNothingLog.Log("Never shown", NorraTix.LogLevel.Info);
#pragma warning restore 618
            // Printed unconditionally, whatever the DoNothingLog call above did.
            Console.WriteLine("A v1 plug-in's log took an entry silently.");
        }
    }
}
