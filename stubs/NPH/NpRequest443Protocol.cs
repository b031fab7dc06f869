// Stand-in for NPH.NpRequest443Protocol of the vendor library NPH (not served): the feed's name table of products is
// not here, so a product id maps to itself, as its key and as its name.
namespace NPH
{
    public static class NpRequest443Protocol
    {
        public static string C172_Base64ToUTF8_Format_CinZhongWen(int id, out string key)
        {
            key = id.ToString();
            return key;
        }
    }
}
