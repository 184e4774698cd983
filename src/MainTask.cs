/*
 * Holds task JSON. TaskHndlerMain reads a listing as TaskHandler.Results entries with total_count,
 * and TaskItemToKarma carries the four string fields sent for a task.
 */
using Newtonsoft.Json;

namespace KarmaHelper
{
    public class TaskHndlerMain
    {
        TaskHandler.Results[] _results;
        int _Totalcount;
        public TaskHandler.Results[] results { get { return _results; } set { _results = value; } }
        [JsonProperty("total_count")]
        public int Totalcount { get { return _Totalcount; } set { _Totalcount = value; } }
    }


    public class TaskItemToKarma
    {
        string _content;
        string _description;
        string _due_on;
        string _created_at;

        /// <summary>
        /// Exposed as body although the field is _content; the key follows the property name.
        /// </summary>
        public string body { get { return _content; } set { _content = value; } }
        public string description { get { return _description; } set { _description = value; } }
        public string due_on { get { return _due_on; } set { _due_on = value; } }
        public string created_at { get { return _created_at; } set { _created_at = value; } }
    }
}
