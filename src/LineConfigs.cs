namespace IxreNo
{
    /// <summary>
    /// One line of the gas sign's line table. Public fields, so JavaScriptSerializer writes them
    /// as they are named for MC1Api.UpdateScoreboardGasConfigs.
    /// </summary>
    public class LineConfigs
    {
        public bool active;
        public string font;
        public bool message_line;
        public int position;
    }
}
