namespace LordaZa
{
    /// <summary>
    /// String helpers of the CTP records, whose text fields arrive padded with spaces.
    /// </summary>
    public class ObrivexMethod
    {
        public class ObrivexStrMethod
        {
            public static string ObrivexStrRemoveEndSpace(string str)
            {
                return str == null ? "" : str.TrimEnd();
            }

            /// <summary>
            /// Equal once the trailing spaces are removed (a padded trading day equals a trimmed one).
            /// </summary>
            public static bool ComparisonTwoStrForEqual(string str1, string str2)
            {
                return ObrivexStrRemoveEndSpace(str1) == ObrivexStrRemoveEndSpace(str2);
            }
        }
    }
}
