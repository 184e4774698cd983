/*
 * Holds one contact as returned in a listing and is filled through ContactRoot.results, with
 * property names doubling as JSON keys. Unlike Contact, emails, phone_numbers, addresses and
 * websites arrive here as arrays. They reuse the Emails, PhoneNumbers, Addresses and Websites
 * classes, whose constant id properties cannot take incoming type ids.
 */
namespace KarmaHelper.ContactHandler
{
    public class Results  
    {
        string _id;
        public string id { get { return _id; } set { _id = value; } }
        string _firstName;
        public  string first_name { get { return _firstName; } set { _firstName = value; } }
        string _lastName;
        public string last_name { get { return _lastName; } set { _lastName = value; } }
        /// <summary>
        /// Only this shape carries private_notes and id; Contact has neither.
        /// </summary>
        string _privateNotes;
        public string private_notes { get { return _privateNotes; } set { _privateNotes = value; } }
        string _department;
        public string department { get { return _department; } set { _department = value; } }
        string _position;
        public string position { get { return _position; } set { _position = value; } }
        string _background;
        public string background { get { return _background; } set { _background = value; } }
        Company _company;
        public Company company { get { return _company; } set { _company = value; } }

        Emails[] _emails;
        public Emails[] emails { get { return _emails; } set { _emails = value; } }

        PhoneNumbers[] _phoneNumbers;
        public PhoneNumbers[] phone_numbers { get { return _phoneNumbers; } set { _phoneNumbers = value; } }

        Addresses[] _Addresses;
        public Addresses[] addresses { get { return _Addresses; } set { _Addresses = value; } }

        Websites[] _Websites;
        public Websites[] websites { get { return _Websites; } set { _Websites = value; } }
    }
}
