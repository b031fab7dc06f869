using System;

namespace SolbeTix
{
    [Serializable]
    public class Account
    {
        public float QuanYiDongTai;
    }
}
