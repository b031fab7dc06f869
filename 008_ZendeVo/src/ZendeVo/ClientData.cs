namespace ZendeVo
{
    public class ClientData
    {
        /// <summary>
        /// Folder that holds the plug-in folders (ObrivexConstForDirectory names); the working
        /// folder unless the host sets it.
        /// </summary>
        public static string ClientDataStoreBaseDir = System.IO.Directory.GetCurrentDirectory();
    }
}
