/*
 * Fills the window's jqbCtpServerDictForTrade collection with a fixed table of string keys, each
 * paired with a list of string values, all fetched from StringTable.GetConstant by integer index.
 * The single method runs the entries as one straight sequence of AddRangeReplicate calls inside a
 * try block, so nothing branches on input and the table's content is set entirely by the indices
 * written here. Any exception stops the sequence at the failing entry and is handed to
 * CJqbErrorLog.SaveErrorLog instead of reaching the caller. The collection is a field of the
 * window, so every member that reads it sees whatever this method has added so far.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Interop;
using System.ServiceModel;
using Holders;

namespace LordaZa
{
    public partial class Window1 : CustomWindow,
        LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback,
        LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback,
        LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback,
        LordaZa.IbLoginSer4.IMySubscriptionServiceCallback
    {
        /// <summary>
        /// Loads the trade server table in one pass of 152 AddRangeReplicate calls, each passing
        /// one key string and a newly built List&lt;string&gt; of values. Nothing is read from the
        /// field or checked before writing, so how a second run or a key already present behaves
        /// rests wholly on AddRangeReplicate; calling this method again repeats every call with the
        /// same arguments. It is internal, so the caller decides when the table gets filled, and
        /// readers of jqbCtpServerDictForTrade see only what has been added by then.
        /// </summary>
        internal void JqbCtpServerSetValueForTrade()
        {
            // One try covers every call, so an exception from any lookup or add ends the whole run
            // at that point: calls above it have already taken effect, calls below it are skipped,
            // and the method still returns normally after the catch logs the error. Splitting this
            // into one try per entry would change that behaviour, letting later entries load after
            // an earlier one fails.
            try
            {
                // Each call evaluates its arguments left to right: first
                // StringTable.GetConstant(27424) for the key, then the list initializer fetches
                // 85792, 85907, 86022, 86137 and 86252 in that order, adding each to the new list,
                // and only then is AddRangeReplicate invoked. So a lookup that throws inside the
                // list aborts before anything for this key reaches the collection. The compiler
                // cannot check that an index is the intended one, so keep each index exactly as
                // written when editing.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(27424), new List<string> { StringTable.GetConstant(85792), StringTable.GetConstant(85907), StringTable.GetConstant(86022), StringTable.GetConstant(86137), StringTable.GetConstant(86252) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(28000), new List<string> { StringTable.GetConstant(86367), StringTable.GetConstant(86482), StringTable.GetConstant(86597), StringTable.GetConstant(86712), StringTable.GetConstant(86827) });
                // List lengths vary per key, from none up to fifteen values; this entry and the
                // next carry six, while the two after them carry five.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(28649), new List<string> { StringTable.GetConstant(86944), StringTable.GetConstant(87053), StringTable.GetConstant(87162), StringTable.GetConstant(87273), StringTable.GetConstant(87382), StringTable.GetConstant(87491) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(29300), new List<string> { StringTable.GetConstant(87600), StringTable.GetConstant(87709), StringTable.GetConstant(87818), StringTable.GetConstant(87929), StringTable.GetConstant(88040), StringTable.GetConstant(88149) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(29834), new List<string> { StringTable.GetConstant(88258), StringTable.GetConstant(88365), StringTable.GetConstant(88472), StringTable.GetConstant(88579), StringTable.GetConstant(88686) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(30376), new List<string> { StringTable.GetConstant(88793), StringTable.GetConstant(88900), StringTable.GetConstant(89007), StringTable.GetConstant(89114), StringTable.GetConstant(89221) });
                // Two values here; a list's size is just the number of indices in its initializer,
                // so adding or removing a value for a key means editing that one list and nothing
                // else.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(30515), new List<string> { StringTable.GetConstant(89330), StringTable.GetConstant(89383) });
                // A one-element list still goes through the same range call; no separate
                // single-value path is used anywhere in this method.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(30603), new List<string> { StringTable.GetConstant(89434) });
                // Five values each for this key and the three that follow.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(31153), new List<string> { StringTable.GetConstant(89487), StringTable.GetConstant(89596), StringTable.GetConstant(89705), StringTable.GetConstant(89814), StringTable.GetConstant(89923) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(31699), new List<string> { StringTable.GetConstant(90032), StringTable.GetConstant(90141), StringTable.GetConstant(90250), StringTable.GetConstant(90359), StringTable.GetConstant(90468) });
                // Index 91015 closes this list and is reused as the last value of the key 32736
                // entry two calls below, so the same string is attached to both keys; editing the
                // index in one list does not affect the other, since each call builds its own
                // list.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(32243), new List<string> { StringTable.GetConstant(90579), StringTable.GetConstant(90688), StringTable.GetConstant(90797), StringTable.GetConstant(90906), StringTable.GetConstant(91015) });
                // Likewise 91560 ends this list and reappears as the last value of the key 32891
                // entry.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(32583), new List<string> { StringTable.GetConstant(91124), StringTable.GetConstant(91233), StringTable.GetConstant(91342), StringTable.GetConstant(91451), StringTable.GetConstant(91560) });
                // Three values: two of its own followed by 91015, shared with the key 32243 entry
                // above.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(32736), new List<string> { StringTable.GetConstant(91671), StringTable.GetConstant(91724), StringTable.GetConstant(91015) });
                // Three values: two of its own followed by 91560, shared with the key 32583 entry
                // above.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(32891), new List<string> { StringTable.GetConstant(91771), StringTable.GetConstant(91822), StringTable.GetConstant(91560) });
                // Four values for this key and the next.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(33196), new List<string> { StringTable.GetConstant(91873), StringTable.GetConstant(91942), StringTable.GetConstant(92011), StringTable.GetConstant(92080) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(33495), new List<string> { StringTable.GetConstant(92149), StringTable.GetConstant(92216), StringTable.GetConstant(92283), StringTable.GetConstant(92350) });
                // Three values each for this key and the next.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(33835), new List<string> { StringTable.GetConstant(92417), StringTable.GetConstant(92526), StringTable.GetConstant(92635) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(34173), new List<string> { StringTable.GetConstant(92744), StringTable.GetConstant(92853), StringTable.GetConstant(92962) });
                // These five indices, 93071 through 93259, form a list that recurs unchanged for
                // keys 35142, 43777, 44788, 45489 and 46190, and its first index alone is the
                // whole list for key 46997. Because each recurrence is a separate List literal, a
                // change meant for all of them has to be made at every copy.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(34437), new List<string> { StringTable.GetConstant(93071), StringTable.GetConstant(93118), StringTable.GetConstant(93165), StringTable.GetConstant(93212), StringTable.GetConstant(93259) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(34775), new List<string> { StringTable.GetConstant(93306), StringTable.GetConstant(93415), StringTable.GetConstant(93524) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(35113), new List<string> { StringTable.GetConstant(93633), StringTable.GetConstant(93742), StringTable.GetConstant(93851) });
                // Same five values as the key 34437 entry, written out again as a fresh list.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(35142), new List<string> { StringTable.GetConstant(93071), StringTable.GetConstant(93118), StringTable.GetConstant(93165), StringTable.GetConstant(93212), StringTable.GetConstant(93259) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(35480), new List<string> { StringTable.GetConstant(93960), StringTable.GetConstant(94069), StringTable.GetConstant(94178) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(35818), new List<string> { StringTable.GetConstant(94287), StringTable.GetConstant(94396), StringTable.GetConstant(94505) });
                // Starts with 94614, 94659, 94704 and 94749 like the lists for keys 37132, 41590,
                // 42295 and 43036, but ends in 94794 where those end in 95801; when comparing or
                // copying entries, check the last index and not just the opening run.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(36072), new List<string> { StringTable.GetConstant(94614), StringTable.GetConstant(94659), StringTable.GetConstant(94704), StringTable.GetConstant(94749), StringTable.GetConstant(94794) });
                // Six values here and six for key 37056 next.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(36565), new List<string> { StringTable.GetConstant(94839), StringTable.GetConstant(94890), StringTable.GetConstant(94943), StringTable.GetConstant(94994), StringTable.GetConstant(95103), StringTable.GetConstant(95212) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(37056), new List<string> { StringTable.GetConstant(95321), StringTable.GetConstant(95372), StringTable.GetConstant(95423), StringTable.GetConstant(95474), StringTable.GetConstant(95583), StringTable.GetConstant(95692) });
                // First of four identical five-value lists ending in 95801; the others belong to
                // keys 41590, 42295 and 43036.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(37132), new List<string> { StringTable.GetConstant(94614), StringTable.GetConstant(94659), StringTable.GetConstant(94704), StringTable.GetConstant(94749), StringTable.GetConstant(95801) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(37488), new List<string> { StringTable.GetConstant(95848), StringTable.GetConstant(95957), StringTable.GetConstant(96066) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(37844), new List<string> { StringTable.GetConstant(96175), StringTable.GetConstant(96284), StringTable.GetConstant(96393) });
                // Four values for this key and the next.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(38285), new List<string> { StringTable.GetConstant(96502), StringTable.GetConstant(96611), StringTable.GetConstant(96720), StringTable.GetConstant(96829) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(38726), new List<string> { StringTable.GetConstant(96938), StringTable.GetConstant(97047), StringTable.GetConstant(97156), StringTable.GetConstant(97265) });
                // The four indices 97374 to 97515 recur as the whole list of key 40058 and as four
                // of the ten values of key 71957.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(38943), new List<string> { StringTable.GetConstant(97374), StringTable.GetConstant(97421), StringTable.GetConstant(97468), StringTable.GetConstant(97515) });
                // This list and the next one are repeated verbatim for keys 66255 and 66280
                // respectively.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(39483), new List<string> { StringTable.GetConstant(97562), StringTable.GetConstant(97671), StringTable.GetConstant(97780), StringTable.GetConstant(97889), StringTable.GetConstant(97998) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(40029), new List<string> { StringTable.GetConstant(98107), StringTable.GetConstant(98216), StringTable.GetConstant(98325), StringTable.GetConstant(98434), StringTable.GetConstant(98543) });
                // Same four values as the key 38943 entry.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(40058), new List<string> { StringTable.GetConstant(97374), StringTable.GetConstant(97421), StringTable.GetConstant(97468), StringTable.GetConstant(97515) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(40396), new List<string> { StringTable.GetConstant(98654), StringTable.GetConstant(98763), StringTable.GetConstant(98872) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(40734), new List<string> { StringTable.GetConstant(98981), StringTable.GetConstant(99090), StringTable.GetConstant(99199) });
                // Four values for this key.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(40885), new List<string> { StringTable.GetConstant(99308), StringTable.GetConstant(99359), StringTable.GetConstant(99410), StringTable.GetConstant(99461) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(41223), new List<string> { StringTable.GetConstant(99512), StringTable.GetConstant(99621), StringTable.GetConstant(99730) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(41561), new List<string> { StringTable.GetConstant(99839), StringTable.GetConstant(99948), StringTable.GetConstant(100057) });
                // Copy of the list ending in 95801; the key 42295 and 43036 entries below repeat
                // it again, each as its own list object.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(41590), new List<string> { StringTable.GetConstant(94614), StringTable.GetConstant(94659), StringTable.GetConstant(94704), StringTable.GetConstant(94749), StringTable.GetConstant(95801) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(41928), new List<string> { StringTable.GetConstant(100166), StringTable.GetConstant(100275), StringTable.GetConstant(100384) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(42266), new List<string> { StringTable.GetConstant(100493), StringTable.GetConstant(100602), StringTable.GetConstant(100711) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(42295), new List<string> { StringTable.GetConstant(94614), StringTable.GetConstant(94659), StringTable.GetConstant(94704), StringTable.GetConstant(94749), StringTable.GetConstant(95801) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(42651), new List<string> { StringTable.GetConstant(100820), StringTable.GetConstant(100929), StringTable.GetConstant(101038) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(43007), new List<string> { StringTable.GetConstant(101147), StringTable.GetConstant(101256), StringTable.GetConstant(101365) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(43036), new List<string> { StringTable.GetConstant(94614), StringTable.GetConstant(94659), StringTable.GetConstant(94704), StringTable.GetConstant(94749), StringTable.GetConstant(95801) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(43392), new List<string> { StringTable.GetConstant(101474), StringTable.GetConstant(101583), StringTable.GetConstant(101692) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(43748), new List<string> { StringTable.GetConstant(101801), StringTable.GetConstant(101910), StringTable.GetConstant(102019) });
                // The 93071 to 93259 list again; up to the key 46190 entry, each recurrence of it
                // is followed by two entries whose lists are their own.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(43777), new List<string> { StringTable.GetConstant(93071), StringTable.GetConstant(93118), StringTable.GetConstant(93165), StringTable.GetConstant(93212), StringTable.GetConstant(93259) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(44268), new List<string> { StringTable.GetConstant(102128), StringTable.GetConstant(102179), StringTable.GetConstant(102230), StringTable.GetConstant(102281), StringTable.GetConstant(102390), StringTable.GetConstant(102499) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(44759), new List<string> { StringTable.GetConstant(102608), StringTable.GetConstant(102659), StringTable.GetConstant(102710), StringTable.GetConstant(102761), StringTable.GetConstant(102870), StringTable.GetConstant(102979) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(44788), new List<string> { StringTable.GetConstant(93071), StringTable.GetConstant(93118), StringTable.GetConstant(93165), StringTable.GetConstant(93212), StringTable.GetConstant(93259) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(45122), new List<string> { StringTable.GetConstant(103088), StringTable.GetConstant(103197), StringTable.GetConstant(103306) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(45460), new List<string> { StringTable.GetConstant(103415), StringTable.GetConstant(103524), StringTable.GetConstant(103633) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(45489), new List<string> { StringTable.GetConstant(93071), StringTable.GetConstant(93118), StringTable.GetConstant(93165), StringTable.GetConstant(93212), StringTable.GetConstant(93259) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(45823), new List<string> { StringTable.GetConstant(103742), StringTable.GetConstant(103851), StringTable.GetConstant(103960) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(46161), new List<string> { StringTable.GetConstant(104069), StringTable.GetConstant(104178), StringTable.GetConstant(104287) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(46190), new List<string> { StringTable.GetConstant(93071), StringTable.GetConstant(93118), StringTable.GetConstant(93165), StringTable.GetConstant(93212), StringTable.GetConstant(93259) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(46528), new List<string> { StringTable.GetConstant(104396), StringTable.GetConstant(104505), StringTable.GetConstant(104614) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(46866), new List<string> { StringTable.GetConstant(104723), StringTable.GetConstant(104832), StringTable.GetConstant(104941) });
                // A single value, 93071, which is also the first value of the recurring five-value
                // list; this key gets only that one string.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(46997), new List<string> { StringTable.GetConstant(93071) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(47561), new List<string> { StringTable.GetConstant(105050), StringTable.GetConstant(105163), StringTable.GetConstant(105276), StringTable.GetConstant(105389), StringTable.GetConstant(105502) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(48127), new List<string> { StringTable.GetConstant(105615), StringTable.GetConstant(105728), StringTable.GetConstant(105841), StringTable.GetConstant(105954), StringTable.GetConstant(106067) });
                // The initializer spans two lines but is one list of fourteen values; the line
                // break inside the braces has no effect on order or count.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(48892), new List<string> { StringTable.GetConstant(106182), StringTable.GetConstant(106233), StringTable.GetConstant(106284), StringTable.GetConstant(106335), StringTable.GetConstant(106386), StringTable.GetConstant(106437), StringTable.GetConstant(106488),
                                                            StringTable.GetConstant(106539), StringTable.GetConstant(106602), StringTable.GetConstant(106665), StringTable.GetConstant(106718), StringTable.GetConstant(106771), StringTable.GetConstant(106824), StringTable.GetConstant(106877) });
                // Fifteen values across the two lines, the longest list in the table; the order
                // written is the order they are added.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(49720), new List<string> { StringTable.GetConstant(106930), StringTable.GetConstant(106981), StringTable.GetConstant(107032), StringTable.GetConstant(107085), StringTable.GetConstant(107138), StringTable.GetConstant(107191), StringTable.GetConstant(107244), StringTable.GetConstant(107297),
                                                            StringTable.GetConstant(107360), StringTable.GetConstant(107423), StringTable.GetConstant(107486), StringTable.GetConstant(107539), StringTable.GetConstant(107592), StringTable.GetConstant(107645), StringTable.GetConstant(107698) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(50260), new List<string> { StringTable.GetConstant(107751), StringTable.GetConstant(107860), StringTable.GetConstant(107969), StringTable.GetConstant(108078), StringTable.GetConstant(108187) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(50802), new List<string> { StringTable.GetConstant(108296), StringTable.GetConstant(108405), StringTable.GetConstant(108514), StringTable.GetConstant(108623), StringTable.GetConstant(108734) });
                // Nine values: five on the first line and four on the continuation.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(51512), new List<string> { StringTable.GetConstant(108843), StringTable.GetConstant(108954), StringTable.GetConstant(109065), StringTable.GetConstant(109176), StringTable.GetConstant(109287),
                                                            StringTable.GetConstant(109340), StringTable.GetConstant(109393), StringTable.GetConstant(109446), StringTable.GetConstant(109499) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(52218), new List<string> { StringTable.GetConstant(109552), StringTable.GetConstant(109663), StringTable.GetConstant(109774), StringTable.GetConstant(109885), StringTable.GetConstant(109996),
                                                            StringTable.GetConstant(110049), StringTable.GetConstant(110102), StringTable.GetConstant(110155), StringTable.GetConstant(110206) });
                // Four values for this key and for key 53108.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(52663), new List<string> { StringTable.GetConstant(110257), StringTable.GetConstant(110368), StringTable.GetConstant(110479), StringTable.GetConstant(110590) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(53108), new List<string> { StringTable.GetConstant(110701), StringTable.GetConstant(110812), StringTable.GetConstant(110923), StringTable.GetConstant(111034) });
                // This key and the next each get exactly one value.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(53184), new List<string> { StringTable.GetConstant(111145) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(53260), new List<string> { StringTable.GetConstant(111196) });
                // Every entry from this one through the key 61130 entry has exactly three values.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(53594), new List<string> { StringTable.GetConstant(111247), StringTable.GetConstant(111356), StringTable.GetConstant(111465) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(53928), new List<string> { StringTable.GetConstant(111574), StringTable.GetConstant(111683), StringTable.GetConstant(111792) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(54262), new List<string> { StringTable.GetConstant(111901), StringTable.GetConstant(112010), StringTable.GetConstant(112119) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(54596), new List<string> { StringTable.GetConstant(112228), StringTable.GetConstant(112337), StringTable.GetConstant(112446) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(54930), new List<string> { StringTable.GetConstant(112555), StringTable.GetConstant(112664), StringTable.GetConstant(112773) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(55264), new List<string> { StringTable.GetConstant(112882), StringTable.GetConstant(112991), StringTable.GetConstant(113100) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(55598), new List<string> { StringTable.GetConstant(113209), StringTable.GetConstant(113318), StringTable.GetConstant(113427) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(55932), new List<string> { StringTable.GetConstant(113536), StringTable.GetConstant(113645), StringTable.GetConstant(113754) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(56266), new List<string> { StringTable.GetConstant(113863), StringTable.GetConstant(113972), StringTable.GetConstant(114081) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(56600), new List<string> { StringTable.GetConstant(114190), StringTable.GetConstant(114299), StringTable.GetConstant(114408) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(56934), new List<string> { StringTable.GetConstant(114517), StringTable.GetConstant(114626), StringTable.GetConstant(114735) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(57268), new List<string> { StringTable.GetConstant(114844), StringTable.GetConstant(114953), StringTable.GetConstant(115062) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(57602), new List<string> { StringTable.GetConstant(115171), StringTable.GetConstant(115280), StringTable.GetConstant(115389) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(57936), new List<string> { StringTable.GetConstant(115498), StringTable.GetConstant(115607), StringTable.GetConstant(115716) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(58288), new List<string> { StringTable.GetConstant(115825), StringTable.GetConstant(115934), StringTable.GetConstant(116043) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(58640), new List<string> { StringTable.GetConstant(116152), StringTable.GetConstant(116261), StringTable.GetConstant(116370) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(58883), new List<string> { StringTable.GetConstant(116479), StringTable.GetConstant(116588), StringTable.GetConstant(116697) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(59126), new List<string> { StringTable.GetConstant(116806), StringTable.GetConstant(116915), StringTable.GetConstant(117024) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(59460), new List<string> { StringTable.GetConstant(117133), StringTable.GetConstant(117242), StringTable.GetConstant(117351) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(59794), new List<string> { StringTable.GetConstant(117460), StringTable.GetConstant(117569), StringTable.GetConstant(117678) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(60128), new List<string> { StringTable.GetConstant(117787), StringTable.GetConstant(117896), StringTable.GetConstant(118005) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(60462), new List<string> { StringTable.GetConstant(118114), StringTable.GetConstant(118223), StringTable.GetConstant(118332) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(60796), new List<string> { StringTable.GetConstant(118441), StringTable.GetConstant(118550), StringTable.GetConstant(118659) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(61130), new List<string> { StringTable.GetConstant(118768), StringTable.GetConstant(118877), StringTable.GetConstant(118986) });
                // Nine values over two lines, followed by another nine-value entry for key 61498.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(61314), new List<string> { StringTable.GetConstant(119095), StringTable.GetConstant(119148), StringTable.GetConstant(119201), StringTable.GetConstant(119254), StringTable.GetConstant(119307),
                                                            StringTable.GetConstant(119360), StringTable.GetConstant(119413), StringTable.GetConstant(119466), StringTable.GetConstant(119519) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(61498), new List<string> { StringTable.GetConstant(119572), StringTable.GetConstant(119623), StringTable.GetConstant(119674), StringTable.GetConstant(119725), StringTable.GetConstant(119776),
                                                            StringTable.GetConstant(119827), StringTable.GetConstant(119876), StringTable.GetConstant(119925), StringTable.GetConstant(119974) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(61838), new List<string> { StringTable.GetConstant(120023), StringTable.GetConstant(120132), StringTable.GetConstant(120241) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(62176), new List<string> { StringTable.GetConstant(120350), StringTable.GetConstant(120459), StringTable.GetConstant(120568) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(62520), new List<string> { StringTable.GetConstant(120677), StringTable.GetConstant(120788), StringTable.GetConstant(120899) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(62862), new List<string> { StringTable.GetConstant(121010), StringTable.GetConstant(121121), StringTable.GetConstant(121232) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(63198), new List<string> { StringTable.GetConstant(121343), StringTable.GetConstant(121452), StringTable.GetConstant(121561) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(63532), new List<string> { StringTable.GetConstant(121670), StringTable.GetConstant(121779), StringTable.GetConstant(121888) });
                // Five values each for this key and the next.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(64082), new List<string> { StringTable.GetConstant(121997), StringTable.GetConstant(122108), StringTable.GetConstant(122219), StringTable.GetConstant(122330), StringTable.GetConstant(122441) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(64634), new List<string> { StringTable.GetConstant(122552), StringTable.GetConstant(122663), StringTable.GetConstant(122774), StringTable.GetConstant(122885), StringTable.GetConstant(122996) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(64986), new List<string> { StringTable.GetConstant(123109), StringTable.GetConstant(123218), StringTable.GetConstant(123327) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(65338), new List<string> { StringTable.GetConstant(123436), StringTable.GetConstant(123545), StringTable.GetConstant(123654) });
                // Four values for this key and the next.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(65783), new List<string> { StringTable.GetConstant(123763), StringTable.GetConstant(123874), StringTable.GetConstant(123985), StringTable.GetConstant(124096) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(66230), new List<string> { StringTable.GetConstant(124207), StringTable.GetConstant(124318), StringTable.GetConstant(124429), StringTable.GetConstant(124540) });
                // Repeats the key 39483 list value for value, and the next call repeats the key
                // 40029 list, so these key pairs map to equal value sequences held in separate
                // lists.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(66255), new List<string> { StringTable.GetConstant(97562), StringTable.GetConstant(97671), StringTable.GetConstant(97780), StringTable.GetConstant(97889), StringTable.GetConstant(97998) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(66280), new List<string> { StringTable.GetConstant(98107), StringTable.GetConstant(98216), StringTable.GetConstant(98325), StringTable.GetConstant(98434), StringTable.GetConstant(98543) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(66830), new List<string> { StringTable.GetConstant(124653), StringTable.GetConstant(124764), StringTable.GetConstant(124875), StringTable.GetConstant(124986), StringTable.GetConstant(125097) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(67382), new List<string> { StringTable.GetConstant(125208), StringTable.GetConstant(125319), StringTable.GetConstant(125430), StringTable.GetConstant(125541), StringTable.GetConstant(125654) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(67819), new List<string> { StringTable.GetConstant(125765), StringTable.GetConstant(125874), StringTable.GetConstant(125983), StringTable.GetConstant(126092) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(68256), new List<string> { StringTable.GetConstant(126201), StringTable.GetConstant(126310), StringTable.GetConstant(126419), StringTable.GetConstant(126528) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(68590), new List<string> { StringTable.GetConstant(126637), StringTable.GetConstant(126746), StringTable.GetConstant(126855) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(68924), new List<string> { StringTable.GetConstant(126964), StringTable.GetConstant(127073), StringTable.GetConstant(127182) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(69361), new List<string> { StringTable.GetConstant(127291), StringTable.GetConstant(127400), StringTable.GetConstant(127509), StringTable.GetConstant(127618) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(69798), new List<string> { StringTable.GetConstant(127727), StringTable.GetConstant(127836), StringTable.GetConstant(127945), StringTable.GetConstant(128054) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(70132), new List<string> { StringTable.GetConstant(128163), StringTable.GetConstant(128272), StringTable.GetConstant(128381) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(70466), new List<string> { StringTable.GetConstant(128490), StringTable.GetConstant(128599), StringTable.GetConstant(128708) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(70903), new List<string> { StringTable.GetConstant(128817), StringTable.GetConstant(128926), StringTable.GetConstant(129035), StringTable.GetConstant(129144) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(71340), new List<string> { StringTable.GetConstant(129253), StringTable.GetConstant(129362), StringTable.GetConstant(129471), StringTable.GetConstant(129580) });
                // Ten values: five of its own, then the four shared indices 97374 to 97515 also
                // used for keys 38943 and 40058, then 130234. Values keep their written order, so
                // moving the shared run would reorder this key's values.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(71957), new List<string> { StringTable.GetConstant(129689), StringTable.GetConstant(129798), StringTable.GetConstant(129907), StringTable.GetConstant(130016), StringTable.GetConstant(130125),
                                                            StringTable.GetConstant(97374), StringTable.GetConstant(97421), StringTable.GetConstant(97468), StringTable.GetConstant(97515), StringTable.GetConstant(130234) });
                // Five values, then four each for the next two keys.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(72529), new List<string> { StringTable.GetConstant(130281), StringTable.GetConstant(130390), StringTable.GetConstant(130499), StringTable.GetConstant(130608), StringTable.GetConstant(130717) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(72966), new List<string> { StringTable.GetConstant(130828), StringTable.GetConstant(130937), StringTable.GetConstant(131046), StringTable.GetConstant(131155) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(73403), new List<string> { StringTable.GetConstant(131264), StringTable.GetConstant(131373), StringTable.GetConstant(131482), StringTable.GetConstant(131591) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(73755), new List<string> { StringTable.GetConstant(131700), StringTable.GetConstant(131809), StringTable.GetConstant(131918) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(74107), new List<string> { StringTable.GetConstant(132027), StringTable.GetConstant(132136), StringTable.GetConstant(132245) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(74667), new List<string> { StringTable.GetConstant(132354), StringTable.GetConstant(132467), StringTable.GetConstant(132580), StringTable.GetConstant(132693), StringTable.GetConstant(132806) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(75233), new List<string> { StringTable.GetConstant(132919), StringTable.GetConstant(133032), StringTable.GetConstant(133145), StringTable.GetConstant(133258), StringTable.GetConstant(133371) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(75577), new List<string> { StringTable.GetConstant(133486), StringTable.GetConstant(133597), StringTable.GetConstant(133708) });
                // A single value for this key.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(75707), new List<string> { StringTable.GetConstant(133819) });
                // An empty List<string> is passed for this key and the next, so each key reaches
                // AddRangeReplicate with no values; how an empty range is handled is up to that
                // method, and the key lookup is the only GetConstant call these entries make.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(75732), new List<string>());
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(75757), new List<string>());
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(76109), new List<string> { StringTable.GetConstant(133930), StringTable.GetConstant(134039), StringTable.GetConstant(134148) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(76461), new List<string> { StringTable.GetConstant(134257), StringTable.GetConstant(134366), StringTable.GetConstant(134475) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(76795), new List<string> { StringTable.GetConstant(134584), StringTable.GetConstant(134693), StringTable.GetConstant(134802) });
                // A single value for this key.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(76923), new List<string> { StringTable.GetConstant(134911) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(77263), new List<string> { StringTable.GetConstant(135020), StringTable.GetConstant(135131), StringTable.GetConstant(135242) });
                // A single value for this key.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(77397), new List<string> { StringTable.GetConstant(135353) });
                // Index 135464 makes up this whole list and the whole lists of keys 136120 and
                // 136155, and it is the first of three values for key 136557 at the end.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(135581), new List<string> { StringTable.GetConstant(135464) });
                // Two values each for this key and the next.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(135832), new List<string> { StringTable.GetConstant(135610), StringTable.GetConstant(135721) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(136087), new List<string> { StringTable.GetConstant(135865), StringTable.GetConstant(135976) });
                // Same single value as the key 135581 entry; the following call does the same for
                // key 136155.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(136120), new List<string> { StringTable.GetConstant(135464) });
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(136155), new List<string> { StringTable.GetConstant(135464) });
                // Two values for this key.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(136294), new List<string> { StringTable.GetConstant(136190), StringTable.GetConstant(136243) });
                // Last entry: once it returns, every key has been handed over, and control leaves
                // the try without entering the catch.
                jqbCtpServerDictForTrade.AddRangeReplicate(StringTable.GetConstant(136557), new List<string> { StringTable.GetConstant(135464), StringTable.GetConstant(136323), StringTable.GetConstant(136440) });
            }
            catch (Exception ex)
            {
                // Only the text of ex.ToString(), which carries the exception type, message and
                // stack trace, is recorded; the error is not rethrown, so a caller cannot tell
                // from the return whether the table was filled completely or stopped partway.
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }

        }
    }
}
