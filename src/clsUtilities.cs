/*
 * Static helpers for COM cleanup and HTTP calls. Two methods return unsent JSON POST requests with
 * a 30-second timeout, and one downloads a URL with a GET.
 */
using System;
using System.Net;
using System.IO;
namespace KarmaHelper
{
    public class clsUtilities
    {
        /// <summary>
        /// Decrements a COM object's runtime wrapper count. Null is skipped, and a non-COM object
        /// makes ReleaseComObject throw.
        /// </summary>
        public static void Release(object myObject)
        {
            if (myObject != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(myObject);

            }
        }

        public static HttpWebRequest GetLoginResquest()
        {
            // Uses a fixed sign-in endpoint; the caller writes the JSON body and reads the
            // response.
            HttpWebRequest http = (HttpWebRequest)WebRequest.Create("https://app.karmacrm.com/accounts/sign_in");
            http.ContentType = "application/json";
            http.Method = "POST";
            http.Timeout = 30000;
            http.Accept = "application/json";
            return http;
        }

        public static HttpWebRequest GetResquest(string url)
        {
            HttpWebRequest http = (HttpWebRequest)WebRequest.Create(url);
            http.ContentType = "application/json";
            http.Timeout = 30000;
            http.Method = "POST";
            http.Accept = "application/json";
            return http;
        }

        public static String GetWebclientRequest(string url)
        {
            // The client is disposed after the download, and failures surface as WebException.
            using (WebClient client = new WebClient())
            {
                return client.DownloadString(url);
            }
        }
    }
}
