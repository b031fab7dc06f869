using System.Windows.Controls;

namespace DorbeVel
{
    /// <summary>
    /// 商品输入框: 输入的文本在textBox里
    /// </summary>
    public class AutoCompleteTextBox : UserControl
    {
        public TextBox textBox = new TextBox();

        public AutoCompleteTextBox()
        {
            Content = textBox;
        }
    }
}
