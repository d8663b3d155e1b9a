/*
 * Declares the session-based chat service contract with IChatCallback as its callback. Logon,
 * AddFriend and Say use the Begin/End async pattern: the Begin call starts the request, and the
 * matching End call returns its result. Logout is a plain two-way call.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace OBLALORChatService
{
    /// <summary>
    /// Sessions are required, so calls need a session-capable binding such as the net.tcp one built
    /// by the client.
    /// </summary>
    [ServiceContract(SessionMode=SessionMode.Required,CallbackContract=typeof(IChatCallback))]
    public interface IChatService
    {
        /// <summary>
        /// Every operation may start a session and none ends it, so the session lasts until the
        /// channel closes.
        /// </summary>
        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, AsyncPattern = true)]
        IAsyncResult BeginLogon(string id, AsyncCallback callback, object asyncState);
        List<string> EndLogon(IAsyncResult result);

        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false)]
        void Logout(string id);

        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, AsyncPattern = true)]
        IAsyncResult BeginAddFriend(string emid, string fid, string fname, AsyncCallback callback, object asyncState);
        int EndAddFriend(IAsyncResult result);

        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, AsyncPattern = true)]
        IAsyncResult BeginSay(string sid,string sname, string rid,string msg,AsyncCallback callback, object asyncState);
        void EndSay(IAsyncResult result);
    }
}
