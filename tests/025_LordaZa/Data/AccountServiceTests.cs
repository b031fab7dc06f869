using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;
using Tests.TalviBex;
using Xunit;
using S6 = global::LordaZa.Service6UserPasswordBaoHu;

namespace Tests.LordaZa.Data
{
    /// <summary>The user center's host list and account services (the contracts of the Service5/Service6 references).</summary>
    [ServiceContract(Name = "IService5ForHostList")]
    public interface IHostList
    {
        [OperationContract(Action = "http://tempuri.org/IService5ForHostList/QingQiuGengXinZhuanfaHostsList", ReplyAction = "http://tempuri.org/IService5ForHostList/QingQiuGengXinZhuanfaHostsListResponse")]
        List<string> QingQiuGengXinZhuanfaHostsList(DateTime dateTimeLastChangedInClient);
    }

    /// <summary>Sends its one relay host.</summary>
    public class HostList : IHostList
    {
        public List<string> QingQiuGengXinZhuanfaHostsList(DateTime dateTimeLastChangedInClient)
        {
            return new List<string> { "net.tcp://localhost:8203/Service3ForZhuanFa" };
        }
    }

    [ServiceContract(Name = "IService6ForUserPasswordBaoHu")]
    public interface IUserCenter
    {
        [OperationContract(Action = "http://tempuri.org/IService6ForUserPasswordBaoHu/GetAuthStatus", ReplyAction = "http://tempuri.org/IService6ForUserPasswordBaoHu/GetAuthStatusResponse")]
        string GetAuthStatus();

        [OperationContract(Action = "http://tempuri.org/IService6ForUserPasswordBaoHu/GetMembershipUserIsCreated", ReplyAction = "http://tempuri.org/IService6ForUserPasswordBaoHu/GetMembershipUserIsCreatedResponse")]
        bool GetMembershipUserIsCreated(string userName);

        [OperationContract(Action = "http://tempuri.org/IService6ForUserPasswordBaoHu/ChangePasswordBool", ReplyAction = "http://tempuri.org/IService6ForUserPasswordBaoHu/ChangePasswordBoolResponse")]
        bool ChangePasswordBool(string oldPassword, string newPassword);

        [OperationContract(Action = "http://tempuri.org/IService6ForUserPasswordBaoHu/ResetPassword", ReplyAction = "http://tempuri.org/IService6ForUserPasswordBaoHu/ResetPasswordResponse")]
        bool ResetPassword(string userName, string oldAnswer);
    }

    /// <summary>One account "guest" (password "pw", answer "blue").</summary>
    public class UserCenter : IUserCenter
    {
        static string password = "pw";

        public string GetAuthStatus() { return "guest:" + password; }
        public bool GetMembershipUserIsCreated(string userName) { return userName == "guest"; }
        public bool ResetPassword(string userName, string oldAnswer) { return userName == "guest" && oldAnswer == "blue"; }

        public bool ChangePasswordBool(string oldPassword, string newPassword)
        {
            if (oldPassword != password) return false;
            password = newPassword;
            return true;
        }
    }

    public class AccountServiceTests
    {
        /// <summary>The relay host list request (Window1.RelayHostList) against the user center.</summary>
        [Fact]
        public void HostListRequest_ReturnsRelayHosts()
        {
            EndpointAddress address;
            ServiceHost host = TalviBexHost.Open(typeof(HostList), typeof(IHostList), out address);
            var client = new global::LordaZa.Service5ForHostList.Service5ForHostListClient(TalviBexHost.Binding(), address);
            try
            {
                Assert.Equal(new[] { "net.tcp://localhost:8203/Service3ForZhuanFa" }, client.QingQiuGengXinZhuanfaHostsList(new DateTime(2025, 6, 1)));
            }
            finally
            {
                client.Abort();
                host.Abort();
            }
        }

        static T Await<T>(Action<EventHandler<T>> request) where T : System.ComponentModel.AsyncCompletedEventArgs
        {
            var done = new TaskCompletionSource<T>();
            request((s, e) => done.TrySetResult(e));
            Assert.True(done.Task.Wait(10000), "no reply");
            Assert.Null(done.Task.Result.Error);
            return done.Task.Result;
        }

        /// <summary>
        /// The account service as the login page and the window call it (MyPage1, Window1.ServerSettingsPage, Window1.LoginSettingsHandlers): exists,
        /// reset password, change password, status, each answered through its completed event.
        /// </summary>
        [Fact]
        public void AccountOperations_AnsweredThroughCompletedEvents()
        {
            EndpointAddress address;
            ServiceHost host = TalviBexHost.Open(typeof(UserCenter), typeof(IUserCenter), out address);
            var client = new S6.Service6ForUserPasswordBaoHuClient(TalviBexHost.Binding(), address);
            try
            {
                Assert.True(Await<S6.GetMembershipUserIsCreatedCompletedEventArgs>(h => { client.GetMembershipUserIsCreatedCompleted += h; client.GetMembershipUserIsCreatedAsync("guest"); }).Result);
                Assert.False(Await<S6.ResetPasswordCompletedEventArgs>(h => { client.ResetPasswordCompleted += h; client.ResetPasswordAsync("guest", "red"); }).Result);
                Assert.True(Await<S6.ChangePasswordBoolCompletedEventArgs>(h => { client.ChangePasswordBoolCompleted += h; client.ChangePasswordBoolAsync("pw", "pw2"); }).Result);
                Assert.Equal("guest:pw2", Await<S6.GetAuthStatusCompletedEventArgs>(h => { client.GetAuthStatusCompleted += h; client.GetAuthStatusAsync(); }).Result);
            }
            finally
            {
                client.Abort();
                host.Abort();
            }
        }
    }
}
