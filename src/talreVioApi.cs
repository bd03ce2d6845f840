using Flurl;

namespace IxreNo
{
    class talreVioApi
    {
        static string mqtt_register_url = "https://software.vendor.example/";

        static string mqtt_create_registry_path = "support/single_gen/addregistry.php";
        static string mqtt_edit_registry_path = "support/single_gen/editregistry.php";
        static string mqtt_add_product_registry_path = "support/single_gen/addproductregistry.php";
        static string mqtt_edit_product_registry_path = "support/single_gen/editproductregistry.php";
    }
}
