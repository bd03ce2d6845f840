using Flurl;

namespace IxreNo
{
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
    }

    public class varsityMqttRegistry : varsityRegistry
    {



        public varsityMqttRegistry(string name) : base("mqtt", name) { }


    }

    public class varsityProductRegistry
    {


        public varsityProductRegistry() { }
    }
}
