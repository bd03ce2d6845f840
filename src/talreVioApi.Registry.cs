using Flurl;
using Flurl.Http;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace IxreNo
{
    partial class talreVioApi
    {
        static string mqtt_register_url = "https://software.vendor.example/";

        static string mqtt_create_registry_path = "support/single_gen/addregistry.php";
        static string mqtt_edit_registry_path = "support/single_gen/editregistry.php";
        static string mqtt_add_product_registry_path = "support/single_gen/addproductregistry.php";
        static string mqtt_edit_product_registry_path = "support/single_gen/editproductregistry.php";
        static string mqtt_find_registry_path = "support/single_gen/findregistry.php";
        static string mqtt_find_product_registry_path = "support/single_gen/findproductregistry.php";

        // The registry answers {"id": n} for a registry entry (-1 or no id: none), and
        // {"products": [{"id", "serial_number", "password"}, ...]} for a product search.
        public static JObject find_registry(Dictionary<string, object> entry, string adminPassword)
        {
            return post(mqtt_find_registry_path, entry, adminPassword);
        }

        public static JObject create_registry(Dictionary<string, object> entry, string adminPassword)
        {
            return post(mqtt_create_registry_path, entry, adminPassword);
        }

        public static JObject edit_registry(Dictionary<string, object> entry, string adminPassword)
        {
            return post(mqtt_edit_registry_path, entry, adminPassword);
        }

        public static JObject find_product_registry(Dictionary<string, object> entry, string adminPassword)
        {
            return post(mqtt_find_product_registry_path, entry, adminPassword);
        }

        public static JObject add_product_registry(Dictionary<string, object> entry, string adminPassword)
        {
            return post(mqtt_add_product_registry_path, entry, adminPassword);
        }

        public static JObject edit_product_registry(Dictionary<string, object> entry, string adminPassword)
        {
            return post(mqtt_edit_product_registry_path, entry, adminPassword);
        }

        /// <summary>
        /// The "id" of a reply, or -1 when there is none (no entry, or no reply).
        /// </summary>
        public static int reply_id(JObject reply)
        {
            return (int?)reply?["id"] ?? -1;
        }

        /// <summary>
        /// POSTs the entry as JSON with the admin credentials. The reply, or null when the registry
        /// cannot be reached or answers with an error.
        /// </summary>
        static JObject post(string path, Dictionary<string, object> entry, string adminPassword)
        {
            entry["credentials"] = new Dictionary<string, object> { { "password", adminPassword } };
            try
            {
                return JObject.Parse(mqtt_register_url.AppendPathSegment(path).PostJsonAsync(entry).ReceiveString().Result);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
