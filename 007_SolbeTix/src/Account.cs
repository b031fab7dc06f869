namespace SolbeTix
{
    public class Account
    {
        public float QuanYiDongTai;
    }
}
