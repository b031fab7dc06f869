/*
 * Declares an empty class with only a parameterless public constructor.
 */
namespace OblaRa
{
    public class ObrivexLabelFenLeiForGuPiao
    {
        public ObrivexLabelFenLeiForGuPiao() { }
    }
}
