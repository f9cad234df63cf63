/*
 * Converts a dialog between the in-memory XmlDialog and an XmlQuestNPC XML file, and can also
 * write it out as a readable text report. saveXmlDialog writes one NPC settings element followed
 * by one SpeechEntry element per entry, and loadXmlDialog reads those same tag names back.
 * ResetTime is divided by 60 on save and multiplied by 60 on load, so the two methods must change
 * together. The remote methods wrap the local save and load around a temporary local file that
 * FtpClient uploads or downloads under the same name.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
namespace Renlarix.XmlDialogEditor
{
	internal static class XmlIO
	{
        /// <summary>
        /// Writes a plain-text report using the localized labels from languages, with optional
        /// fields left out when they are empty.
        /// </summary>
        public static void exportTextfile(XmlDialog d, string fn)
		{
            using (TextWriter writer = new StreamWriter(fn))
			{
				writer.WriteLine("XML Dialog-Editor V" + Assembly.GetExecutingAssembly().GetName().Version.ToString());
				writer.WriteLine("by John Example (Renlarix)");
				writer.WriteLine("http://blog.example/page/XML-Dialog-Editor.aspx");
				writer.WriteLine("--------------------------------------------------------------");
				writer.WriteLine();
                writer.WriteLine(languages.NPCName + ": " + d.Name);
                writer.WriteLine(languages.ProximityRange + ": " + d.ProximityRange);
                if (d.TrigOnCarried != String.Empty) { writer.WriteLine(languages.TrigOnCarried + ": " + d.TrigOnCarried); }
                if (d.NoTrigOnCarried != String.Empty) { writer.WriteLine(languages.NoTrigOnCarried + ": " + d.NoTrigOnCarried); }
                writer.WriteLine(languages.GhostTrig + ": " + (d.GhostTrig ? languages.Yes : languages.No));
                writer.WriteLine(languages.SpeechPace + ": " + d.SpeechPace);
                writer.WriteLine(languages.ResetTime + ": " + d.ResetTime);
				writer.WriteLine();
                writer.WriteLine(languages.Entries);
				writer.WriteLine("=======");
				writer.WriteLine();
                foreach (XmlDialogEntry e in d.Entries)
                {
                    // The test is Id > 0, so every entry with Id 0 or less is skipped, not only
                    // the first one.
                    if (e.Id > 0) // first entry is only a NPC definition (header)
                    {
                        // Set when a field has been written in the current block, so that a blank
                        // line separates consecutive fields and the closing dashes appear only if
                        // the block had content. For example, with Keywords and Condition both set
                        // the output is the Keywords line, a blank line, the Condition line, then
                        // dashes; with neither set, no dashes are written.
                        bool contentOnHeader = false;
                        writer.Write(languages.ID + " " + e.Id);
                        if (e.Depends != String.Empty) { writer.WriteLine(" (--> " + e.Depends + ")"); } else { writer.WriteLine(); }
                        writer.WriteLine("----------------");
                        if (e.Keywords != String.Empty) { writer.WriteLine(languages.Keywords + ": " + e.Keywords); contentOnHeader = true; }
                        if (e.Condition != String.Empty) { if (contentOnHeader) { writer.WriteLine(); } writer.WriteLine(languages.Condition + ": " + e.Condition); contentOnHeader = true; }
                        if (contentOnHeader) { writer.WriteLine("----------------"); }
                        // Reset so that the second block (Text, Action, Gump) decides its own
                        // separators and closing dashes independently of the first block.
                        contentOnHeader = false;
                        if (e.Text != String.Empty) { writer.WriteLine(languages.Text + ": " + e.Text); contentOnHeader = true; }
                        if (e.Action != String.Empty) { if (contentOnHeader) { writer.WriteLine(); } writer.WriteLine(languages.Action + ": " + e.Action); contentOnHeader = true; }
                        if (e.Gump != String.Empty) { if (contentOnHeader) { writer.WriteLine(); } writer.WriteLine(languages.Gump + ": " + e.Gump); contentOnHeader = true; }
                        if (contentOnHeader) { writer.WriteLine("----------------"); }
                        writer.WriteLine();
                        writer.WriteLine();
                    }
                }
				
				writer.WriteLine(languages.EOF);
				writer.Flush();
				writer.Close();
			}
		}

        public static void saveXmlDialog(XmlDialog d, string fn)
		{
            using (XmlTextWriter xtw = new XmlTextWriter(fn, System.Text.Encoding.Default))
			{
				// Passing true writes standalone="yes" into the XML declaration.
				xtw.WriteStartDocument(true);
				xtw.WriteStartElement("XmlQuestNPC");

					xtw.WriteStartElement("NPC");
                    xtw.WriteElementString("Name", d.Name);
						xtw.WriteElementString("Running", "True");	// obsolete (Setting only saved for downwards support but ignored by UO)
                        xtw.WriteElementString("ProximityRange", d.ProximityRange.ToString());
                        xtw.WriteElementString("TriggerOnCarried", d.TrigOnCarried);
                        xtw.WriteElementString("NoTriggerOnCarried", d.NoTrigOnCarried);
                        xtw.WriteElementString("AllowGhost", d.GhostTrig ? "True" : "False");
                        xtw.WriteElementString("SpeechPace", d.SpeechPace.ToString());
                        // Stored divided by 60 and formatted with the invariant culture so the
                        // decimal separator is always '.'. For example, 90 is written as "1.5".
                        // loadXmlDialog parses it the same way and multiplies by 60.
                        xtw.WriteElementString("ResetTime", (d.ResetTime / 60d).ToString(CultureInfo.InvariantCulture));
                        xtw.WriteElementString("SpeechEntries", d.Entries.Count.ToString());
					xtw.WriteEndElement();
                foreach (XmlDialogEntry e in d.Entries)
                {
					xtw.WriteStartElement("SpeechEntry");
                        // EntryNumber must stay the first child written, because loadXmlDialog
                        // replaces the entry object when it reads this element, and any fields
                        // read before it would be lost.
                        xtw.WriteElementString("EntryNumber", e.UID.ToString());
                        xtw.WriteElementString("ID", e.Id.ToString());
                        // Empty strings are omitted here, and on load the missing element leaves
                        // the value from new XmlDialogEntry(true). DependsOn, by contrast, is
                        // always written, even when empty.
                        if (e.Text != String.Empty)	xtw.WriteElementString("Text", e.Text);
                        if (e.Keywords != String.Empty) xtw.WriteElementString("Keywords", e.Keywords);
                        if (e.Action != String.Empty) xtw.WriteElementString("Action", e.Action);
                        if (e.Condition != String.Empty) xtw.WriteElementString("Condition", e.Condition);
                        xtw.WriteElementString("DependsOn", e.Depends);
                        xtw.WriteElementString("Pause", e.Pause.ToString());
                        xtw.WriteElementString("PrePause", e.Prepause.ToString());
                        xtw.WriteElementString("LockConversation", e.LockOn ? "True" : "False");
                        xtw.WriteElementString("IgnoreCarried", e.IgnoreCar ? "True" : "False");
                        xtw.WriteElementString("AllowNPCTrigger", e.AllowNpc ? "True" : "False");
						xtw.WriteElementString("SpeechStyle", "Regular"); // obsolete (Setting only saved for downwards support but ignored by UO)
                        xtw.WriteElementString("SpeechHue", e.Hue.ToString());
                        if (e.Gump != String.Empty) xtw.WriteElementString("Gump", e.Gump);
					xtw.WriteEndElement();
                }
				xtw.WriteEndElement(); // XmlQuestNPC
				xtw.WriteEndDocument();
				xtw.Flush();
				xtw.Close();
			}
		}
        /// <summary>
        /// Parses the file and returns a new XmlDialog(true) filled from its contents. If no
        /// top-level XmlQuestNPC element with children exists, that default dialog is returned
        /// unchanged. Unknown element names fall through the switches and are ignored. Malformed
        /// XML, or numbers and booleans that Convert cannot parse, throw to the caller.
        /// </summary>
        public static XmlDialog loadXmlDialog(string fn)
		{
			XmlDocument xmlDoc = new XmlDocument();
			// With no resolver, external DTDs and entities referenced by the file are not fetched
			// while loading.
			xmlDoc.XmlResolver = null;
            XmlDialog d = new XmlDialog(true);
			xmlDoc.Load(fn);
			XmlNode speechInfo = null;
			for(int i=0;i<xmlDoc.ChildNodes.Count;i++)
			{
				// The document's children can include the XML declaration and comments, so the
				// loop matches the element by name and takes the first non-empty XmlQuestNPC.
				if (xmlDoc.ChildNodes[i].Name == "XmlQuestNPC" && xmlDoc.ChildNodes[i].ChildNodes.Count>0)
				{
					speechInfo = xmlDoc.ChildNodes[i];
					break;
				}
			}
			if (speechInfo != null) 
			{
				for(int i=0;i<speechInfo.ChildNodes.Count;i++)
				{
					if (speechInfo.ChildNodes[i].Name == "NPC")  // read settings
					{
						XmlNode setting = speechInfo.ChildNodes[i];
						for(int j=0;j<setting.ChildNodes.Count;j++)
						{
							switch (setting.ChildNodes[j].Name)
							{
								case "Name": d.Name = setting.ChildNodes[j].InnerText;break;
								case "ProximityRange": d.ProximityRange = Convert.ToInt32(setting.ChildNodes[j].InnerText);break;
								case "TriggerOnCarried": d.TrigOnCarried = setting.ChildNodes[j].InnerText; break;
								case "NoTriggerOnCarried": d.NoTrigOnCarried = setting.ChildNodes[j].InnerText; break;
								case "AllowGhost": d.GhostTrig= Convert.ToBoolean(setting.ChildNodes[j].InnerText); break;
                                case "SpeechPace": d.SpeechPace = Convert.ToInt32(setting.ChildNodes[j].InnerText); break;
                                // Reverses the save-time division. For example, "1.5" parses with
                                // the invariant culture to 1.5, times 60 gives 90. Convert.ToInt32
                                // rounds a fractional result to the nearest integer, with ties
                                // going to the even number.
                                case "ResetTime": d.ResetTime = Convert.ToInt32(Convert.ToDouble(setting.ChildNodes[j].InnerText, CultureInfo.InvariantCulture) * 60); break;
							}
						}
					} else if (speechInfo.ChildNodes[i].Name == "SpeechEntry") { // if reading entry
						XmlNode entry = speechInfo.ChildNodes[i];
						// Starts from default values so that any element missing from the file
						// keeps its default.
						XmlDialogEntry e = new XmlDialogEntry(true);
						for (int j=0;j<entry.ChildNodes.Count;j++) 
						{
							switch (entry.ChildNodes[j].Name)
							{
								// Builds a new entry with the same number as both constructor
								// arguments, which discards any fields parsed earlier within this
								// SpeechEntry.
								case "EntryNumber": e = new XmlDialogEntry(Convert.ToInt32(entry.ChildNodes[j].InnerText), Convert.ToInt32(entry.ChildNodes[j].InnerText)); break;
								case "ID": e.Id = Convert.ToInt32(entry.ChildNodes[j].InnerText);break;
								case "DependsOn": e.Depends = entry.ChildNodes[j].InnerText; break;
								case "Pause": e.Pause = Convert.ToInt32(entry.ChildNodes[j].InnerText); break;
								case "PrePause": e.Prepause = Convert.ToInt32(entry.ChildNodes[j].InnerText); break;
								case "LockConversation": e.LockOn = Convert.ToBoolean(entry.ChildNodes[j].InnerText); break;
								case "IgnoreCarried": e.IgnoreCar = Convert.ToBoolean(entry.ChildNodes[j].InnerText); break;
								case "AllowNPCTrigger": e.AllowNpc = Convert.ToBoolean(entry.ChildNodes[j].InnerText); break;
								case "SpeechHue": e.Hue = Convert.ToInt32(entry.ChildNodes[j].InnerText); break;
                                case "Text": e.Text= entry.ChildNodes[j].InnerText; break;
								case "Keywords": e.Keywords= entry.ChildNodes[j].InnerText; break;
                                case "Action": e.Action= entry.ChildNodes[j].InnerText; break;
                                case "Condition": e.Condition= entry.ChildNodes[j].InnerText; break;
								case "Gump" : e.Gump = entry.ChildNodes[j].InnerText; break;
							}
						}
                        // Entries are added to d in the order their SpeechEntry elements appear in
                        // the file.
                        d.UpdateEntry(d.AddEntry(), e);
					}
				}
			}
            return d;
		}

        /// <summary>
        /// The dialog is saved to a local file, uploaded, then deleted. A failed save or upload
        /// throws to the caller, and the local file stays if the upload throws.
        /// </summary>
        public static void saveRemoteDialog(XmlDialog d, ref string fn, FtpClient ftp)
        {
            // The suffix check is case-sensitive, so "dlg.NPC" becomes "dlg.NPC.npc". Because fn
            // is passed by ref, the caller sees the final name.
            if (!fn.EndsWith(".npc")) { fn += ".npc"; }
            saveXmlDialog(d, fn);
            // The upload reads the file that was just written locally; the delete on the next line
            // runs only if the upload returns without throwing.
            ftp.Upload(fn);
            File.Delete(fn);
        }

        /// <summary>
        /// Downloads to the local path fn, loads it, and deletes it. A failed download or load
        /// throws to the caller, and the downloaded file stays if the load throws.
        /// </summary>
        public static XmlDialog loadRemoteDialog(string fn, FtpClient ftp)
        {
            // The same fn value is passed to Download and then used as the local path for
            // loadXmlDialog, so the file is expected to land there.
            ftp.Download(fn);
            XmlDialog d = loadXmlDialog(fn);
            File.Delete(fn);
            return d;
        }
	}
}
