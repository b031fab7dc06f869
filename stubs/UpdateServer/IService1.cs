// Stand-in for the update server's service contract (not in the tree), written from ObveLio's
// AutoUpdate.IService1 client contract: the same operations and the default tempuri.org actions.
using System.ServiceModel;

namespace AutoUpdate
{
    [ServiceContract]
    public interface IService1
    {
        [OperationContract]
        string ServerVer();

        [OperationContract]
        string[] NewFiles();

        [OperationContract]
        int AllFileSize();

        [OperationContract]
        byte[] GetNewFile(string requestFileName);

        [OperationContract]
        string[] GetUpdateShuoMing();
    }
}
