/*
 * Holds an x and y pair of 32-bit integers as one value.
 */
namespace LordaZa
{       
  /// <summary>
  /// A value type, so assignment copies both fields; default is (0, 0).
  /// </summary>
  public  struct POINTAPI
    {
        public int x;
        public int y;
    }
}
