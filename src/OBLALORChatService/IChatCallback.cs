using System.ServiceModel;

namespace OBLALORChatService
{
    /// <summary>
    /// 服务器回调客户端的接口。
    /// </summary>
    public interface IChatCallback
    {
        /// <summary>sid(名称为sname)发给本客户端的消息</summary>
        [OperationContract(IsOneWay = true)]
        void Receive(string sid, string sname, string msg);
    }
}
