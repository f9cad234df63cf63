using System;
using System.IO;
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
                output = captured.ToString();
            }
        }

        public static string TempFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
