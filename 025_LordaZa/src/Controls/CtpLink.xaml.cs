/*
 * A WPF form for picking a server and a saved account and typing a password, which wraps itself in
 * a borderless, transparent window that it builds when constructed and that can be dragged with
 * the left mouse button. Callers fill the server names with SetItemsSource first, then the saved
 * accounts with SetCtpNameAndPassword, then call Show or ShowDialog. The order matters because
 * picking an account sets the server combo box's SelectedItem, which finds no match until the
 * server names are in the list. The control closes its own window but hands the other button
 * clicks to LinkEvent, UnLinkEvent and DelEvent subscribers. Errors during setup and selection are
 * written to the log instead of being thrown.
 */
using SolbeTix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Forms.Integration;

namespace LordaZa.Controls
{
    /// <summary>
    /// CtpLink.xaml 的交互逻辑
    /// </summary>
    public partial class CtpLink : UserControl
    {
        #region 设置变量

        /// <summary>
        /// Created together with the control, so ThisParent is never null and each control instance
        /// owns exactly one hosting window.
        /// </summary>
        private Window _thisParent=new Window();
        public int sendNum = 0;
        /// <summary>
        /// Starts as an empty holder so the name selection handler has a dictionary to search
        /// before SetCtpNameAndPassword replaces it with the caller's own object.
        /// </summary>
        private ObrivexCtpLinkNameAndPasswordWithSaveBoolDict obrivexCtpLinkNameAndPasswordWithSaveBoolDictTmp=new ObrivexCtpLinkNameAndPasswordWithSaveBoolDict();
        #endregion

        #region 构造函数
       

        public CtpLink()
        {
            InitializeComponent();
            // Puts the freshly built control into its hosting window, so Show and ShowDialog work
            // right after construction.
            this.SetWindowProperty();
        }

        public CtpLink(string message)
            : this()
        {

        }


        #endregion

        #region 属性
        public Window ThisParent
        {
            get
            {
                return _thisParent;

            }
        }
        #endregion

        #region 方法

        #region 显示
        /// <summary>
        /// 显示窗口
        /// </summary>
         public void Show()
        {
            // Returns at once. ShowDialog below blocks until the window is closed.
            this.ThisParent.Show();

        }

        /// <summary>
        /// 显示窗口(模态显示，别的窗口不能用)
        /// </summary>
         public void ShowDialog()
         {
             this.ThisParent.ShowDialog();

         }
        #endregion
        /// <summary>
        /// 设置窗口属性
        /// </summary>
         private void SetWindowProperty()
         {
             try
             {

                 // WPF only accepts AllowsTransparency together with WindowStyle.None, and both
                 // must be set before the window is first shown. A null Background leaves only the
                 // control's own visuals on screen.
                 this.ThisParent.AllowsTransparency = true;
                 this.ThisParent.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                 this.ThisParent.WindowStyle = WindowStyle.None;
                 this.ThisParent.ShowInTaskbar = true;
                 this.ThisParent.Topmost = false;
                 this.ThisParent.Background = null;
                 // The window takes the size of this control, because the control becomes its
                 // Content on the next line.
                 this.ThisParent.SizeToContent = SizeToContent.WidthAndHeight;
                 this.ThisParent.Content = this;
                 // The handler is on the window, so a left press that no child control handles
                 // starts DragMove and moves the borderless window.
                 this.ThisParent.MouseLeftButtonDown += new MouseButtonEventHandler(Window1_MouseLeftButtonDown);//这个是拖动窗体时窗体也跟着移动的语句




             }
             catch (Exception e)
             {
                 LogHelp.LogError(e.ToString());
             }
         }


        /// <summary>
        /// 拖动窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            (sender as Window).DragMove();
        }


        #endregion

        #region 按钮事件

        /// <summary>
        /// Only closes the hosting window. No event is raised, so subscribers are not told about
        /// the close.
        /// </summary>
        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            this.ThisParent.Close();

        }


        private void yesButton_Click(object sender, RoutedEventArgs e)
        {
            // With no subscriber the click does nothing. The sender passed on is the clicked
            // button, not this control.
            if (LinkEvent != null)
            {
                LinkEvent(sender, e);
            }


        }

        private void noButton_Click(object sender, RoutedEventArgs e)
        {
            if (UnLinkEvent != null)
            {
                UnLinkEvent(sender, e);
            }

        }

        private void DelButton_Click(object sender, RoutedEventArgs e)
        {
            if (DelEvent != null)
            {
                DelEvent(sender, e);
            }

        }



        #endregion

        #region 事件

        /// <summary>
        /// 登录事件委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void LinkEventHandler(object sender, System.Windows.RoutedEventArgs e);


        /// <summary>
        /// 取消登录事件委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void UnLinkEventHandler(object sender, System.Windows.RoutedEventArgs e);

        /// <summary>
        /// Same signature as the two delegates above. It is used by DelEvent for the delete button.
        /// </summary>
        public delegate void DelEventHandler(object sender, System.Windows.RoutedEventArgs e);




        /// <summary>
        /// 登录事件
        /// </summary>
        public event LinkEventHandler LinkEvent;

        /// <summary>
        /// 取消登录事件
        /// </summary>
        public event UnLinkEventHandler UnLinkEvent;

        /// <summary>
        /// 删除数据事件
        /// </summary>
        public event DelEventHandler DelEvent;



        #endregion


        #region  赋值方法
       
        /// <summary>
        /// Only the dictionary keys are read, and they are appended to the server list, so calling
        /// this twice lists each server twice. A null dictionary throws, and the exception is
        /// logged.
        /// </summary>
        public void SetItemsSource(Dictionary<string, List<string>> ctpServerDict)
        {
            try
            {
               foreach(KeyValuePair<string, List<string>> item in ctpServerDict)
               {
                   this.comboBoxForServer.Items.Add(item.Key);
               }
               // Selects the first server so one is shown even when no saved account picks one
               // later.
               if (this.comboBoxForServer.Items.Count > 0)
               {
                   this.comboBoxForServer.SelectedIndex = 0;
               }
            }
            catch (Exception e)
            {
                LogHelp.LogError(e.ToString());
            }
        }
        public void SetCtpNameAndPassword(ObrivexCtpLinkNameAndPasswordWithSaveBoolDict obrivexCtpLinkNameAndPasswordWithSaveBoolDict)
        {
            try
            {
                // Stored before any selection is made, because setting
                // comboBoxForName.SelectedItem below raises comboBoxForName_SelectionChanged,
                // which looks names up in this stored object.
                this.obrivexCtpLinkNameAndPasswordWithSaveBoolDictTmp = obrivexCtpLinkNameAndPasswordWithSaveBoolDict;
                this.checkBoxForSaveNameBool.IsChecked = obrivexCtpLinkNameAndPasswordWithSaveBoolDict.NameSaveBool;
                this.checkBoxForSavePasswordBool.IsChecked = obrivexCtpLinkNameAndPasswordWithSaveBoolDict.PasswordSaveBool;
                foreach (KeyValuePair<string,ObrivexCtpLinkNameAndPassword> item in obrivexCtpLinkNameAndPasswordWithSaveBoolDict.ObrivexCtpLinkNameAndPasswordDict)
                {
                    this.comboBoxForName.Items.Add(item.Key);
                }
                // Picks the account to show. It uses NameLastLogin if that name is a key, and
                // otherwise the dictionary's first entry. Example: keys "a" and "b" with
                // NameLastLogin "c" select "a" and fill in a's password and CompanyInfo.
                if (this.comboBoxForName.Items.Count > 0)
                {
                    if (!string.IsNullOrEmpty(obrivexCtpLinkNameAndPasswordWithSaveBoolDict.NameLastLogin))
                    {
                        string nameOfLastLogin = obrivexCtpLinkNameAndPasswordWithSaveBoolDict.NameLastLogin;
                        if (obrivexCtpLinkNameAndPasswordWithSaveBoolDict.ObrivexCtpLinkNameAndPasswordDict.ContainsKey(nameOfLastLogin))
                        {
                            // The selection change already fills the password and server through
                            // the handler. The next two lines set the same values again.
                            this.comboBoxForName.SelectedItem = nameOfLastLogin;
                            this.passwordBox1.Password = obrivexCtpLinkNameAndPasswordWithSaveBoolDict.ObrivexCtpLinkNameAndPasswordDict[nameOfLastLogin].Password;
                            // Changes the server box only if CompanyInfo equals one of the names
                            // added by SetItemsSource.
                            this.comboBoxForServer.SelectedItem = obrivexCtpLinkNameAndPasswordWithSaveBoolDict.ObrivexCtpLinkNameAndPasswordDict[nameOfLastLogin].CompanyInfo;
                        }
                        else
                        {
                            this.comboBoxForName.SelectedItem = obrivexCtpLinkNameAndPasswordWithSaveBoolDict.ObrivexCtpLinkNameAndPasswordDict.First().Key;
                            this.passwordBox1.Password = obrivexCtpLinkNameAndPasswordWithSaveBoolDict.ObrivexCtpLinkNameAndPasswordDict.First().Value.Password;
                            this.comboBoxForServer.SelectedItem = obrivexCtpLinkNameAndPasswordWithSaveBoolDict.ObrivexCtpLinkNameAndPasswordDict.First().Value.CompanyInfo;
                       
                            
                        }
                    }
                    else
                    {
                        this.comboBoxForName.SelectedItem = obrivexCtpLinkNameAndPasswordWithSaveBoolDict.ObrivexCtpLinkNameAndPasswordDict.First().Key;
                        this.passwordBox1.Password = obrivexCtpLinkNameAndPasswordWithSaveBoolDict.ObrivexCtpLinkNameAndPasswordDict.First().Value.Password ;
                        this.comboBoxForServer.SelectedItem = obrivexCtpLinkNameAndPasswordWithSaveBoolDict.ObrivexCtpLinkNameAndPasswordDict.First().Value.CompanyInfo;
                   
                    }
                    
                }

            }
            catch (Exception e)
            {
                LogHelp.LogError(e.ToString());
            }

        }
        #endregion

        #region 控件事件

        private void comboBoxForName_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // The selection becomes null when the item is removed or cleared. Nothing needs
                // filling in that case.
                if (this.comboBoxForName.SelectedItem == null)
                {
                    return;
                }
                string nameChanged = this.comboBoxForName.SelectedItem.ToString();
                // A selected name that is not a key in the stored dictionary throws
                // KeyNotFoundException. The exception is logged, and the server and password stay
                // as they were.
                this.comboBoxForServer.SelectedItem = this.obrivexCtpLinkNameAndPasswordWithSaveBoolDictTmp.ObrivexCtpLinkNameAndPasswordDict[nameChanged].CompanyInfo;
                this.passwordBox1.Password = this.obrivexCtpLinkNameAndPasswordWithSaveBoolDictTmp.ObrivexCtpLinkNameAndPasswordDict[nameChanged].Password;
            }
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }
        }

        #endregion
    }



    /// <summary>
    /// The saved login state: accounts keyed by name, whether names and passwords are to be kept,
    /// and the last account used. Marked serializable so the whole object can be written out and
    /// read back.
    /// </summary>
    [Serializable]
    public class ObrivexCtpLinkNameAndPasswordWithSaveBoolDict
    {
        private Dictionary<string, ObrivexCtpLinkNameAndPassword> obrivexCtpLinkNameAndPasswordDict;

        public Dictionary<string, ObrivexCtpLinkNameAndPassword> ObrivexCtpLinkNameAndPasswordDict
        {
            get { return obrivexCtpLinkNameAndPasswordDict; }
            set { obrivexCtpLinkNameAndPasswordDict = value; }
        }

        private bool nameSaveBool;

        public bool NameSaveBool
        {
            get { return nameSaveBool; }
            set { nameSaveBool = value; }
        }

        private bool passwordSaveBool;

        public bool PasswordSaveBool
        {
            get { return passwordSaveBool; }
            set { passwordSaveBool = value; }
        }

        /// <summary>
        /// 之前登录的帐户名
        /// </summary>
        private string nameLastLogin;

        public string NameLastLogin
        {
            get { return nameLastLogin; }
            set { nameLastLogin = value; }
        }
        /// <summary>
        /// Starts with an empty dictionary so enumerating it works on a new instance. The setter
        /// can still replace it with null.
        /// </summary>
        public ObrivexCtpLinkNameAndPasswordWithSaveBoolDict()
        {
            obrivexCtpLinkNameAndPasswordDict = new Dictionary<string, ObrivexCtpLinkNameAndPassword>();
        }
    }

    /// <summary>
    /// One saved account. CompanyInfo holds the server name that the form selects for this account.
    /// </summary>
    [Serializable]
    public class ObrivexCtpLinkNameAndPassword
    {
        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private string password;

        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        private string companyInfo;

        public string CompanyInfo
        {
            get { return companyInfo; }
            set { companyInfo = value; }
        }
    }

    /// <summary>
    /// Holds a name, password and server together with the two save flags, combining in a single
    /// object what the classes above split between an account and its container.
    /// </summary>
    [Serializable]
    public class ObrivexCtpDataSubNameAndPassword
    {
        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private bool nameSaveBool;

        public bool NameSaveBool
        {
            get { return nameSaveBool; }
            set { nameSaveBool = value; }
        }

        private string password;

        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        private bool passwordSaveBool;

        public bool PasswordSaveBool
        {
            get { return passwordSaveBool; }
            set { passwordSaveBool = value; }
        }

        private string companyInfo;

        public string CompanyInfo
        {
            get { return companyInfo; }
            set { companyInfo = value; }
        }
    }

}
