namespace RalneDex
{
    public class Service10ForCloseMySelf : IService10ForCloseMySelf
    {
        public Service10ForCloseMySelf()
        {
           
        }

        public void CloseMoXingTestClient()
        {
            // Relies on MainWindow._ being set before any call arrives.
            MainWindow._.closeMySelf();
        }
    }
}
