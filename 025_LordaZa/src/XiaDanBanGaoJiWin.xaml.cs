/*
 * Order window that switches between instant-execution, modify-position and modify-order panels
 * through a combo box filled from ActionTypeClass.AllTypeList. On its first render it sets the
 * kind of each up-down field in the panels and then raises RenderEvent. Closing from the title bar
 * or with Esc only hides the window; only its own Close method really closes it, so one instance
 * can be shown again with its state.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;

using System.Timers;
using System.Windows.Threading;
using System.ComponentModel;


//////////////////////////
using ObrivexQiHuoClass;
using DoubleUpDownPopup;
using CTPInterop;
using ObservableClass;

namespace LordaZa
{
    /// <summary>
    /// XiaDanBanGaoJiWin.xaml 的交互逻辑
    /// </summary>
    public partial class XiaDanBanGaoJiWin : Window
    {

        #region about wpf render

        /// <summary>
        /// Guards OnRender so the setup below runs on the first render only, since WPF calls
        /// OnRender again on later layout passes.
        /// </summary>
        private bool onRenderBool = false;


        public delegate void RenderHandler(object sender, EventArgs e);   //自定义委托
        public event RenderHandler RenderEvent;                           //自定义事件

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            if (!onRenderBool)
            {
                onRenderBool = true;


                //set DoubleUpDownWithPopup.Type
                xiaDanBanInstantExecution.volWithPopup.type = DoubleUpDownWithPopupType.vol;

                xiaDanBanInstantExecution.doubleUpDownForOffsetPrice.type = DoubleUpDownWithPopupType.offsetForPrice;
                xiaDanBanInstantExecution.doubleUpDownForOffsetTr.type = DoubleUpDownWithPopupType.tp;
                xiaDanBanInstantExecution.doubleUpDownForOffsetSl.type = DoubleUpDownWithPopupType.sl;

                // Only the take-profit and stop-loss fields of the modify-position panel are typed
                // here.
                xiaDanBanModifyPosition.doubleUpDownForOffsetTr.type = DoubleUpDownWithPopupType.tp;
                xiaDanBanModifyPosition.doubleUpDownForOffsetSl.type = DoubleUpDownWithPopupType.sl;



                // Tells listeners the field types are now set; they receive a null sender and null
                // args, so they must not use either.
                if (RenderEvent != null)
                {
                    RenderEvent(null, null);
                }
            }
        }
            
        #endregion  
   

        #region 构造函数

        public XiaDanBanGaoJiWin()
        {
            InitializeComponent();

            //add comboBoxForType's item
            foreach(string type in ActionTypeClass.AllTypeList)
            {
                comboBoxForType.Items.Add(type);
            }
            // Selecting index 0 before attaching the handler means the handler does not run for
            // this initial choice.
            comboBoxForType.SelectedIndex = 0;
            comboBoxForType.SelectionChanged += new SelectionChangedEventHandler(comboBoxForType_SelectionChanged);
        }

        void comboBoxForType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (comboBoxForType.SelectedIndex > -1)
            {
                int index = comboBoxForType.SelectedIndex;
                  
                // The index is cast to ActionType, so the combo item order must match that enum's
                // values for the intended panel to show.
                switch ((ActionType)index)
                {
                    case ActionType.InstantExecution:
                        xiaDanBanInstantExecution.Visibility = System.Windows.Visibility.Visible;
                        xiaDanBanModifyPosition.Visibility = System.Windows.Visibility.Hidden;
                        xiaDanBanModifyOrder.Visibility = System.Windows.Visibility.Hidden;
                        break;
                    // PendingOrder changes no visibility, so whichever panel was showing stays
                    // visible.
                    case ActionType.PendingOrder:

                        break;
                    case ActionType.ModifyPosition:
                        xiaDanBanInstantExecution.Visibility = System.Windows.Visibility.Hidden;
                        xiaDanBanModifyPosition.Visibility = System.Windows.Visibility.Visible;
                        xiaDanBanModifyOrder.Visibility = System.Windows.Visibility.Hidden;
                        break;
                    case ActionType.ModifyOrder:
                        xiaDanBanInstantExecution.Visibility = System.Windows.Visibility.Hidden;
                        xiaDanBanModifyPosition.Visibility = System.Windows.Visibility.Hidden;
                        xiaDanBanModifyOrder.Visibility = System.Windows.Visibility.Visible;
                        break;
                    default:
                        break;
                }
            }
        }   


        #endregion
          

        #region timer

        private bool close = false;
        /// <summary>
        /// Hides Window.Close; the flag is set only when called through this type, so a Close made
        /// through a Window reference is still cancelled and turned into a hide.
        /// </summary>
        public void Close()
        {
            close = true;
            base.Close();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (close)
            {
                return;
            }

            // Cancelling keeps the window object alive, so a later Show brings it back with its
            // panels and values as they were.
            e.Cancel = true;

            this.Hide();
        }


        #endregion


        #region 键盘事件

        private void Window_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                //按下Esc,隐藏窗口
                case Key.Escape:
                    // Esc hides rather than closes, the same as the title-bar close, so the window
                    // can be reopened.
                    this.Hide();
                    break;
                default:
                    break;
            }
        }  

        #endregion 

    }
}
