using System.Collections.Generic;
using System.Security.Cryptography;

namespace IxreNo
{
    /// <summary>
    /// A row of the MQTT user grid: a board's MQTT login (customer id as user name, serial number
    /// as client id, password) and its entries in the vendor registry: the customer's MQTT registry
    /// entry and the board's product entry under it (-1 while not registered).
    /// </summary>
    class MqttUserClient
    {
        const string PASSWORD_CHARACTERS = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";

        public int registryId = -1;
        public int productRegistryId = -1;

        public string CustomerId { get; set; } = "";
        public string SerialNumber { get; set; } = "";
        public string Password { get; set; }
        /// <summary>
        /// Whether the login is in the registry (the grid's first column).
        /// </summary>
        public bool Saved { get { return registryId != -1 && productRegistryId != -1; } }

        /// <summary>
        /// A new login gets a random password of the given length.
        /// </summary>
        public MqttUserClient(int length)
        {
            byte[] random = new byte[length];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(random);
            }
            char[] password = new char[length];
            for (int i = 0; i < length; i++)
            {
                password[i] = PASSWORD_CHARACTERS[random[i] % PASSWORD_CHARACTERS.Length];
            }
            Password = new string(password);
        }

        public int find_registry(string adminPassword)
        {
            return registryId = new varsityMqttRegistry(CustomerId).find(adminPassword);
        }

        public int create_registry(string adminPassword)
        {
            return registryId = new varsityMqttRegistry(CustomerId).create(adminPassword);
        }

        public int find_product_registry(string adminPassword)
        {
            return productRegistryId = product().find(adminPassword);
        }

        public int create_product_registry(string adminPassword)
        {
            return productRegistryId = product().create(adminPassword);
        }

        /// <summary>
        /// Writes the row's customer id, serial number and password over its registry entries.
        /// </summary>
        public void update(string adminPassword)
        {
            new varsityMqttRegistry(CustomerId).update(registryId, adminPassword);
            product().update(adminPassword);
        }

        varsityProductRegistry product()
        {
            return new varsityProductRegistry { id = productRegistryId, registry_id = registryId, serial_number = SerialNumber, password = Password };
        }

        /// <summary>
        /// The registered logins of a customer; none when the customer is not in the registry.
        /// </summary>
        public static List<MqttUserClient> findMqttUserClient(string customerId, string adminPassword)
        {
            List<MqttUserClient> users = new List<MqttUserClient>();
            int registryId = new varsityMqttRegistry(customerId).find(adminPassword);
            if (registryId == -1)
                return users;
            foreach (varsityProductRegistry product in varsityProductRegistry.find_all(registryId, null, adminPassword))
            {
                users.Add(new MqttUserClient(0) { CustomerId = customerId, SerialNumber = product.serial_number, Password = product.password, registryId = registryId, productRegistryId = product.id });
            }
            return users;
        }
    }
}
