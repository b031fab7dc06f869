/*
 * Holds the width, height, margin and brush of one rectangle as a bindable data item, laid out the
 * same way as the ellipse item. Each setter writes its private field first and only then raises
 * PropertyChanged, so a handler reading the property sees the new value. The collection type at
 * the end gives a named list of these items for binding.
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
    public class ObrivexRectsDateClass : INotifyPropertyChanged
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
        /// Listeners receive the name as the event argument. WPF takes an empty or null name to
        /// mean that all properties changed, but every call in this class passes a single property
        /// name.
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
    /// <summary>
    /// Deriving without adding members gives the generic collection a plain type name that XAML can
    /// refer to directly.
    /// </summary>
    public class ObrivexRectsDateObservableCollection : System.Collections.ObjectModel.ObservableCollection<ObrivexRectsDateClass> { }
}
