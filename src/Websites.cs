/*
 * A website entry whose url is set by the caller and whose secondary_website_type_id is always the
 * constant "1".
 */
namespace KarmaHelper
{
    public class Websites
    {

        string _url;
        public string url { get { return _url; } set { _url = value; } }

        [Newtonsoft.Json.JsonProperty("secondary_website_type_id")]
        public string id
        {
            get
            {
                return "1";
            }

        }
    }
}
