/*
 * Classifies integer instrument labels into market categories using fixed numeric ranges. The
 * constants mark reserved blocks for cash, index, futures, option, top-500 stock, overseas Chinese
 * stock, Hong Kong and custom labels. Most predicates test a label against exclusive bounds built
 * from these constants or from literal values. Composite checks combine simpler predicates with
 * OR, and the main-contract check splits a long label into a prefix and a three-digit suffix. A
 * label in no tested range makes each predicate return false and makes the exchange lookup return
 * an empty string.
 */
using ObrivexQiHuoClass;

namespace LorvaRia
{
    //方法类
    public class ObrivexLabelFenLeiHelp
    {


        //0840000~0840999 现货（保留号） 
        public const int CashMin = 840000;
        public const int CashMax = 840999;
        //0841000~0841999 指数（保留号） 
        public const int IndexMin = 841000;
        public const int IndexMax = 841999;
        // 0842000~0842999 期货（保留号） 
        public const int FutMin = 842000;
        public const int FutMax = 842999;
        // 0843000~0843999 期权（保留号） 
        public const int OptMin = 843000;
        public const int OptMax = 843999;
        // 0850000~0851999 500强（保留号） 
        public const int Stk500QiangMin = 850000;
        public const int Stk500QiangMax = 851999;
        //0852000~0852999 中概股（保留号) 
        public const int StkChinaHaiWaiMin = 852000;
        public const int StkChinaHaiWaiMax = 852999;
        //0860000~0868999 港A股（保留号） 
        public const int GangMin = 860000;
        public const int GangMax = 868999;
        //0869000~0869999 港中资股（保留号）
        public const int GangOfChinaMin = 869000;
        public const int GangOfChinaMax = 869999;
        //0870000~0871999  自定义标签（保留号） 
        public const int DiyMin = 870000;
        public const int DiyMax = 871999;




        /// <summary>
        /// Only the two exact label values below count, and any other label in the index block
        /// returns false.
        /// </summary>
        public static bool LabelIsZhiShuBool(int label)
        {
            //0841096: 沪深主要指数 
            if (label == 841096)
            {
                return true;
            }
            //0841099: 所有指数 
            if (label == 841099)
            {
                return true;
            }
            return false;
        }

        public static bool LabelIsZhuLiBool(int label)
        {
            // label % 1000 gives the last three digits of the label. Only a futures label
            // followed by 301 is a main contract, so 800301 (ru, month 1) is not one.
            int num = label % 1000;
            //"301：主力合约标签
            //单个主力合约的虚拟标签，以“周期合约标签”后三位数加三位数 
            if (num == 301 && ObrivexLabelIsQihuoPinZhongBool(label / 1000))//如0800001301:SQ连续，沪铜主力
            {
                // For example, 880005301 gives suffix 301 and prefix 880005, which lies in 880000
                // through 899999, so it is a main contract. A label needs at least nine digits for
                // its prefix to reach the futures ranges.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 现期一致
        /// </summary>
        /// <param name="label"></param>
        /// <returns></returns>
        public static bool ObrivexLabelIsQihuoPinZhongBool(int label)
        {
            // Accepts 800000 through 839999 and 880000 through 899999. The gap, 840000 through
            // 879999, is the block that ObrivexLabelIsWaiPanPinZhongBool covers.
            if ((label > 799999 && label < CashMin) || (label > 879999 && label < 900000))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// //A港00对应只有两位，需要修正
        //所有股票都是x,000，x代表市场，市场0对应没有，市场1对应01
        //20151023现在开始重新第二年的股票都是8*,000，第一年是7*,000
        //所有的港都是6*,000
        ///0region港股与A股
        ///</summary>
        /// <param name="label"></param>
        /// <returns></returns>
        public static bool ObrivexLabelIsGuPiaoPinZhongBool(int label)
        {
            //!周线是0899003001，在switch语句里不可能等一串数字串在一起的数字，所以要归一化
            if ((label > 0 && label < 800000) || (label > 899999 && label < 999999))
            {
                // Reached for 1 through 799999 and for 900000 through 999998, while zero,
                // negatives and 999999 fall through to false.
                return true;
            }
            return false;
        }

        public static bool ObrivexLabelIsNeiPanPinZhongBool(int label)
        {
            // The futures and stock ranges never overlap, so this union covers 1 through 839999
            // and 880000 through 999998.
            if (ObrivexLabelIsQihuoPinZhongBool(label) || ObrivexLabelIsGuPiaoPinZhongBool(label))
            {
                return true;
            }
            return false;
        }

        public static bool ObrivexLabelIsWaiPanPinZhongBool(int label)
        {
            // Covers 840000 through 879999, which is exactly the complement of the domestic ranges
            // within 1 through 999998.
            if (label > 839999 && label < 880000)
            {
                return true;
            }
            return false;
        }
        public static bool ObrivexLabelIsWaiPanGuPiaoPinZhongBool(int label)
        {
            // Covers 850000 through 869999, which spans the top-500 block, the overseas Chinese
            // block and both Hong Kong blocks.
            if (label > 849999 && label < DiyMin)
            {
                return true;
            }
            return false;
        }
        public static bool ObrivexLabelIsWaiPanQiHuoPinZhongBool(int label)
        {
            // Covers 840000 through 849999 and 870000 through 879999, so the custom block 870000
            // through 871999 counts here as overseas futures.
            if ((label > 839999 && label < Stk500QiangMin) || (label > GangOfChinaMax && label < 880000))
            {
                return true;
            }
            return false;
        }

        
        /// <summary>
        /// 把a股和港股返回true
        /// </summary>
        public static bool ObrivexLabelIsGupiaoNeiPanAndWaiPan(int label)
        {
            // Adds the top-500 block, 850000 through 851999, to the domestic stock ranges.
            if (ObrivexLabelIsGuPiaoPinZhongBool(label) || ObrivexLabelIsStk500QiangBool(label))
            {
                return true;
            }
            return false;
        }

        public static bool ObrivexLabelIsQiHuoNeiPanAndWaiPan(int label)
        {
            // Adds the block tested by ObrivexLabelIsStkHaiWaiBool to the domestic futures ranges.
            if (ObrivexLabelIsQihuoPinZhongBool(label) || ObrivexLabelIsStkHaiWaiBool(label))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 现货和指数不进行qihuo的k值计算和最终的报警计算
        /// </summary>
        public static bool ObrivexLabelIsCashBool(int label)
        {
            // Accepts 840000 through 840999. The cash, index, futures and option checks that
            // follow each take one thousand-label block, and the blocks never overlap.
            if ((label > 839999 && label < IndexMin))
            {
                return true;
            }
            return false;
        }
        public static bool ObrivexLabelIsIndexBool(int label)
        {
            if ((label > CashMax && label < FutMin))
            {
                return true;
            }
            return false;
        }
        public static bool ObrivexLabelIsFutBool(int label)
        {
            if ((label > IndexMax && label < OptMin))
            {
                return true;
            }
            return false;
        }
        public static bool ObrivexLabelIsOptBool(int label)
        {
            if ((label > FutMax && label < 844000))
            {
                return true;
            }
            return false;
        }


        public static bool ObrivexLabelIsStk500QiangBool(int label)
        {
            if ((label > 849999 && label < StkChinaHaiWaiMin))
            {
                return true;
            }
            return false;
        }
        public static bool ObrivexLabelIsStkHaiWaiBool(int label)
        {
            // Accepts 852000 through 852998, because both bounds are exclusive.
            if ((label > Stk500QiangMax && label < StkChinaHaiWaiMax))
            {
                return true;
            }
            return false;
        }


        public static bool ObrivexLabelIsGangGuBool(int label)
        {
            // Accepts 860000 through 868999, which together with the next check covers GangMin
            // through GangOfChinaMax without overlap.
            if ((label > 859999 && label < GangOfChinaMin))
            {
                return true;
            }
            return false;
        }
        public static bool ObrivexLabelIsGangGuOfChinaBool(int label)
        {
            if ((label > GangMax && label < DiyMin))
            {
                return true;
            }
            return false;
        }
        public static bool ObrivexLabelIsDiyBool(int label)
        {
            // DiyMax + 1 makes the upper bound inclusive, giving 870000 through 871999.
            if ((label > GangOfChinaMax && label < DiyMax+1))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 中金所才可以 专门为股指设立的每日持仓计算？
        /// </summary>
        public static bool ObrivexLabelIsIFBool(int label)
        {
            //880000 9999 ele+001  999 +ele1_+002 010 or003
            //880301+ele  999 +010
            if ((label > 879999 && label < 890000))
            {
                // Reached for 880000 through 889999. Labels 890000 through 899999 still count as
                // futures but do not pass this check.
                return true;
            }
            return false;
        }

        public static bool ObrivexLabelIsSQBool(int label)
        {
            //800000 9999 SQ+ele+001 899+ele+1_+002 ele+010 or003
            if ((label > 799999 && label < 810000))
            {
                // The SQ, DQ and ZQ checks split 800000 through 829999 into three blocks of ten
                // thousand. Labels 830000 through 839999 pass the futures check but none of these
                // three.
                return true;
            }
            return false;
        }
        public static bool ObrivexLabelIsDQBool(int label)
        {
            //810000 9999 min001DQ+ele max899+ele+1_+002 ele+010 or003
            if ((label > 809999 && label < 820000))
            {
                return true;
            }
            return false;
        }
        public static bool ObrivexLabelIsZQBool(int label)
        {
            //820000 9999 min00A+ele max899+ele+1_+002 ele+010 or003
            if ((label > 819999 && label < 830000))
            {
                return true;
            }
            return false;
        }







        /// <summary>
        /// 根据标签返回交易所代码
        /// </summary>
        /// <param name="label"></param>
        /// <returns></returns>
        public static string ObrivexGetExchageFromLabel(int label)
        {
            // The label ranges here match ObrivexLabelIsIFBool, IsSQBool, IsDQBool and IsZQBool in
            // that order; any other label gives an empty string.
            if ((label > 879999 && label < 890000))
            {
                return "CFX";
            }
            if ((label > 799999 && label < 810000))
            {
                return "SHF";
            }
            if ((label > 809999 && label < 820000))
            {
                return "DCE";
            }
            if ((label > 819999 && label < 830000))
            {
                return "ZCE";
            }
            // Labels 830000 through 839999 and 890000 through 899999 are futures according to
            // ObrivexLabelIsQihuoPinZhongBool, yet they still get an empty string here.
            return "";
        }

        //800100~800198 沪金au
        public static bool ObrivexLabelIsAuBool(int label)
        {
            // Accepts 800100 through 800198, all inside the SQ block.
            if ((label > 800099 && label < 800199))
            {
                return true;
            }
            return false;
        }
        //820100~820198 沪胶ru
        public static bool ObrivexLabelIsSRBool(int label)
        {
            // Accepts 820100 through 820198, inside the ZQ block, and the next check takes the
            // following hundred, 820200 through 820298.
            if ((label > 820099 && label < 820199))
            {
                return true;
            }
            return false;
        }
        //820200~820298 wr
        public static bool ObrivexLabelIsWSBool(int label)
        {
            if ((label > 820199 && label < 820299))
            {
                return true;
            }
            return false;
        }
        //810100~810198 豆a
        public static bool ObrivexLabelIsABool(int label)
        {
            // Accepts 810100 through 810198, inside the DQ block.
            if ((label > 810099 && label < 810199))
            {
                return true;
            }
            return false;
        }
    }
}
