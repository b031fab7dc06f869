namespace SolbeTix
{
    public class ObrivexString
    {
        public const string name = "name";
        public const string type = "type";
        public const string valueDefaul = "valueDefaul";
        public const string valueCurrent = "valueCurrent";
    }
}
