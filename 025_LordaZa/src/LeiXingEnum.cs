/*
 * Twenty-eight constants whose implicit values run from 0 to 27 in declared order, so reordering
 * the members changes those values.
 */
namespace LordaZa
{
    public enum LeiXingEnum
    {
        IF,
	    au,
	    cu,
	    ru,
	    fu,
	    al,
	    zn,
	    rb,
	    wr,
	    pb,
	    ag,
	    a,
	    y,
	    m,
	    c,
	    p,
	    l,
	    v,
	    j,
	    b,
	    SR,
	    WS,
	    CF,
	    TA,
	    ER,
	    RO,
	    ME,
	    WT,
    }
}
