/*
 * Holds the text, margin and brush of one label as a bindable data item. Setters store the value
 * and then raise PropertyChanged with the matching property name. ValueChange turns a number into
 * the label text and can swap the brush in the same call. It goes through the setters, so each
 * change is announced.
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
    public class ObrivexPanKouLabelDataClass : INotifyPropertyChanged
    {
        #region 定义变量

        private string text;
        private Thickness margin;
        private System.Windows.Media.Brush colourValue;

        #endregion

        #region 定义属性

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                OnPropertyChanged("Text");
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

        /// <summary>Shows a new value, in the given colour (rise/fall against the last close) when one is given.</summary>
        public void ValueChange(float value, System.Windows.Media.Brush colour = null)
        {
            // float.ToString() uses the current culture, so 12.5f gives "12.5" or "12,5" depending
            // on the machine's number format. This setter fires every time, even when the text is
            // unchanged.
            Text = value.ToString();
            // Passing no colour keeps the previous brush: ValueChange(3f) raises only Text, while
            // ValueChange(3f, brush) raises Text and then ColourValue.
            if (colour != null)
            {
                ColourValue = colour;
            }
        }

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

    public class ObrivexPanKouLabelDateObservableCollection : System.Collections.ObjectModel.ObservableCollection<ObrivexPanKouLabelDataClass> { }
}
