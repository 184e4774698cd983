using System;
using KarmaHelper;
using Newtonsoft.Json;

// Reads a page of contacts from an http URL or a file and prints one line per contact.
if (args.Length != 1)
{
    Console.WriteLine("usage: dotnet run --project example -- <contacts URL or file>");
    return 1;
}

var root = JsonConvert.DeserializeObject<ContactRoot>(clsUtilities.GetWebclientRequest(args[0]));
foreach (var contact in root.results)
{
    var line = $"{contact.first_name} {contact.last_name}";
    if (contact.emails != null && contact.emails.Length > 0)
        line += $" <{contact.emails[0].email}>";
    if (contact.company != null)
        line += $", {contact.company.name}";
    Console.WriteLine(line);
}
Console.WriteLine($"{root.results.Length} of {root.Totalcount} contacts read");
return 0;
