/*
 * Lets the tests drive the real program in process. Command swaps both console writers for one
 * buffer, calls Main and restores the writers even when Main throws. Config writes the settings
 * file that Main reads. Both use process-wide state, the console and a single config.xml beside
 * the assembly, so the assembly attribute turns off parallel test runs.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Renlarix.XmlDialogEditor.Tests
{
    /// <summary>
    /// Runs the program's Main as a user's command line would, and collects what it prints.
    /// </summary>
    internal static class Run
    {
        public static int Command(out string output, params string[] args)
        {
            TextWriter stdout = Console.Out;
            TextWriter stderr = Console.Error;
            StringWriter captured = new StringWriter();
            Console.SetOut(captured);
            Console.SetError(captured);
            try
            {
                return Program.Main(args);
            }
            finally
            {
                Console.SetOut(stdout);
                Console.SetError(stderr);
                // Assigned in finally, so it holds whatever was printed even if Main throws;
                // standard output and error end up interleaved in one string.
                output = captured.ToString();
            }
        }

        /// <summary>
        /// Writes the config.xml that Main reads, beside the program.
        /// </summary>
        public static void Config(int port, string password, string language)
        {
            configInformation config = new configInformation();
            config.RemoteServer = "127.0.0.1";
            config.RemotePort = port;
            config.RemoteUsername = "editor";
            config.RemotePassword = password;
            config.Language = language;
            using (Stream stream = File.Create(Path.Combine(AppContext.BaseDirectory, "config.xml")))
            {
                new XmlSerializer(typeof(configInformation)).Serialize(stream, config);
            }
        }
    }
}
