/*
 * Round-trips a small dialog through saveXmlDialog and loadXmlDialog under German culture, whose
 * decimal separator is a comma, and restores the previous culture afterwards. It checks that 90
 * seconds are written as 1.5 minutes with a point and that empty text fields are left out. It also
 * checks that loading brings back the entries, their Ids and the defaults.
 */
using System;
using System.Globalization;
using System.IO;
using Xunit;

namespace Renlarix.XmlDialogEditor.Tests
{
    public class XmlIOTests
    {
        /// <summary>
        /// Run under a decimal-comma culture: the file keeps "1.5" minutes all the same.
        /// </summary>
        [Fact]
        public void SaveAndLoadKeepResetTimeAndEmptyFields()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                SaveAndLoad();
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        private static void SaveAndLoad()
        {
            XmlDialog d = new XmlDialog();
            d.Name = "Guard";
            d.ResetTime = 90;
            // AddEntry appends index 1 after the Id 0 entry, which is then replaced by an entry
            // with UID 1 and Id 10.
            d.UpdateEntry(d.AddEntry(), new XmlDialogEntry(1, 10));
            d.Entries[1].Keywords = "hail";
            string fn = Path.Combine(Directory.CreateTempSubdirectory().FullName, "guard.npc");

            XmlIO.saveXmlDialog(d, fn);
            string file = File.ReadAllText(fn);
            Assert.Contains("<ResetTime>1.5</ResetTime>", file);
            Assert.DoesNotContain("<Text>", file);

            XmlDialog loaded = XmlIO.loadXmlDialog(fn);
            Assert.Equal(90, loaded.ResetTime);
            Assert.Equal(2, loaded.Entries.Count);
            Assert.Equal(0, loaded.Entries[0].Id);
            Assert.Equal(10, loaded.Entries[1].Id);
            Assert.Equal("hail", loaded.Entries[1].Keywords);
            Assert.Equal(String.Empty, loaded.Entries[1].Text);
            Assert.Equal(-1, loaded.Entries[1].Hue);
        }
    }
}
