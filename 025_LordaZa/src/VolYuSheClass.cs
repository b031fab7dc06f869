/*
 * One preset row holds a user id, a Chinese display name, a LeiXing value and a volume, and it
 * raises PropertyChanged on every set so bound grid cells refresh. Two static helpers make
 * separate copies of a list of rows: one returns an ObservableCollection, and the other returns a
 * dictionary keyed by LeiXing name.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace LordaZa
{
    public class VolYuSheClass : INotifyPropertyChanged
    {
        private string userId;
        /// <summary>
        /// 交易员标志
        /// </summary>
        public string UserId
        {
            get { return userId; }
            // Each setter raises the event on every assignment, even when the value does not
            // change.
            set { userId = value; OnPropertyChanged("UserId"); }
        }

        private string nameChinese;
        /// <summary>
        /// 中文名称
        /// </summary>
        public string NameChinese
        {
            get { return nameChinese; }
            set { nameChinese = value; OnPropertyChanged("NameChinese"); }
        }


        private LeiXingEnum leiXing;
        /// <summary>
        /// 类型，枚举类型
        /// </summary>
        public LeiXingEnum LeiXing
        {
            get { return leiXing; }
            set { leiXing = value; OnPropertyChanged("LeiXing"); }
        }


        private int vol;
        /// <summary>
        /// 预设交易量数字
        /// </summary>
        public int Vol
        {
            get { return vol; }
            set { vol = value; OnPropertyChanged("Vol"); }
        }


        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string info)
        {
            // PropertyChanged is null when nothing is subscribed, so this check avoids a
            // NullReferenceException.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }


        /// <summary>
        /// 赋值副本
        /// </summary>
        /// <param name="volYuSheObsCol"></param>
        /// <returns></returns>
        public static ObservableCollection<VolYuSheClass> FuZhiNotRef(List<VolYuSheClass> volYuSheObsCol)
        {
            ObservableCollection<VolYuSheClass> volYuSheClassOutObsCol = new ObservableCollection<VolYuSheClass>();

            // Each copy is a new object, so later edits to one list do not reach the other. Only
            // LeiXing and Vol are carried over, NameChinese is worked out again from LeiXing, and
            // UserId stays null.
            foreach (VolYuSheClass volYuSheClass1 in volYuSheObsCol)
            {
                VolYuSheClass volYuSheClass2 = new VolYuSheClass();
                volYuSheClass2.LeiXing = volYuSheClass1.LeiXing;
                volYuSheClass2.Vol = volYuSheClass1.Vol;
                volYuSheClass2.NameChinese = EnumChineseHelp.ToChinese(volYuSheClass1.leiXing.ToString());

                volYuSheClassOutObsCol.Add(volYuSheClass2);
            }
            return volYuSheClassOutObsCol;
        }

        /// <summary>
        /// 赋值副本，按类型生成字典
        /// </summary>
        /// <param name="volYuSheObsCol"></param>
        /// <returns></returns>
        public static Dictionary<string, VolYuSheClass> ToDictFuZhiNotRef(List<VolYuSheClass> volYuSheObsCol)
        {
            Dictionary<string, VolYuSheClass> volYuSheClassOutDict = new Dictionary<string, VolYuSheClass>();

            foreach (VolYuSheClass volYuSheClass1 in volYuSheObsCol)
            {
                // The key is the enum member name. For rows (X, 5), (Y, 3), (X, 9), the result
                // maps X to a copy with Vol 5 and Y to a copy with Vol 3, because a later
                // duplicate is skipped.
                string keyString = volYuSheClass1.leiXing.ToString();

                //不存在则添加
                if (!volYuSheClassOutDict.ContainsKey(keyString))
                {
                    VolYuSheClass volYuSheClass2 = new VolYuSheClass();
                    volYuSheClass2.LeiXing = volYuSheClass1.LeiXing;
                    volYuSheClass2.Vol = volYuSheClass1.Vol;
                    volYuSheClass2.NameChinese = EnumChineseHelp.ToChinese(volYuSheClass1.leiXing.ToString());

                    volYuSheClassOutDict.Add(keyString, volYuSheClass2);
                }
            }
            return volYuSheClassOutDict;
        }
    }
}
