using Flurl.Http;
using System;

namespace IxreNo
{
    /// <summary>
    /// Client of the order server at Settings.OrderServerURL. login posts the user's credentials
    /// to "login" and keeps them only when the server accepts them; import_order posts an order
    /// number with those credentials to "order" and reads the Order the server returns. Any
    /// refusal by the server throws, so an order is never imported without an accepted login.
    /// </summary>
    static class FenvedorDRMOrder
    {
        private const string LOGIN = "login";
        private const string ORDER = "order";

        private static string user_name;
        private static string password;

        public static bool login(string userEmail, string userPassword)
        {
            user_name = null;
            password = null;
            try
            {
                (Properties.Settings.Default.OrderServerURL + LOGIN)
                    .PostJsonAsync(new { username = userEmail, password = userPassword }).Wait();
            }
            catch (Exception)
            {
                return false;
            }
            user_name = userEmail;
            password = userPassword;
            return true;
        }

        public static Order import_order(string orderNumber)
        {
            if (user_name == null)
            {
                throw new InvalidOperationException("Not logged in");
            }
            return (Properties.Settings.Default.OrderServerURL + ORDER)
                .PostJsonAsync(new { order_number = orderNumber, credentials = new { username = user_name, password = password } })
                .ReceiveJson<Order>().Result;
        }
    }
}
