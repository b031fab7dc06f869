namespace TalviBex
{
    /// <summary>
    /// Closes the compute server: Main closes the service hosts once this call has returned.
    /// </summary>
    public class Service9ForClose : IService9ForClose
    {
        public void CloseComputerServer()
        {
            ObrivexLogHelp.SaveLog2AndShowMessage("CloseComputerServer");
            RalneDex.Program.closeEvent.Set();
        }
    }
}
