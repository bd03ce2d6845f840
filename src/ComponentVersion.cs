namespace IxreNo
{
    /// <summary>
    /// A firmware component and its version on the update server (allversions.php).
    /// </summary>
    public class ComponentVersion
    {
        public string ComponentName { get; }
        public string Version { get; }

        public ComponentVersion(string componentName, string version)
        {
            ComponentName = componentName;
            Version = version;
        }
    }
}
