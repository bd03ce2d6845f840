using Flurl;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace IxreNo
{
    /// <summary>
    /// A named entry under a product. id starts at 0 and holds whatever the last find, create or
    /// update left, and entry() sends it with every request.
    /// </summary>
    public abstract class varsityRegistry
    {
        int id;
        string product;
        string name;


        public varsityRegistry(string product, string name)
        {
            this.product = product;
            this.name = name;

        }

        /// <summary>
        /// The id of the entry with this product and name, or -1 when there is none.
        /// </summary>
        public int find(string adminPassword)
        {
            // The result is kept in id, so a following update or entry() uses it.
            return id = talreVioApi.reply_id(talreVioApi.find_registry(entry(), adminPassword));
        }

        public int create(string adminPassword)
        {
            return id = talreVioApi.reply_id(talreVioApi.create_registry(entry(), adminPassword));
        }

        public void update(int id, string adminPassword)
        {
            // Set before entry() so the edit goes to the given id.
            this.id = id;
            talreVioApi.edit_registry(entry(), adminPassword);
        }

        Dictionary<string, object> entry()
        {
            return new Dictionary<string, object> { { "id", id }, { "product", product }, { "name", name } };
        }
    }

    public class varsityMqttRegistry : varsityRegistry
    {



        /// <summary>
        /// Every MQTT entry uses the product "mqtt".
        /// </summary>
        public varsityMqttRegistry(string name) : base("mqtt", name) { }


    }

    /// <summary>
    /// A product (a board, by serial number, with its password) under a registry entry.
    /// </summary>
    public class varsityProductRegistry
    {
        /// <summary>
        /// Stays -1 until find or create sets it, so a fresh create sends -1 as its id.
        /// </summary>
        public int id = -1;
        public int registry_id;
        public string serial_number;
        public string password;

        public varsityProductRegistry() { }

        /// <summary>
        /// The id of the product with this serial number under the registry entry, or -1.
        /// </summary>
        public int find(string adminPassword)
        {
            List<varsityProductRegistry> found = find_all(registry_id, serial_number, adminPassword);
            // Only the first match is used. Other products with the same serial number are
            // ignored.
            return id = found.Count > 0 ? found[0].id : -1;
        }

        public int create(string adminPassword)
        {
            return id = talreVioApi.reply_id(talreVioApi.add_product_registry(entry(), adminPassword));
        }

        public void update(string adminPassword)
        {
            talreVioApi.edit_product_registry(entry(), adminPassword);
        }

        /// <summary>
        /// The products under a registry entry; a null serial number matches all of them.
        /// </summary>
        public static List<varsityProductRegistry> find_all(int registryId, string serialNumber, string adminPassword)
        {
            List<varsityProductRegistry> products = new List<varsityProductRegistry>();
            Dictionary<string, object> search = new Dictionary<string, object> { { "registry_id", registryId }, { "serial_number", serialNumber } };
            JObject reply = talreVioApi.find_product_registry(search, adminPassword);
            // A null reply, or one with no products, gives an empty list instead of throwing.
            if (reply?["products"] == null)
                return products;
            foreach (JToken product in reply["products"])
            {
                // registry_id comes from the argument, not the reply. A missing or non-numeric id
                // throws on the cast, and a missing serial_number or password throws on ToString.
                products.Add(new varsityProductRegistry { id = (int)product["id"], registry_id = registryId, serial_number = product["serial_number"].ToString(), password = product["password"].ToString() });
            }
            return products;
        }

        Dictionary<string, object> entry()
        {
            return new Dictionary<string, object> { { "id", id }, { "registry_id", registry_id }, { "serial_number", serial_number }, { "password", password } };
        }
    }
}
