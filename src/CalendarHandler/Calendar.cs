/*
 * Holds calendar JSON. CalendarList reads a listing as an array of results entries, each with a
 * title, id and color. NewCalendar wraps a Calendar that has only a title for creation.
 */
namespace KarmaHelper.CalendarHandler
{
    public class results
    {
        string _title;
        public string title { get { return _title; } set { _title = value; } }

        string _id;
        public string id { get { return _id; } set { _id = value; } }

        string _color;
        public string color { get { return _color; } set { _color = value; } }
    }

    public class CalendarList
    {
        private results[] _results;
        public results[] results { get { return _results; } set { _results = value; } }
    }

    public class NewCalendar
    {
        private Calendar _Calendar;
        /// <summary>
        /// The explicit key makes the body nest as calendar.title.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("calendar")]
        public Calendar calendar { get { return _Calendar; } set { _Calendar = value; } }

    }

    public class Calendar
    {
        string _title;
        public string title { get { return _title; } set { _title = value; } }
    }
}
