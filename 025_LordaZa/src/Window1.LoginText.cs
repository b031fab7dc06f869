namespace LordaZa
{
    /// <summary>
    /// Texts of the server-login settings page (Window1.LoginSettingsHandlers's LoginControls); the names are the
    /// pinyin of the texts.
    /// </summary>
    internal static class Str
    {
        public const string zao9chu3qi1zhuang4tai4yun3xing2de5xin4tiao2fu2wu2qi4wei4zhi4 = "运行的心跳服务器位置: ";
        public const string zao91qiu4pei31zhi4yong4hu4huo4mi4ma3bu4neng2wei4kong = "用户或密码不能为空";
        public const string zao92ni3xian4zai4shi2wei4lian2jie1fu2wu2qi4shi2yong4mo4ni3lian2jiei1wu2fai3xiu3gai3mi4ma3 = "你现在是未连接服务器使用模式, 无法修改密码";
        public const string zao91qiu4pei31zhi4ge4yong4hu4zui4duan3mi4ma3chang2du4wei2 = "每个用户最短密码长度为";
        public const string zifugeshi6de5 = "个字符";
        public const string zao92liang3ci4xin1mi4ma3cuo4wu4 = "两次新密码不一致";
    }

    /// <summary>
    /// Settings of the server-login page.
    /// </summary>
    internal static class MygloabalConfigValue
    {
        /// <summary>The shortest password the server accepts.</summary>
        public const int PasswordLengthMin = 5;
    }
}
