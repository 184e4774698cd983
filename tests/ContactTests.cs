/*
 * Checks how the contact types map to and from JSON with Newtonsoft.Json. One test serializes a
 * new contact wrapped in ContactTokarma and reparses the output as a JObject, so it checks the
 * JSON names that are written rather than the C# members. The other tests deserialize pages into
 * ContactRoot and read back the bound fields. The shared Page string is also served over HTTP by
 * UtilitiesTests, whose asserts on the total and last name depend on it.
 */
using KarmaHelper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

public class ContactTests
{
    /// <summary>
    /// Holds one contact with every nested array filled, and a total_count of 41 that is larger
    /// than the one result, so the test can tell the page total apart from the result count.
    /// </summary>
    public const string Page = @"{""results"":[
        {""id"":""17"",""first_name"":""Ada"",""last_name"":""Byron"",""private_notes"":""met in May"",
         ""company"":{""id"":""5"",""name"":""Engines Ltd""},
         ""emails"":[{""email"":""ada@example.com""},{""email"":""ab@example.com""}],
         ""phone_numbers"":[{""number"":""555-0101""}],
         ""addresses"":[{""street"":""1 Mill Rd"",""city"":""Leeds"",""postal_code"":""LS1""}],
         ""websites"":[{""url"":""https://example.com""}]}],
        ""total_count"":41}";

    [Fact]
    public void NewContactIsWrittenUnderContactWithFixedTypeIds()
    {
        var body = new ContactTokarma
        {
            contact = new Contact
            {
                first_name = "Ada",
                company = new Company { name = "Engines Ltd" },
                address = new Addresses { street = "1 Mill Rd", postal_code = "LS1" },
                phone_numbers = new PhoneNumbers { number = "555-0101" },
                emails = new Emails { email = "ada@example.com" },
                websites = new Websites { url = "https://example.com" }
            }
        };

        // The "contact" key is cast to JObject, which fails if the wrapper writes the contact
        // under any other name.
        var contact = (JObject)JObject.Parse(JsonConvert.SerializeObject(body))["contact"];

        Assert.Equal("Ada", (string)contact["first_name"]);
        Assert.Equal("Engines Ltd", (string)contact["company"]["name"]);
        // The single Addresses value is written under "addresses" as one object, while a page read
        // back holds addresses as an array.
        Assert.Equal(JTokenType.Object, contact["addresses"].Type);
        Assert.Equal("LS1", (string)contact["addresses"]["postal_code"]);
        Assert.Equal("555-0101", (string)contact["phone_numbers"]["number"]);
        // No type ids are set in the initializer, yet the output carries "2" for phone and email
        // and "1" for website, so these values come from the types themselves.
        Assert.Equal("2", (string)contact["phone_numbers"]["phone_number_type_id"]);
        Assert.Equal("2", (string)contact["emails"]["secondary_email_type_id"]);
        Assert.Equal("1", (string)contact["websites"]["secondary_website_type_id"]);
    }

    [Fact]
    public void PageOfContactsIsRead()
    {
        var root = JsonConvert.DeserializeObject<ContactRoot>(Page);

        Assert.Equal(41, root.Totalcount);
        // Assert.Single fails unless results holds exactly one contact, and then returns that
        // contact.
        var ada = Assert.Single(root.results);
        Assert.Equal(("17", "Ada", "Byron", "met in May"), (ada.id, ada.first_name, ada.last_name, ada.private_notes));
        Assert.Equal("Engines Ltd", ada.company.name);
        // Array.ConvertAll keeps order, so this also checks that the emails are bound in the order
        // the page lists them.
        Assert.Equal(new[] { "ada@example.com", "ab@example.com" }, System.Array.ConvertAll(ada.emails, e => e.email));
        Assert.Equal("555-0101", ada.phone_numbers[0].number);
        Assert.Equal("Leeds", ada.addresses[0].city);
        Assert.Equal("https://example.com", ada.websites[0].url);
    }

    [Fact]
    public void ReplyTypeIdDoesNotBindAndMissingAddressesStayNull()
    {
        var root = JsonConvert.DeserializeObject<ContactRoot>(@"{""results"":[{""first_name"":""Bo"",
            ""emails"":[{""email"":""bo@example.com"",""secondary_email_type_id"":""9""}]}]}");

        // The id stays "2" even though the reply sends "9" under secondary_email_type_id, so that
        // name does not bind on read. The contact has no addresses key, and the array is left null
        // rather than empty.
        Assert.Equal("2", root.results[0].emails[0].id);
        Assert.Null(root.results[0].addresses);
    }
}
