namespace Sers
{
    /// <summary>
    /// Requests a window has under way to a service, aborted before a quick close (F8) sends its
    /// orders. No request of this tree registers here, so Abort finds nothing to stop (README).
    /// </summary>
    public class ClientService
    {
        public static readonly ClientService ObrivexRequestInstance = new ClientService();

        public void Abort(object owner)
        {
        }
    }
}
