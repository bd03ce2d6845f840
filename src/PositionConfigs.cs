namespace IxreNo
{
    /// <summary>
    /// One price/caption position of the gas sign. The five captions and prices are allocated
    /// here, so a reader that fills fewer of them leaves the rest at "" and 0.
    /// </summary>
    class PositionConfigs
    {
        public const int VALUES = 5;

        public string[] caption;
        public uint[] price;
        public byte length;
        public byte cycle_count;
        public byte end;
        public byte flags;
        public byte period;

        public PositionConfigs()
        {
            caption = new string[VALUES];
            price = new uint[VALUES];
            for (int i = 0; i < VALUES; i++)
            {
                caption[i] = "";
            }
        }
    }
}
