/*
 * Holds the two end points and the brush of one line segment as a bindable data item. Each setter
 * stores its field and then raises PropertyChanged with the property's name, which lets a bound
 * view redraw the segment after any coordinate changes. The four-value constructor goes through
 * the same setters. The collection type at the end gives a named ObservableCollection of these
 * items.
 */
#region using语句

using System.ComponentModel;
using System.Windows;
using System.Windows.Media;

#pragma warning disable 168
#pragma warning disable 219
#pragma warning disable 162

#endregion

namespace ObservableClass
{
    public class ObrivexLinesDataClass : INotifyPropertyChanged
    {
        #region 定义变量

        private double x1;
        private double y1;
        private double x2;
        private double y2;
        private System.Windows.Media.Brush colourValue;

        #endregion

        #region 定义构造函数

        #region 默认构造函数
        public ObrivexLinesDataClass()
        {
        }
        #endregion

        #region 锁定构造函数
        /// <summary>
        /// Sets the coordinates through the properties, so each setter runs, but no handler can be
        /// attached yet during construction, so no event reaches anyone. ColourValue is left null
        /// here, as it is in the parameterless constructor.
        /// </summary>
        public ObrivexLinesDataClass(double x1, double y1, double x2, double y2)
        {
            X1 = x1;
            Y1 = y1;
            X2 = x2;
            Y2 = y2;
        }
        #endregion
        #endregion

        #region 定义属性

        public double X1
        {
            get { return x1; }
            set
            {
                // Moving a whole segment takes four separate assignments and raises four events,
                // so a listener may see a state where only some of the coordinates are new.
                x1 = value;
                OnPropertyChanged("X1");
            }
        }
        public double Y1
        {
            get { return y1; }
            set
            {
                y1 = value;
                OnPropertyChanged("Y1");
            }
        }
        public double X2
        {
            get { return x2; }
            set
            {
                x2 = value;
                OnPropertyChanged("X2");
            }
        }
        public double Y2
        {
            get { return y2; }
            set
            {
                y2 = value;
                OnPropertyChanged("Y2");
            }
        }

        public System.Windows.Media.Brush ColourValue
        {
            get { return colourValue; }
            set
            {
                colourValue = value;
                OnPropertyChanged("ColourValue");
            }
        }

        #endregion

        #region 定义事件

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region 定义方法

        #region 触发事件时执行

        protected void OnPropertyChanged(string info)//这是对触发事件时执行的方法的定义
        {
            //此触发过程可能将在无数线程之中，所以这里我们要尽量使此引用线程安全，就需要对其进行拷贝一个副本，在这个副本上进行操作
            //这样可以避免在一个线程校验空引用后，在执行前，由于另一个线程的操作使其引用发生改变而出错。
            PropertyChangedEventHandler tempEventHandler = PropertyChanged;
            if (tempEventHandler != null)
            {
                tempEventHandler(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// Adds and removals in this list raise CollectionChanged. A change to a coordinate of an item
    /// already in the list is reported only through that item's PropertyChanged.
    /// </summary>
    public class ObrivexLinesDataObservableCollection : System.Collections.ObjectModel.ObservableCollection<ObrivexLinesDataClass> { }
}
