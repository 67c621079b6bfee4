/*
 * Starts the stand-in EDM and RFI SOAP services on the prefix given as the one argument (default
 * http://127.0.0.1:8080/) with the sample data beside the program, until Enter or Ctrl+C
 * (with no standard input, until stopped).
 */
using System;
using System.IO;

namespace StubServices
{
    public static class Program
    {
        public static void Main(string[] pArgs)
        {
            string prefix = pArgs.Length > 0 ? pArgs[0] : "http://127.0.0.1:8080/";
            using (new SoapServer(prefix, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data")))
            {
                Console.WriteLine("Serving {0}Edm.asmx and {0}GetRfi.asmx; press Enter to stop.", prefix);
                if (Console.ReadLine() == null)
                {
                    // No console to read: serve until the process is stopped.
                    System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
                }
            }
        }
    }
}
