using System.Collections.Generic;

namespace IxreNo
{
    /// <summary>
    /// A sales order as the order server returns it (JSON with these names).
    /// </summary>
    class Order
    {
        public string quote_number;
        public List<Board> boards = new List<Board>();
    }

    /// <summary>
    /// One board of an order. id and serial_number may hold the {SHIP_MONTH}, {SHIP_YEAR} and
    /// {SO_NUMBER} placeholders that device setup fills in.
    /// </summary>
    class Board
    {
        public string id;
        public string part_number;
        public string device_name;
        public string platform;
        public string product_line;
        public string serial_number;
        public string sport;
    }
}
