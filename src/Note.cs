/*
 * Note is the body of a note attached to a contact, and NoteList wraps it under a note property.
 * Mail details are plain strings and user_ids is an array. contact_type_id and parent_type are
 * get-only constants, so a caller sets only body, the mail fields, user_ids and parent_id.
 */
using System.Linq;

namespace KarmaHelper
{
    public class Note
    {
        string _noteContent;
        string _sentAtDate;
        string _from;
        string _to;
        string _cc;
        string _subject;
        string _date;
        string[] _userIds;
        string _parentID;


        /// <summary>
        /// Fixed at "1"; with no setter, the value cannot vary per note.
        /// </summary>
        public string contact_type_id
        {
            get
            {
                return "1";
            }
        }

        public string body
        {
            get { return _noteContent; }
            set { _noteContent = value; }
        }

        public string sent_at
        {
            get { return _sentAtDate; }
            set { _sentAtDate = value; }
        }

        public string to
        {
            get { return _to; }
            set { _to = value; }
        }

        public string from
        {
            get { return _from; }
            set { _from = value; }
        }

        public string cc
        {
            get { return _cc; }
            set { _cc = value; }
        }

        public string subject
        {
            get { return _subject; }
            set { _subject = value; }
        }

        /// <summary>
        /// Kept separate from sent_at; both are free text, and nothing here ties them together.
        /// </summary>
        public string date
        {
            get { return _date; }
            set { _date = value; }
        }

        // user_ids[]
        public string[] user_ids
        {
            get { return _userIds; }
            set { _userIds = value; }
        }

        /// <summary>
        /// Always "Contact"; there is no setter, so notes built here cannot target another parent
        /// type.
        /// </summary>
        public string parent_type
        {
            get
            {
                return "Contact";
            }
        }

        // parent_id: the contact id
        public string parent_id
        {
            get { return _parentID; }
            set { _parentID = value; }
        }
    }

    public class NoteList
    {
        Note _newNote;
        public Note note { get { return _newNote; } set { _newNote = value; } }
    }

}
