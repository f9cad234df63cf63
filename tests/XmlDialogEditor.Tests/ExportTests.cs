/*
 * Checks the export command end to end through Main on a fixed Guard dialog written to a temp
 * folder. The listing and the printed output are compared with the expected text in English and in
 * German. A third test checks two failures that both end with a non-zero code. An unreadable
 * number in the file prints the localized error and leaves no listing, and a misspelled command
 * prints the usage line.
 */
using System;
using System.IO;
using Xunit;

namespace Renlarix.XmlDialogEditor.Tests
{
    public class ExportTests
    {
        /// <summary>
        /// Also used by the FTP tests. The first entry is the header with Id 0, and the file's
        /// ResetTime of 2 minutes shows in the listing as 120 seconds.
        /// </summary>
        internal const string Guard =
            "<?xml version=\"1.0\" standalone=\"yes\"?>\n" +
            "<XmlQuestNPC>\n" +
            "  <NPC><Name>Guard</Name><ProximityRange>3</ProximityRange><TriggerOnCarried>Key</TriggerOnCarried>" +
            "<AllowGhost>True</AllowGhost><SpeechPace>10</SpeechPace><ResetTime>2</ResetTime></NPC>\n" +
            "  <SpeechEntry><EntryNumber>0</EntryNumber><ID>0</ID><Text>header</Text><DependsOn></DependsOn></SpeechEntry>\n" +
            "  <SpeechEntry><EntryNumber>1</EntryNumber><ID>10</ID><Keywords>hail</Keywords><Condition>GETONTRIGMOB,name=Bob</Condition><DependsOn>-1</DependsOn></SpeechEntry>\n" +
            "  <SpeechEntry><EntryNumber>2</EntryNumber><ID>20</ID><Text>Halt!</Text><Action>SETONTRIGMOB/frozen/true</Action><DependsOn>10</DependsOn><Gump>GUMP,Guard/0</Gump></SpeechEntry>\n" +
            "</XmlQuestNPC>\n";

        /// <summary>
        /// Exports the Guard dialog through Main with the given Language and returns the listing.
        /// </summary>
        private static string ExportGuard(string language, out string output)
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            File.WriteAllText(Path.Combine(dir, "guard.npc"), Guard);
            string listing = Path.Combine(dir, "guard.txt");
            // Port 0 and an empty password are enough, as export never contacts the server, though
            // Main still builds the client from the settings.
            Run.Config(0, String.Empty, language);

            Assert.Equal(0, Run.Command(out output, "export", Path.Combine(dir, "guard.npc"), listing));
            return File.ReadAllText(listing);
        }

        [Fact]
        public void ExportWritesSettingsAndEntriesWithoutHeader()
        {
            string output;
            string[] lines = ExportGuard("en", out output).Split(Environment.NewLine);

            Assert.Contains("XML dialog exported", output);
            // Both sides are joined with "\n", so the comparison does not depend on the platform's
            // line break. The trailing empty string stands for the final line break, which leaves
            // an empty last element after the split. The expected entries start at Id 10, as the
            // header entry with Id 0 gets no section in the listing.
            string expected = String.Join("\n", new string[] {
                "NPC name: Guard", "Proximity range: 3", "Trigger on carried: Key", "Ghosts trigger: Yes",
                "Speech pace: 10", "Reset time: 120", "", "Entries", "=======", "",
                "ID 10 (--> -1)", "----------------", "Keywords: hail", "", "Condition: GETONTRIGMOB,name=Bob", "----------------", "", "",
                "ID 20 (--> 10)", "----------------", "Text: Halt!", "", "Action: SETONTRIGMOB/frozen/true", "", "Gump: GUMP,Guard/0", "----------------", "", "",
                "End of file", "" });
            // The first five lines of the listing are left out, so only the settings onward are
            // compared.
            Assert.Equal(expected, String.Join("\n", lines, 5, lines.Length - 5));
        }

        [Fact]
        public void LanguageDeExportsGermanLabels()
        {
            string output;
            string text = ExportGuard("de", out output);

            Assert.Contains("XML-Dialog exportiert", output);
            Assert.Contains("NPC-Name: Guard", text);
            Assert.Contains("Schlüsselwörter: hail", text);
            Assert.EndsWith("Dateiende" + Environment.NewLine, text);
        }

        [Fact]
        public void UnreadableFileOrCommandEndsNonZeroWithoutListing()
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            // "far" is not a number, so loading throws before any listing file is created.
            File.WriteAllText(Path.Combine(dir, "bad.npc"), "<XmlQuestNPC><NPC><ProximityRange>far</ProximityRange></NPC></XmlQuestNPC>");
            string listing = Path.Combine(dir, "bad.txt");
            Run.Config(0, String.Empty, "en");

            string output;
            Assert.NotEqual(0, Run.Command(out output, "export", Path.Combine(dir, "bad.npc"), listing));
            Assert.StartsWith("Error: ", output);
            Assert.False(File.Exists(listing));

            // "exprt" matches no command, so Main prints the usage line rather than an error.
            Assert.NotEqual(0, Run.Command(out output, "exprt", Path.Combine(dir, "bad.npc"), listing));
            Assert.Contains("export <dialog.npc> <listing.txt>", output);
        }
    }
}
