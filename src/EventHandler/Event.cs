/*
 * Models calendar events in two shapes. EventParam is listed through EventList with total_count,
 * and its start_at and end_at are DateTime values, so Newtonsoft.Json parses them on read.
 * NewEvent wraps a NewEventEntry under an "event" key for creation. That entry's times are plain
 * strings, so the caller decides their text format, and it has no id.
 */
using System;
using Newtonsoft.Json;
namespace KarmaHelper.EventHandler
{
    public class EventParam
    {
        string _eventID;
        public string id { get { return _eventID; } set { _eventID = value; } }

        string _subject;
        public string name { get { return _subject; } set { _subject = value; } }

        string _body;
        public string content { get { return _body; } set { _body = value; } }

        string _location;
        public string where { get { return _location; } set { _location = value; } }


        bool _isAllDay;
        public bool all_day { get { return _isAllDay; } set { _isAllDay = value; } }

        /// <summary>
        /// When start_at is missing from the JSON, this keeps DateTime.MinValue.
        /// </summary>
        DateTime _startTime;
        public DateTime start_at { get { return _startTime; } set { _startTime = value; } }

        DateTime _endTime;
        public DateTime end_at { get { return _endTime; } set { _endTime = value; } }

        string _karmacalID;
        public string calendar_id { get { return _karmacalID; } set { _karmacalID = value; } }

    }

    public class EventList
    {
        EventParam[] _eventParam;
        int _Totalcount;
        /// <summary>
        /// Read from the results key, although the property is named eventParam.
        /// </summary>
        [JsonProperty("results")]
        public EventParam[] eventParam { get { return _eventParam; } set { _eventParam = value; } }
        [JsonProperty("total_count")]
        public int Totalcount { get { return _Totalcount; } set { _Totalcount = value; } }
    }
   
    public class NewEvent
    {
        NewEventEntry _newEventEntry;
        [JsonProperty("event")]
        public NewEventEntry newEventEntry { get { return _newEventEntry; } set { _newEventEntry = value; } }
    }

    public class NewEventEntry
    {
        string _subject;
        public string name { get { return _subject; } set { _subject = value; } }
    
        string _body;
        public string content { get { return _body; } set { _body = value; } }
        
        string _location;
        public string where { get { return _location; } set { _location = value; } }
    
        /// <summary>
        /// Because this is a bool, it is false when never set.
        /// </summary>
        bool _isAllDay;
        public bool all_day { get { return _isAllDay; } set { _isAllDay = value; } }
    
        /// <summary>
        /// Sent exactly as given; nothing here checks or formats the date text.
        /// </summary>
        string _startTime;
        public string start_at { get { return  _startTime; } set { _startTime = value; } }
    
        string _endTime;
        public string end_at { get { return _endTime; } set { _endTime = value; } }
    
        string _karmacalID;
        public string calendar_id { get { return _karmacalID; } set { _karmacalID = value; } }


    }


}
