/*
 * Holds one task as read from a task listing, with property names matching the JSON keys. Dates
 * arrive as unparsed strings, with due_on and due_at kept apart. The bool flags complete and
 * has_reminder default to false when their key is absent.
 */
namespace KarmaHelper.TaskHandler
{
    public class Results
    {
        string _id;
        string _content;
        string _dueOnDate;
        bool _isflagCompleted;
        string _createdDate;
        string _dueAtDate;
        bool _hasReminder;
        string _description;

        /// <summary>
        /// These fields exist only on the read side; the outgoing TaskItemToKarma has no id,
        /// due_at, complete or has_reminder.
        /// </summary>
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string body
        {
            get { return _content; }
            set { _content = value; }
        }

        public string due_on
        {
            get { return _dueOnDate; }
            set { _dueOnDate = value; }
        }

        public bool complete
        {
            get { return _isflagCompleted; }
            set { _isflagCompleted = value; }
        }

        public string created_at
        {
            get { return _createdDate; }
            set { _createdDate = value; }
        }

        public string due_at
        {
            get { return _dueAtDate; }
            set { _dueAtDate = value; }
        }
        public bool has_reminder
        {
            get { return _hasReminder; }
            set { _hasReminder = value; }
        }
        public string description
        {
            get { return _description; }
            set { _description = value; }
        }
    }
}
