/*
 * Validates a registration form as the user types: an email-shaped user name, a password of 5 to
 * 15 characters and a matching confirmation. Each key release in a field runs that field's check,
 * which sets one of three flags and shows an ok or error image. The user name is also looked up
 * through a web service, and the reply sets its flag later. After each flag change, the combined
 * result is raised through UserNameAndPassCheckEvent.
 */
using LordaZa.Service6UserPasswordBaoHu;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace LordaZa.Controls.SetForStartAndDataLogin.CusterLogin
{
    public partial class MyPage1 : UserControl
    {
        /// <summary>
        /// One client is shared by every lookup, so the replies to all requests arrive in the
        /// single completion handler attached in UserNameCheck.
        /// </summary>
        Service6ForUserPasswordBaoHuClient clientOfService6ForUserCunZaiBool;

        string userNameTmp = "";
        bool userNameChanged = false;

        /// <summary>
        /// Results for each field; all three must be true before the event reports true.
        /// </summary>
        bool userNameOkBool = false;
        bool password1OkBool = false;
        bool password2OkBool = false;

        //自定义 传递参数事件
        public delegate void UserNameAndPassCheckHandler(Boolean nextOkBool);
        /// <summary>
        /// Raised with the combined result; when it has no subscriber, nothing is sent.
        /// </summary>
        public event UserNameAndPassCheckHandler UserNameAndPassCheckEvent;
        //发送 数字符合要求情况

        public MyPage1()
        {
            InitializeComponent();

            UserNameCheck();

        }

        public void UserNameCheck()
        {
            var days = "EmptyUserName";
            var enterName = "EmptyUserName";
            // The completion handler is attached before any request can be sent, so no reply is
            // missed.
            clientOfService6ForUserCunZaiBool = new Service6ForUserPasswordBaoHuClient();

            clientOfService6ForUserCunZaiBool.ClientCredentials.UserName.UserName = days;
            clientOfService6ForUserCunZaiBool.ClientCredentials.UserName.Password = enterName;
            clientOfService6ForUserCunZaiBool.GetMembershipUserIsCreatedCompleted += new EventHandler<GetMembershipUserIsCreatedCompletedEventArgs>(clientOfService6ForUserCunZaiBool_GetMembershipUserIsCreatedCompletedNew);

            // PreviewKeyUp fires on every key release, including keys that leave the text
            // unchanged, so each check may run repeatedly on the same value.
            this.textBoxForUserName.PreviewKeyUp += textBoxForUserName_PreviewKeyUp;
            this.password1.PreviewKeyUp += password1_PreviewKeyUp;
            this.password2.PreviewKeyUp += password2_PreviewKeyUp;
        }

        void textBoxForUserName_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            UserNameChangeEvent();
        }

        void password1_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            Password1ChangeEvent();
        }

        void password2_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            Password2ChangeEvent();
        }


        void Password2ChangeEvent()
        {
            //如果密码2空，返回
            if (StringHelp.GetStringEmptyJudge(password2.Password))
            {
                return;
            }

            // An empty confirmation returns above and leaves the earlier flag and message as they
            // were. Otherwise StringHelp.StringEquals decides whether the two fields match, and
            // both branches report the new combined state.
            if (StringHelp.StringEquals(password1.Password, password2.Password))
            {
                this.textBlockForPassword2Ok.Text = "";
                this.password2OkBool = true;
                OkBoolImageShow(imageForPasswordCheck2, true);

                UserNameChangeEventForNextButton();
            }
            else
            {
                this.textBlockForPassword2Ok.Text = "两次密码输入不一致";
                this.password2OkBool = false;
                OkBoolImageShow(imageForPasswordCheck2, false);

                UserNameChangeEventForNextButton();
            }
        }



        void Password1ChangeEvent()
        {
            if (StringHelp.GetStringEmptyJudge(password1.Password))
            {
                return;
            }
            // The accepted length is 5 to 15 characters inclusive: "abcd" (4) fails here, "abcde"
            // (5) passes, and a 16-character password fails the next test.
            if (password1.Password.Length < 5)
            {
                this.textBlockForPassword1Ok.Text = "密码字符不能少于5位";
                this.password1OkBool = false;
                OkBoolImageShow(imageForPasswordCheck1, false);

                UserNameChangeEventForNextButton();
                return;
            }
            if (password1.Password.Length > 15)
            {
                this.textBlockForPassword1Ok.Text = "密码字符不能多于15位";
                this.password1OkBool = false;
                OkBoolImageShow(imageForPasswordCheck1, false);
                UserNameChangeEventForNextButton();
                return;
            }
            else
            {
                this.textBlockForPassword1Ok.Text = "";
                this.password1OkBool = true;
                OkBoolImageShow(imageForPasswordCheck1, true);
                UserNameChangeEventForNextButton();
            }

        }


        /// <summary>
        /// A lookup is sent only when a well-formed name differs from the last name sent since the
        /// last ill-formed entry, so
        /// repeated key presses on the same text make no new call.
        /// </summary>
        void UserNameChangeEvent()
        {
            try
            {
                //测试是否为空
                if (StringHelp.GetStringEmptyJudge(textBoxForUserName.Text))
                {
                    return;
                }
                bool validate = System.Text.RegularExpressions.Regex.IsMatch(textBoxForUserName.Text, @"^\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$");//验证邮件规则是否违反
                if (validate == false)
                {
                    //用户名检测错误
                    this.userNameOkBool = false;
                    userNameTmp = "";
                    OkBoolImageShow(imageForUserNameCheck, false);

                    UserNameChangeEventForNextButton();
                    this.textBlockForEmailRegex.Text = "只能用邮箱名作用户名、密码需6~16位";
                    return;
                }
                else
                {
                    this.textBlockForEmailRegex.Text = "";
                    if (!StringHelp.StringEquals(textBoxForUserName.Text, userNameTmp))//用户名检测
                    {
                        userNameChanged = true;
                    }
                }



                if (userNameChanged)
                {
                    userNameChanged = false;
                    // The name is recorded before the request goes out, so more key presses on the
                    // same text while the reply is pending send nothing.
                    userNameTmp = textBoxForUserName.Text;
                    clientOfService6ForUserCunZaiBool.GetMembershipUserIsCreatedAsync(textBoxForUserName.Text);
                }
            }
            catch (Exception ex)
            {
                // Any failure during the check is shown in a message box instead of escaping the
                // key handler.
                ObrivexMessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Runs when a lookup finishes. A true result means the name is already taken, so the flag
        /// becomes false and a taken-name message appears; false makes the flag true. A service
        /// error leaves the flag unchanged and shows the inner exception text.
        /// </summary>
        void clientOfService6ForUserCunZaiBool_GetMembershipUserIsCreatedCompletedNew(Object sender, GetMembershipUserIsCreatedCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    Boolean re = (Boolean)e.Result;
                    Boolean freeBool = false;

                    if (re == true)//表示已存在
                    {
                        freeBool = false;
                        this.textBlockForEmailRegex.Text = "当前用户名已有人使用";
                    }
                    else
                    {
                        freeBool = true;
                    }

                    userNameOkBool = freeBool;


                    OkBoolImageShow(imageForUserNameCheck, freeBool);



                    UserNameChangeEventForNextButton();
                }
                else
                {
                    ObrivexMessageBox.Show(e.Error.InnerException.ToString());
                }
            }
            catch (Exception err)
            {
                ObrivexMessageBox.Show(err.ToString());
            }
        }

        /// <summary>
        /// Path.GetFullPath resolves the relative image path against the process's current working
        /// directory.
        /// </summary>
        void OkBoolImageShow(Image image, bool usernameOkBoolTmp)
        {
            if (usernameOkBoolTmp == true)
            {
                image.Source = obrivexAppStart.ImgFromPathReadUseFast(System.IO.Path.GetFullPath("Image/ok.jpg"));
            }
            else
            {
                image.Source = obrivexAppStart.ImgFromPathReadUseFast(System.IO.Path.GetFullPath("Image/error.png"));
            }
        }

        /// <summary>
        /// Reports true only when all three flags are true, and false otherwise. It is called after
        /// each flag change, so a listener receives the state that follows the latest check.
        /// </summary>
        void UserNameChangeEventForNextButton()
        {
            if (UserNameAndPassCheckEvent != null)
            {
                if (this.userNameOkBool && this.password1OkBool && this.password2OkBool)
                {
                    UserNameAndPassCheckEvent(true);
                }
                else
                {
                    UserNameAndPassCheckEvent(false);
                }


            }
        }


    }
}
