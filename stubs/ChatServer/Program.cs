// 替身(stand-in)：代替聊天服务器。控制台程序，在 net.tcp://127.0.0.1:PORT/ChatService.svc/mex1
// 上提供 IChatService，每处理一个调用打印一行。用法：ChatServer.exe [PORT]，默认 9002。
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using System.Threading.Tasks;
using OBLALORChatService;

namespace ChatServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ChatService : IChatService
    {
        /// <summary>已登录的用户及其回调</summary>
        private readonly Dictionary<string, IChatCallback> users = new Dictionary<string, IChatCallback>();

        public IAsyncResult BeginLogon(string id, AsyncCallback callback, object asyncState)
        {
            List<string> ids;
            lock (users)
            {
                users[id] = OperationContext.Current.GetCallbackChannel<IChatCallback>();
                ids = new List<string>(users.Keys);
            }
            Console.WriteLine("Logon {0}: {1} logged on", id, ids.Count);
            return Done(ids, callback, asyncState);
        }

        public List<string> EndLogon(IAsyncResult result)
        {
            return ((Task<List<string>>)result).Result;
        }

        public void Logout(string id)
        {
            lock (users)
            {
                users.Remove(id);
            }
            Console.WriteLine("Logout {0}", id);
        }

        public IAsyncResult BeginAddFriend(string emid, string fid, string fname, AsyncCallback callback, object asyncState)
        {
            int r = -1;
            if (!string.IsNullOrEmpty(fid) && fid != emid)
            {
                lock (users)
                {
                    r = users.ContainsKey(fid) ? 1 : 0;
                }
            }
            Console.WriteLine("AddFriend {0} -> {1} ({2}): {3}", emid, fid, fname, r);
            return Done(r, callback, asyncState);
        }

        public int EndAddFriend(IAsyncResult result)
        {
            return ((Task<int>)result).Result;
        }

        public IAsyncResult BeginSay(string sid, string sname, string rid, string msg, AsyncCallback callback, object asyncState)
        {
            IChatCallback cbk;
            lock (users)
            {
                users.TryGetValue(rid, out cbk);
            }
            Console.WriteLine("Say {0} -> {1}: {2}", sid, rid, cbk == null ? "not logged on" : msg);
            if (cbk != null)
            {
                try
                {
                    cbk.Receive(sid, sname, msg);
                }
                catch (CommunicationException)
                {
                    //接收方已断开
                    Logout(rid);
                }
            }
            return Done<object>(null, callback, asyncState);
        }

        public void EndSay(IAsyncResult result)
        {
        }

        /// <summary>已完成的异步结果</summary>
        private static IAsyncResult Done<T>(T value, AsyncCallback callback, object asyncState)
        {
            TaskCompletionSource<T> tcs = new TaskCompletionSource<T>(asyncState);
            tcs.SetResult(value);
            if (callback != null)
            {
                callback(tcs.Task);
            }
            return tcs.Task;
        }
    }

    public static class Program
    {
        /// <summary>在 port 上打开服务，绑定与客户端 WCFHelper 的相同</summary>
        public static ServiceHost Start(int port)
        {
            NetTcpBinding bd = new NetTcpBinding(SecurityMode.None)
            {
                SendTimeout = new TimeSpan(0, 10, 0),
                MaxReceivedMessageSize = 655360000,
                ReaderQuotas = { MaxStringContentLength = 1024 * 1024 * 1024 }
            };
            if (bd.ReliableSession != null) bd.ReliableSession.Enabled = true;
            ServiceHost host = new ServiceHost(new ChatService());
            //Mono 默认只接受 10 个会话
            host.Description.Behaviors.Add(new ServiceThrottlingBehavior { MaxConcurrentSessions = 1000 });
            host.AddServiceEndpoint(typeof(IChatService), bd, "net.tcp://127.0.0.1:" + port + "/ChatService.svc/mex1");
            host.Open();
            return host;
        }

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 9002;
            Start(port);
            Console.WriteLine("ChatServer listening on 127.0.0.1:{0}", port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
