/*
 * Holds the width, height, margin and brush of one ellipse as a data item that WPF bindings can
 * watch. Each property setter stores the value in its private field and then calls
 * OnPropertyChanged with the property's name, so listeners read the new value when the event
 * arrives. The collection type at the end gives a named list of these items. ObservableCollection
 * reports adds and removals in that list, while each item reports its own edits.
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
    public class ObrivexEllipsesDateClass : INotifyPropertyChanged
    {
        #region 定义变量

        private double width;
        private double height;
        private Thickness margin;
        private Brush colourValue;

        #endregion

        #region 定义属性

        public double Width
        {
            get { return width; }
            set
            {
                width = value;
                OnPropertyChanged("Width");
            }
        }
        public double Height
        {
            get { return height; }
            set
            {
                height = value;
                OnPropertyChanged("Height");
            }
        }
        public Thickness Margin
        {
            get { return margin; }
            set
            {
                // Thickness is a value type, so changing one side of the margin means assigning a
                // whole new Thickness here. No other member writes the field, so this setter is
                // the one path that raises the event.
                margin = value;
                OnPropertyChanged("Margin");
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

        /// <summary>
        /// The string passed in must match a property name exactly. A misspelt name still raises
        /// the event, but a binding on the real property will not refresh.
        /// </summary>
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

    public class ObrivexEllipsesDateDateObservableCollection : System.Collections.ObjectModel.ObservableCollection<ObrivexEllipsesDateClass> { }
}
