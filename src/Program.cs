/*
 * Runs one command on dialog files and reports the result in the language of the settings. Main
 * reads config.xml and builds the FTP client first, then picks a command by its first argument and
 * the argument count: export, upload or download. It returns 0 on success and 1 when any step
 * throws, printing the localized error word and the exception's message. It returns 2 with a usage
 * line when nothing matched. Since the settings load first, a missing or unreadable config.xml
 * ends in 1 even for an unknown command.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;

namespace Renlarix.XmlDialogEditor
{
    internal static class Program
    {
        internal static int Main(string[] args)
        {
            // With no arguments the command is empty, matches no branch and falls through to the
            // usage line.
            string command = args.Length > 0 ? args[0] : String.Empty;
            try
            {
                configInformation config = loadConfig();
                // Only the strings follow the Language setting; numbers keep the current culture.
                if (config.Language != null && config.Language != String.Empty) { languages.Culture = new CultureInfo(config.Language); }
                FtpClient ftp = new FtpClient(config.RemoteServer, config.RemotePort, config.RemoteUsername, config.RemotePassword);
                if (command == "export" && args.Length == 3)
                {
                    XmlIO.exportTextfile(XmlIO.loadXmlDialog(args[1]), args[2]);
                    Console.WriteLine(languages.XMLDialogExported);
                    return 0;
                }
                if (command == "upload" && args.Length == 2)
                {
                    // saveRemoteDialog deletes the copy it uploads, so it gets one in a new temp folder.
                    string copy = Path.Combine(Directory.CreateTempSubdirectory().FullName, Path.GetFileName(args[1]));
                    XmlIO.saveRemoteDialog(XmlIO.loadXmlDialog(args[1]), ref copy, ftp);
                    // Directory.Delete without recursion throws unless the folder is empty, so
                    // this works only once the copy is gone; copy is read after the ref call, so
                    // the folder comes from the path it holds then.
                    Directory.Delete(Path.GetDirectoryName(copy));
                    Console.WriteLine(languages.StatusDialogSaved);
                    return 0;
                }
                if (command == "download" && args.Length == 2)
                {
                    XmlIO.saveXmlDialog(XmlIO.loadRemoteDialog(args[1], ftp), args[1]);
                    Console.WriteLine(languages.StatusDialogLoaded);
                    return 0;
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(languages.StatusError + ": " + ex.Message);
                return 1;
            }
            Console.Error.WriteLine("XmlDialogEditor export <dialog.npc> <listing.txt> | upload <dialog.npc> | download <dialog.npc>");
            return 2;
        }

        /// <summary>
        /// Reads the settings from config.xml beside the program.
        /// </summary>
        private static configInformation loadConfig()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(configInformation));
            using (Stream stream = File.OpenRead(Path.Combine(AppContext.BaseDirectory, "config.xml")))
            {
                return (configInformation)serializer.Deserialize(stream);
            }
        }
    }
}
