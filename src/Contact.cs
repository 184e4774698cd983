/*
 * Describes contact payloads for Newtonsoft.Json. ContactTokarma wraps one Contact under a
 * "contact" key for sending, and Contact nests one Company and one each of Addresses,
 * PhoneNumbers, Emails and Websites. ContactRoot reads a listing back as an array of
 * ContactHandler.Results together with total_count. Properties without an attribute use their own
 * snake_case names as JSON keys.
 */
using Newtonsoft.Json;
namespace KarmaHelper
{
    public class Addresses
    {
        private string _street;
        public string street { get { return _street; } set { _street = value; } }

        private string _city;
        public string city { get { return _city; } set { _city = value; } }
        private string _state;
        public string state { get { return _state; } set { _state = value; } }

        private string _country;
        public string country { get { return _country; } set { _country = value; } }

        private string _postalCode;
        /// <summary>
        /// Serialized under the property name postal_code, not the field's camel-case name.
        /// </summary>
        public string postal_code { get { return _postalCode; } set { _postalCode = value; } }
    }

    public class Company
    {
        private string _name;
        public string name { get { return _name; } set { _name = value; } }

        private string _id;
        public string id { get { return _id; } set { _id = value; } }
    }

    /// <summary>
    /// Outgoing contact body. Each nested object is a single instance, so at most one address,
    /// phone, email and website is sent per contact.
    /// </summary>
    public class Contact
    {
        string _firstName;
        public string first_name { get { return _firstName; } set { _firstName = value; } }
        string _lastName;
        public string last_name { get { return _lastName; } set { _lastName = value; } }
        
        string _position;
        public string position { get { return _position; } set { _position = value; } }
        
        string _background;
        public string background { get { return _background; } set { _background = value; } }
       
        string _department;
        public string department { get { return _department; } set { _department = value; } }

        Company _company;
        [JsonProperty("company")]
        public Company company { get { return _company; } set { _company = value; } }

        Addresses _Addresses;
        /// <summary>
        /// The property is named address but the key is addresses, so removing this attribute would
        /// change the JSON key.
        /// </summary>
        [JsonProperty("addresses")]
        public Addresses address { get { return _Addresses; } set { _Addresses = value; } }

        PhoneNumbers _PhoneNumbers;
        [JsonProperty("phone_numbers")]
        public PhoneNumbers phone_numbers { get { return _PhoneNumbers; } set { _PhoneNumbers = value; } }

        Emails _Emails;
        [JsonProperty("emails")]
        public Emails emails { get { return _Emails; } set { _Emails = value; } }

        Websites _Websites;
        [JsonProperty("websites")]
        public Websites websites { get { return _Websites; } set { _Websites = value; } }

    }

    /// <summary>
    /// Outer envelope, so the sent JSON has the form {"contact": {...}}.
    /// </summary>
    public class ContactTokarma
    {
        Contact _Contact;
        [JsonProperty("contact")]
        public Contact contact { get { return _Contact; } set { _Contact = value; } }
    
    }

    public class ContactRoot
    {

        int _Totalcount;
        /// <summary>
        /// Each entry uses the list-side contact shape, which holds arrays of addresses, emails,
        /// phones and websites rather than single objects.
        /// </summary>
        ContactHandler.Results[] _Results;
        public ContactHandler.Results[] results { get { return _Results; } set { _Results = value; } }
        [JsonProperty("total_count")]
        public int Totalcount { get { return _Totalcount; } set { _Totalcount = value; } }

    }

    public class Emails
    {

        string _email;
        public string email { get { return _email; } set { _email = value; } }

        /// <summary>
        /// This property is get-only, so every serialized Emails carries "2" as its type id, and a
        /// value in incoming JSON cannot be stored here.
        /// </summary>
        [JsonProperty("secondary_email_type_id")]
        public string id
        {
            get
            {
                return "2";
            }
        
        }
    }
    public class PhoneNumbers
    {

        string _number;
        public string number { get { return _number; } set { _number = value; } }

        /// <summary>
        /// Follows the same pattern as Emails.id: a fixed "2" is sent as the phone number type id,
        /// and there is no setter.
        /// </summary>
        [JsonProperty("phone_number_type_id")]
        public string id
        {
            get
            {
                return "2";
            }

        }
    }



}
