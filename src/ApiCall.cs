using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Net.Http;


namespace IxreNo{
    ///<summary>
    ///Calls Post with the provided arguements 
    ///Builds the URI based on the SoftwareSubDirectories dictionary 
    ///Needed Data:
    ///string server: base path of the api server
    ///SupportedSoftwareEnum application: what specfic api call to make for which applications ie Score Os or Firmware
    ///string page: which page to call ie allversions.php will return all versions of the firmware
    ///string payload: the exectued data needed. 
    ///</summary>
    class ApiCall
    {

    /// <summary>
    /// Applications missing here make the lookup in Post throw KeyNotFoundException, so every value
    /// Post may receive needs an entry.
    /// </summary>
    private static readonly Dictionary<SupportedSoftwareEnum, string>
        SoftwareSubDirectories = new Dictionary<SupportedSoftwareEnum, string>
        {
            {SupportedSoftwareEnum.SCOREOS, "scoreos"},
            {SupportedSoftwareEnum.VARSITYLOADER, "loader"},
            {SupportedSoftwareEnum.FIRMWARE, "firmware"},
            {SupportedSoftwareEnum.CLOSEDBOM, "closedbom"},
        };


    ///<param name="server"> Base path of the server to call </param>
    ///<param name="application"> Application whose sub directory is used </param>
    ///<param name="page"> Page to call </param>
    ///<param name="payload"> Body sent with the request </param>
    ///<returns> The response body as a string </returns>
    public static string Post(string server, SupportedSoftwareEnum application, string page, string payload)
        {
            // Blocks the calling thread until the whole exchange is done, and a new HttpClient is
            // created and disposed for every call. A failed request surfaces from Wait as an
            // AggregateException.
            using (var httpClient = new HttpClient())
            {

                var softwareSubDir = SoftwareSubDirectories[application];
                // With server "S", FIRMWARE and page "allversions.php" this gives
                // "S/support/firmware/allversions.php". A trailing slash on server would double
                // the separator.
                var url = $"{server}/support/{softwareSubDir}/{page}";

                // StringContent built from only a string is sent as UTF-8 text/plain, not
                // application/json.
                var data = new StringContent(payload);

                var response = httpClient.PostAsync(url, data);
                response.Wait();

                // The status code is not checked, so whatever body comes back is returned.
                var result = response.Result.Content;


                var task = result.ReadAsStringAsync();
                task.Wait();
                string resultJson = task.Result;
                
                return resultJson;


             
            }
        }

    }

    /// <summary>
    /// All versions class
    /// Calls all version of the firmware
    /// Needed arguements:
    /// string server: base url of the api server
    /// string env: unknown
    /// string application: "Firmware"
    /// </summary>
    public class GetAllVersions
    {
        static readonly string page = "allversions.php";

        /// <param name="server"> Server to call to get all versions </param>
        /// <param name="env"> the api environment (unknown at this time) </param>
        /// <param name="application"> which application type to call "Firmware" </param>
        /// <returns> list of ComponentVersion - class for processing the device firmware information </returns>
        public static List<ComponentVersion> versions(string server, string env, SupportedSoftwareEnum application)
        {
            List<ComponentVersion> versions = new List<ComponentVersion>();

            // Doubled braces are string.Format escapes for literal braces. env is inserted
            // verbatim, so it must not contain quotes or backslashes.
            var payload = "{{\"product_id\":\"firmware\", \"environment_id\": \"{0}\"}}";
            var requestPayload = string.Format(payload, env);

            string response =
                ApiCall.Post(server, application, page, requestPayload);

            //This takes the json response and places it into a c# json object.
            //https://www.newtonsoft.com/json
            JObject parsedResponse = JObject.Parse(response);

            //Parses the json object into a list of ComponentVersions
            foreach (var pair in parsedResponse)
            {

                // Each top-level property becomes one entry, in reply order. A string value yields
                // its unquoted text, so {"A":"1.2"} gives ("A", "1.2"). JObject.Parse above throws
                // unless the reply is a JSON object.
                var tempComponentVersion = new ComponentVersion(pair.Key, pair.Value.ToString());

                versions.Add(tempComponentVersion);
            }
            

            return versions;
        }
    }
}
