/*
 * Holds one speech entry of a dialog as plain fields behind get and set properties, with no checks
 * on what is set. Field initializers run before either constructor body, so both constructors give
 * the same empty strings and defaults. They differ only in UID and Id, which the bool constructor
 * leaves at 0. An entry filled from a file that leaves a field out keeps that field's default.
 */
using System;

namespace Renlarix.XmlDialogEditor
{
    /// <summary>
    /// One SpeechEntry of a dialog. Text fields are never null, and the other fields start with
    /// the values the .npc format takes when a file leaves them out.
    /// </summary>
    public class XmlDialogEntry
    {
        private int _uid;
        private int _id;
        /// <summary>
        /// Starts empty, not null; the save-and-load test shows that an entry with empty Text is
        /// written without a Text element and reads back as empty.
        /// </summary>
        private string _text = String.Empty;
        private string _keywords = String.Empty;
        private string _action = String.Empty;
        private string _condition = String.Empty;
        /// <summary>
        /// Kept as text rather than a number, so an empty DependsOn and one of -1 stay apart; the
        /// listing prints it after the arrow, as in "ID 20 (--&gt; 10)".
        /// </summary>
        private string _depends = String.Empty;
        private string _gump = String.Empty;
        private int _pause = 1;
        private int _prepause = -1;
        private bool _lockOn = true;
        private bool _ignoreCar = false;
        private bool _allowNpc = false;
        private int _hue = -1;

        /// <summary>
        /// An entry with UID and Id 0, waiting for its values.
        /// </summary>
        public XmlDialogEntry(bool empty)
        {
        }

        /// <summary>
        /// Sets only the two numbers; XmlDialog.AddEntry passes the list position for both, while
        /// callers may give other values, as the test's UID 1 with Id 10.
        /// </summary>
        public XmlDialogEntry(int uid, int id)
        {
            this._uid = uid;
            this._id = id;
        }

        public int UID
        {
            get { return this._uid; }
            set { this._uid = value; }
        }

        public int Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        public string Text
        {
            get { return this._text; }
            set { this._text = value; }
        }

        public string Keywords
        {
            get { return this._keywords; }
            set { this._keywords = value; }
        }

        public string Action
        {
            get { return this._action; }
            set { this._action = value; }
        }

        public string Condition
        {
            get { return this._condition; }
            set { this._condition = value; }
        }

        public string Depends
        {
            get { return this._depends; }
            set { this._depends = value; }
        }

        public string Gump
        {
            get { return this._gump; }
            set { this._gump = value; }
        }

        public int Pause
        {
            get { return this._pause; }
            set { this._pause = value; }
        }

        public int Prepause
        {
            get { return this._prepause; }
            set { this._prepause = value; }
        }

        public bool LockOn
        {
            get { return this._lockOn; }
            set { this._lockOn = value; }
        }

        public bool IgnoreCar
        {
            get { return this._ignoreCar; }
            set { this._ignoreCar = value; }
        }

        public bool AllowNpc
        {
            get { return this._allowNpc; }
            set { this._allowNpc = value; }
        }

        public int Hue
        {
            get { return this._hue; }
            set { this._hue = value; }
        }
    }
}
