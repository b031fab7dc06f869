/*
 * Code-behind for a WPF control that edits the preset volume list. It copies the entries of
 * Window1.volYuSheObservableColQuanJu into its own collection, binds that collection to dataGrid,
 * and passes the add, delete, up and down buttons to DataGridVolYuSheHelp. Choosing in a combo box
 * fills in the Chinese name of the selected row.
 */
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace LordaZa
{
    /// <summary>
    /// VolSetTplSetWpf.xaml 的交互逻辑
    /// </summary>
    public partial class VolSet : UserControl
    {
        public const string All = "全部";

        public ObservableCollection<VolYuSheClass> volYuSheObservableCol;

        public VolSet()
        {
            InitializeComponent();

            // The collection is new, so adding, removing or reordering rows here leaves the source
            // unchanged. The items are still the same objects, so editing a row's properties
            // changes them there too.
            volYuSheObservableCol = new ObservableCollection<VolYuSheClass>(Window1.volYuSheObservableColQuanJu.Values.ToList());

            dataGrid.ItemsSource = volYuSheObservableCol;
            integerUpDownForVolDefaule.Text = Window1.volDefault.ToString();
            // The volume box for new rows starts at the default volume.
            integerUpDownForVol.Text = integerUpDownForVolDefaule.Text;
        }

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var comboBox = sender as ComboBox;
            if (comboBox != null && comboBox.SelectedIndex > -1)
            {
                //自动给右侧赋值string类型值
                LeiXingEnum leiXing = (LeiXingEnum)comboBox.SelectedItem;
                int indexInt = dataGrid.SelectedIndex;
                // With nothing selected the grid gives -1, and this check skips it.
                if (indexInt<volYuSheObservableCol.Count && indexInt> -1)
                {
                    volYuSheObservableCol[indexInt].NameChinese = EnumChineseHelp.ToChinese(leiXing.ToString());
                }

            }

        }


        private void buttonAdd_Click(object sender, RoutedEventArgs e)
        {
            VolYuSheClass volYuSheClass = new VolYuSheClass();

             // Nothing is added unless a LeiXing is chosen. The same LeiXing can be added twice,
             // and ToDictFuZhiNotRef later keeps only the first. int.Parse throws if the volume
             // text is not an integer.
             if (comboBoxForPinZhong.SelectedIndex > -1)
            {
                volYuSheClass.LeiXing = (LeiXingEnum)comboBoxForPinZhong.SelectedItem;
                volYuSheClass.Vol = int.Parse(integerUpDownForVol.Text.ToString());

                volYuSheClass.NameChinese = EnumChineseHelp.ToChinese(volYuSheClass.LeiXing.ToString());

                volYuSheObservableCol.Add(volYuSheClass);
            }
        }



        private void buttonDel_Click(object sender, RoutedEventArgs e)
        {

            DataGridVolYuSheHelp.Del(dataGrid, volYuSheObservableCol);
         }

        private void buttonUp_Click(object sender, RoutedEventArgs e)
        {
            DataGridVolYuSheHelp.Up(dataGrid, volYuSheObservableCol);
        }

        private void buttonDown_Click(object sender, RoutedEventArgs e)
        {
            DataGridVolYuSheHelp.Down(dataGrid, volYuSheObservableCol);
        }

       

    }
}
