using System;

namespace Renlarix.XmlDialogEditor
{
    internal static class Program
    {
        internal static int Main(string[] args)
        {
            string command = args.Length > 0 ? args[0] : String.Empty;
            try
            {
                if (command == "export" && args.Length == 3)
                {
                    XmlIO.exportTextfile(XmlIO.loadXmlDialog(args[1]), args[2]);
                    Console.WriteLine(languages.XMLDialogExported);
                    return 0;
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(languages.StatusError + ": " + ex.Message);
                return 1;
            }
            Console.Error.WriteLine("XmlDialogEditor export <dialog.npc> <listing.txt>");
            return 2;
        }
    }
}
