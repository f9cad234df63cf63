using System;
using System.Collections.Generic;

namespace Renlarix.XmlDialogEditor
{
    /// <summary>
    /// The NPC settings of a dialog and its entries, in order.
    /// </summary>
    public class XmlDialog
    {
        private string _name = String.Empty;
        private int _proximityRange;
        private string _trigOnCarried = String.Empty;
        private string _noTrigOnCarried = String.Empty;
        private bool _ghostTrig;
        private int _speechPace;
        private int _resetTime;
        private List<XmlDialogEntry> _entries = new List<XmlDialogEntry>();

        /// <summary>
        /// A new dialog: it holds the entry with Id 0 that stands for the NPC definition.
        /// </summary>
        public XmlDialog() : this(false)
        {
        }

        /// <summary>
        /// With empty set, the dialog holds no entry, as loadXmlDialog needs before it adds the
        /// entries of a file.
        /// </summary>
        public XmlDialog(bool empty)
        {
            if (!empty) { this.AddEntry(); }
        }

        public string Name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        public int ProximityRange
        {
            get { return this._proximityRange; }
            set { this._proximityRange = value; }
        }

        public string TrigOnCarried
        {
            get { return this._trigOnCarried; }
            set { this._trigOnCarried = value; }
        }

        public string NoTrigOnCarried
        {
            get { return this._noTrigOnCarried; }
            set { this._noTrigOnCarried = value; }
        }

        public bool GhostTrig
        {
            get { return this._ghostTrig; }
            set { this._ghostTrig = value; }
        }

        public int SpeechPace
        {
            get { return this._speechPace; }
            set { this._speechPace = value; }
        }

        /// <summary>
        /// In seconds; the file holds it in minutes.
        /// </summary>
        public int ResetTime
        {
            get { return this._resetTime; }
            set { this._resetTime = value; }
        }

        public List<XmlDialogEntry> Entries
        {
            get { return this._entries; }
        }

        /// <summary>
        /// Appends an entry whose UID and Id are its position, and returns that position.
        /// </summary>
        public int AddEntry()
        {
            int index = this._entries.Count;
            this._entries.Add(new XmlDialogEntry(index, index));
            return index;
        }

        public void UpdateEntry(int index, XmlDialogEntry e)
        {
            this._entries[index] = e;
        }
    }
}
