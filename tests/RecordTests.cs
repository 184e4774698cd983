/*
 * Round-trips calendar, event, task, note and install records through Newtonsoft.Json and checks
 * the JSON names each type reads or writes. Tests on the write side either compare the exact
 * output string or parse it into a JObject to check names and fixed values. Tests on the read side
 * deserialize literal pages and compare the bound members.
 */
using System;
using KarmaHelper;
using KarmaHelper.CalendarHandler;
using KarmaHelper.EventHandler;
using KarmaHelper.InstallerHandler;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

public class CalendarAndEventTests
{
    [Fact]
    public void CalendarListIsRead()
    {
        var list = JsonConvert.DeserializeObject<CalendarList>(
            @"{""results"":[{""title"":""Work"",""id"":""3"",""color"":""#ff0000""},{""title"":""Home"",""id"":""4"",""color"":""#00ff00""}]}");

        Assert.Equal(2, list.results.Length);
        // Reading index 1 checks that the second calendar keeps its place and that all three
        // fields bind.
        Assert.Equal(("Home", "4", "#00ff00"), (list.results[1].title, list.results[1].id, list.results[1].color));
    }

    [Fact]
    public void NewCalendarIsWrittenUnderCalendar()
    {
        var json = JsonConvert.SerializeObject(new NewCalendar { calendar = new Calendar { title = "Work" } });

        // The exact string shows that only the title is written inside "calendar", with no other
        // key.
        Assert.Equal(@"{""calendar"":{""title"":""Work""}}", json);
    }

    [Fact]
    public void PageOfEventsIsReadFromResults()
    {
        // The page's results bind to eventParam and total_count binds to Totalcount.
        var list = JsonConvert.DeserializeObject<EventList>(@"{""results"":[{""id"":""8"",""name"":""Review"",
            ""all_day"":true,""calendar_id"":""3"",""start_at"":""2026-03-01T09:00:00Z"",""end_at"":""2026-03-01T10:30:00Z""}],
            ""total_count"":12}");

        Assert.Equal(12, list.Totalcount);
        var e = Assert.Single(list.eventParam);
        Assert.Equal(("8", "Review", true, "3"), (e.id, e.name, e.all_day, e.calendar_id));
        // start_at is bound as a UTC DateTime. The span from 09:00 to 10:30 comes to 90 minutes,
        // which checks that both ends were parsed.
        Assert.Equal(new DateTime(2026, 3, 1, 9, 0, 0, DateTimeKind.Utc), e.start_at);
        Assert.Equal(TimeSpan.FromMinutes(90), e.end_at - e.start_at);
    }

    [Fact]
    public void EventWithNullStartThrows()
    {
        // A null start_at makes the whole deserialize fail with JsonSerializationException. It
        // does not leave a default start.
        Assert.Throws<JsonSerializationException>(() => JsonConvert.DeserializeObject<EventList>(
            @"{""results"":[{""id"":""8"",""start_at"":null,""end_at"":""2026-03-01T10:30:00Z""}]}"));
    }

    [Fact]
    public void NewEventIsWrittenUnderEventWithTimesAsGiven()
    {
        // The times are plain strings in two different layouts.
        var entry = new NewEventEntry { name = "Review", calendar_id = "3", start_at = "2026-03-01 09:00", end_at = "01/03/2026 10:30" };

        // The entry is written under the "event" key, although the member is named newEventEntry.
        var ev = JObject.Parse(JsonConvert.SerializeObject(new NewEvent { newEventEntry = entry }))["event"];

        Assert.Equal("Review", (string)ev["name"]);
        Assert.Equal("3", (string)ev["calendar_id"]);
        // ToString(Formatting.None) keeps the quotes, so each time string passes through exactly
        // as given and is not reformatted as a date.
        Assert.Equal(@"""2026-03-01 09:00""", ev["start_at"].ToString(Formatting.None));
        Assert.Equal(@"""01/03/2026 10:30""", ev["end_at"].ToString(Formatting.None));
    }
}

public class TaskNoteAndInstallTests
{
    [Fact]
    public void PageOfTasksIsRead()
    {
        // The second task has no complete or has_reminder keys, and the assert at the end expects
        // both to read as false.
        var page = JsonConvert.DeserializeObject<TaskHndlerMain>(@"{""results"":[
            {""id"":""1"",""body"":""Call back"",""due_on"":""2026-03-02"",""due_at"":""2026-03-02T15:00:00Z"",""complete"":true,""has_reminder"":true},
            {""id"":""2"",""body"":""Send quote""}],""total_count"":7}");

        Assert.Equal(7, page.Totalcount);
        var first = page.results[0];
        // due_at stays the raw string from the reply and is not converted to a date.
        Assert.Equal(("Call back", "2026-03-02", "2026-03-02T15:00:00Z"), (first.body, first.due_on, first.due_at));
        Assert.True(first.complete && first.has_reminder);
        Assert.False(page.results[1].complete || page.results[1].has_reminder);
    }

    [Fact]
    public void TaskIsWritten()
    {
        var json = JsonConvert.SerializeObject(new TaskItemToKarma { body = "Call back", description = "re: quote", due_on = "2026-03-02", created_at = "2026-03-01" });

        // The exact string fixes the key order body, description, due_on, created_at, and shows
        // that no other key is written.
        Assert.Equal(@"{""body"":""Call back"",""description"":""re: quote"",""due_on"":""2026-03-02"",""created_at"":""2026-03-01""}", json);
    }

    [Fact]
    public void MailIsWrittenAsNoteOnContact()
    {
        var note = new Note { body = "Hello", subject = "Quote", from = "a@example.com", user_ids = new[] { "4", "9" }, parent_id = "17" };

        var n = JObject.Parse(JsonConvert.SerializeObject(new NoteList { note = note }))["note"];

        // contact_type_id "1" and parent_type "Contact" are never set on the Note, so Note
        // supplies them. Only parent_id comes from the caller.
        Assert.Equal(("1", "Contact", "17"), ((string)n["contact_type_id"], (string)n["parent_type"], (string)n["parent_id"]));
        Assert.Equal(("Hello", "Quote", "a@example.com"), ((string)n["body"], (string)n["subject"], (string)n["from"]));
        Assert.Equal(new[] { "4", "9" }, n["user_ids"].ToObject<string[]>());
    }

    [Fact]
    public void InstallIsReportedWithFixedFields()
    {
        // PluginVersion, OutlookVersion and OSBit are written as version, software_version and
        // os_bitrate, next to four fixed fields.
        var json = JObject.Parse(JsonConvert.SerializeObject(new InstallerInfo { PluginVersion = "2.1", OutlookVersion = "16.0", OSBit = "64" }));

        Assert.Equal(("app_installed", "outlook", "desktop plugin", "Outlook"),
            ((string)json["user_action"], (string)json["integration"], (string)json["type"], (string)json["software_name"]));
        Assert.Equal(("2.1", "16.0", "64"), ((string)json["version"], (string)json["software_version"], (string)json["os_bitrate"]));
        // os_name is present in the output with a null value rather than left out.
        Assert.Equal(JTokenType.Null, json["os_name"].Type);
    }
}
