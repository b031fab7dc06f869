/*
 * Runs a registration wizard. The first page checks the name and password and turns Finish on or
 * off. Entering the last page sends an asynchronous create-user request, and the reply sets the
 * message there and whether Finish reports the account. createdBool is shared between the reply
 * handler and Finish, and it is cleared each time the last page is entered. A Finish pressed
 * before the reply, or after a failed call, therefore raises nothing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using LordaZa.Service6UserPasswordBaoHu;
using ClientMethodClass;
using SolbeTix;
using Xceed.Wpf.Toolkit;

namespace LordaZa.Controls.SetForStartAndDataLogin.CusterLogin
{
    /// <summary>
    /// AutoLogin.xaml 的交互逻辑
    /// </summary>
    public partial class AutoLogin : Window
    {
        /// <summary>
        /// Raised on Finish with the user name and password entered on the first page, only when the
        /// service created that account.
        /// </summary>
        public delegate void FinishHandler(object sender, string userName, string password, RoutedEventArgs e);
        public event FinishHandler FinishEvent;

        /// <summary>
        /// Both pages are created once per window and kept, so going back and forward keeps what
        /// was typed.
        /// </summary>
        MyPage1 myPage1 = new MyPage1();
        LastPageMy lastPageMy = new LastPageMy();

        public AutoLogin()
        {
            InitializeComponent();
            Page1.Content = myPage1;
            LastPage.Content = lastPageMy;
             

            myPage1.UserNameAndPassCheckEvent += new MyPage1.UserNameAndPassCheckHandler(p_UserNameAndPassCheckEvent);
            
        }
        /// <summary>
        /// Finish is enabled only while the first page reports its entries as valid.
        /// </summary>
        private void p_UserNameAndPassCheckEvent(bool nextOkBool)
        {
            wizard.CanFinish = nextOkBool;
        }

        /// <summary>
        /// A new client is created and subscribed every time the last page is entered.
        /// </summary>
        Service6ForUserPasswordBaoHuClient clientOfService6ForUserCunZaiBool;
        bool createdBool = false;

        /// <summary>
        /// Listeners receive nothing unless the latest reply reported the account as created.
        /// </summary>
        private void Wizard_Finish(object sender, RoutedEventArgs e)
        {
            if (FinishEvent != null && createdBool)
            {
                FinishEvent(sender, myPage1.textBoxForUserName.Text, myPage1.password1.Password, e);
            }
        }

        private void wizard_PageChanged(object sender, RoutedEventArgs e)
        {
            Wizard wizardTemp = e.Source as Wizard;
            // Matches on the page's Name, so the final page must stay named "LastPage". Any other
            // page change does nothing.
            if (wizardTemp != null && wizardTemp.CurrentPage.Name.ToString() == "LastPage")
            {
                // The result of an earlier request does not stand for this one.
                createdBool = false;
                clientOfService6ForUserCunZaiBool = new Service6ForUserPasswordBaoHuClient();
                clientOfService6ForUserCunZaiBool.ClientCredentials.UserName.UserName = "SERVICE_CREDENTIAL_PLACEHOLDER";
                clientOfService6ForUserCunZaiBool.ClientCredentials.UserName.Password = "SERVICE_CREDENTIAL_PLACEHOLDER";
                clientOfService6ForUserCunZaiBool.CreateUserForCustomCompleted += new EventHandler<CreateUserForCustomCompletedEventArgs>(clientOfService6ForUserCunZaiBool_CreateUserForCustomCompleted);
                clientOfService6ForUserCunZaiBool.CreateUserForCustomAsync(myPage1.textBoxForUserName.Text, myPage1.password1.Password);
            }
        }

        /// <summary>
        /// On success, the reply's boolean becomes createdBool and picks one of two texts for the
        /// last page. False means the name already exists, and the user is sent back to the first
        /// step. On a service error, the error text is shown in a message box and createdBool keeps
        /// the false set on entering the page.
        /// </summary>
        private void clientOfService6ForUserCunZaiBool_CreateUserForCustomCompleted(object sender, CreateUserForCustomCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    createdBool = e.Result;
                    if (createdBool)
                    {
                        lastPageMy.textBlock1.Text = "请勿改动注册码，否则无法办理深度格物通的增值业务!";
                    }
                    else
                    {
                        lastPageMy.textBlock1.Text = "该用户名已存在，请退回第一步重新替换一个用户名！";
                    }
                }
                else
                {
                    ObrivexMessageBox.ShowTiShiBox("异常：", e.Error.Message.ToString());
                }
            }
            catch (System.Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }
        }

        private void Window_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.Close();
            }
        }
    }

    

    
}
