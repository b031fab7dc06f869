namespace LorvaRia
{
    /// <summary>
    /// Which index labels ObrivexZhiShuJiShan rounds to 1 or 2 decimals: a product's index takes
    /// the label ending in 00 ("每100个递增"), so the 100 index is every label divisible by 100, the
    /// 200 index every label divisible by 200.
    /// </summary>
    public class ObrivexQihuoConfig
    {
        public static bool ObrivexIsZhiShu100(int label)
        {
            return label % 100 == 0;
        }

        public static bool ObrivexIsZhiShu200(int label)
        {
            return label % 200 == 0;
        }
    }
}
