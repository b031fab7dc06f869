namespace LordaZa
{
    /// <summary>
    /// Password reset through the user service: the client's ResetPasswordCompleted handler shows the result.
    /// </summary>
    public static class ClientCunZaiBoolJqbFile
    {
        public static void UserCunZaiBoolWeb(LordaZa.Service6UserPasswordBaoHu.Service6ForUserPasswordBaoHuClient client, string userName, string oldAnswer)
        {
            client.ResetPasswordAsync(userName, oldAnswer);
        }
    }
}
