namespace LorvaRia
{
    public partial class ObrivexGetLabelAndName
    {
        /// <summary>
        /// The product code of an instrument: "cu1602" gives "cu", "c1602" gives "c".
        /// </summary>
        public static string GetQiHuoPzForIntruments(string instrum)
        {
            string[] szInstrum = ObrivexStringToSz(instrum);
            if (szInstrum.Length < 1) return "";
            string pinZhong = szInstrum[0];
            if (szInstrum.Length > 1 && szInstrum[1][0] > '9')
                pinZhong += szInstrum[1];
            return pinZhong;
        }
    }
}
