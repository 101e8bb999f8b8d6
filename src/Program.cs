/*
 * Checks a licence against a remote HTTP endpoint. isAuthorized hashes the current user's
 * Documents folder path with MD5 into a hex key and sends that key, the licence number and the bot
 * name as query parameters in an empty-body POST made by MakeRequest. The licence counts as
 * authorized only when the response body equals that key exactly. Any other reply, including a
 * formatted HTTP error, is handed back through message. getMachineSig separately joins motherboard
 * serial numbers read through WMI.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using System.Text;
using System.IO;
using System.Management;

namespace ArbitrageMaximum
{
    public class Security
    {
        /// <summary>
        /// Set once by the static constructor, before any static member runs.
        /// </summary>
        private static string url;

        static Security()
        {
            url = ("http://licensing.example/UserDatabase/auth.php");
        }

        /// <summary>
        /// Returns true only when the server echoes the key. Otherwise message holds the raw reply,
        /// or an empty string when a non-protocol network failure left no text. A null
        /// licence_number throws at Trim.
        /// </summary>
        public static bool isAuthorized(string licence_number, string botname, out string message)
        {
            bool result = false;
            message = "";
            string encrypted_client_machine_key = GetPersonalFolderHash();
            // All values travel in the query string, and the body is an empty string, so
            // MakeRequest sends zero bytes.
            string response = MakeRequest("", string.Concat(new string[]
            {
                url,
                ("?licence_number="),
                licence_number.Trim(),
                ("&botname="),
                botname,
                ("&machine_key="),
                encrypted_client_machine_key
            }));
            // Exact, case-sensitive comparison against the uppercase hex key.
            if (!(encrypted_client_machine_key == response))
            {
                message = response;
            }
            else
            {
                result = true;
            }
            return result;
        }

        // Get the hash of the personal folder of user 
        private static string GetPersonalFolderHash()
        {
            // check the personal folder of user from Environment class by passing Personal enumeration 
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            return Security.EncryptMd5(folder);
        }

        private static string EncryptMd5(object str)
        {
            System.Security.Cryptography.MD5CryptoServiceProvider x = new System.Security.Cryptography.MD5CryptoServiceProvider();

            // Encoding.Default follows the system code page, so the same path can hash differently
            // on machines with different code pages.
            byte[] bs = Encoding.Default.GetBytes((string)str);

            bs = x.ComputeHash(bs);

            // BitConverter gives pairs like "AB-CD-..."; removing the dashes leaves 32 uppercase
            // hex characters for the 16-byte hash.
            string output = BitConverter.ToString(bs).Replace(("-"), "");
            return output;
        }

        private static string MakeRequest(object parameters, object url)
        {
            string message;
            string text = ("");
            try
            {
                byte[] requestBytes = Encoding.ASCII.GetBytes((string)parameters);
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create((string)url);
                request.Method = (("POST"));
                request.ContentType = ("application/x-www-form-urlencoded");
                // Set before GetRequestStream, because the length goes out with the headers.
                request.ContentLength = (long)requestBytes.Length;
                using (Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(requestBytes, 0, requestBytes.Length);
                    requestStream.Close();
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        StringBuilder builder = new StringBuilder();
                        builder.Append(reader.ReadToEnd());
                        text = builder.ToString();
                    }
                    response.Close();
                }
            }
            catch (WebException exception)
            {
                // Only ProtocolError carries a server response, so other statuses, such as
                // timeouts, fall through and return empty text; exceptions other than WebException
                // reach the caller.
                WebExceptionStatus status = exception.Status;
                bool flag = status == WebExceptionStatus.ProtocolError;
                if (flag)
                {
                    using (HttpWebResponse response2 = (HttpWebResponse)exception.Response)
                    {
                        using (StreamReader reader2 = new StreamReader(exception.Response.GetResponseStream()))
                        {
                            StringBuilder builder2 = new StringBuilder();
                            builder2.Append(reader2.ReadToEnd());
                            text = builder2.ToString();
                        }
                        // For example, a 404 with body "x" becomes "Status: 404  NotFound  x".
                        message = (("Status: ")) + Convert.ToString((int)response2.StatusCode) + (("  ")) + Convert.ToString(response2.StatusCode) + (("  ")) + text.ToString();
                    }
                    return message;
                }
            }
            message = text;
            return message;
        }

        private static string getMachineSig()
        {
            string encryptedname = string.Empty;
            using (ManagementObjectSearcher win32_computersystem_object = new ManagementObjectSearcher(("select * from Win32_BaseBoard")))
            {
                foreach (ManagementObject win32_computersystem in win32_computersystem_object.Get())
                {
                    // Each board's serial has its dots removed and is appended with no separator.
                    encryptedname += win32_computersystem[("SerialNumber")].ToString().Replace(("."), "");
                }
            }
            return encryptedname;
        }
    }
}
