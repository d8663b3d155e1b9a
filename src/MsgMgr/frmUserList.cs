/*
 * Main window and WCF callback target: on load it lists the friends saved for the user as gray
 * rows, opens a duplex channel with itself as callback and logs on asynchronously, and the logon
 * reply turns the returned online IDs black. Incoming messages arrive on WCF threads and are
 * marshalled with a blocking Send to the UI context. Each row is kept in Statics.LstUser keyed by
 * ID, so no ID is listed twice.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using CommonCtrls;
using OBLALOR.Entities;
using OBLALORChatService;

namespace MsgMgr
{
    /// <summary>
    /// 好友列表(主窗体)
    /// </summary>
    public partial class frmUserList : frmBase, IChatCallback
    {
        public frmUserList()
        {
            InitializeComponent();
        }

        private void frmUserList_Load(object sender, EventArgs e)
        {
            this.Text = Statics.EI_NAME;
            // The own name, escaped by GetRTFCode, replaces each # in RTFSelf, giving the header
            // frmChat writes above outgoing messages.
            Statics.EI_NAME_RTF = Statics.RTFSelf.Replace("#", Statics.GetRTFCode(Statics.EI_NAME));
            //已保存的好友
            using (UnitOfWork unit = new UnitOfWork())
            {
                foreach (MSG_USER_FRIEND f in MSG_USER_FRIEND.GetFriends(unit, Statics.EM_ID))
                {
                    AddFriend(f.FRIEND_ID, f.FRIEND_NAME, 0);
                }
            }
            // When channel creation fails, as the tests provoke with a bad address, proxy stays
            // null; the list then shows saved friends offline and sending does nothing.
            Statics.proxy = WCFHelper.GetChannelFactory<IChatService>("ChatService", this);
            if (Statics.proxy != null)
            {
                Statics.proxy.BeginLogon(Statics.EM_ID, OnLogonCompleted, Statics.proxy);
            }
        }

        void OnLogonCompleted(IAsyncResult result)
        {
            // Starts empty so a logon that fails with a communication or timeout error leaves
            // every friend gray.
            List<string> ids = new List<string>();
            try
            {
                ids = ((IChatService)result.AsyncState).EndLogon(result);
            }
            catch (Exception ex) when (ex is CommunicationException || ex is TimeoutException)
            {
                //登录失败时好友都显示为离线
            }
            SendOrPostCallback cbk = (object o) =>
            {
                //已登录的好友显示为黑色
                foreach (string id in ids)
                {
                    if (Statics.LstUser.ContainsKey(id))
                    {
                        Statics.LstUser[id].ForeColor = Color.Black;
                    }
                }
            };
            // Send blocks this WCF thread until the UI thread has recoloured the rows; the tests
            // count these Sends to know logon has finished.
            OBLALOR.Utils.Statics.SynContext.Send(cbk, null);
        }

        /// <summary>
        /// 添加好友到列表，status 为 1 表示已登录
        /// </summary>
        public void AddFriend(string emid, string name, int status)
        {
            if (Statics.LstUser.ContainsKey(emid))
            {
                return;
            }
            UCUser uc = new UCUser();
            uc.EM_ID = emid;
            uc.UserName = name;
            uc.EI_NAME_RTF = Statics.RTFOther.Replace("#", Statics.GetRTFCode(name));
            uc.ForeColor = status == 1 ? Color.Black : Color.Gray;
            Statics.LstUser.Add(emid, uc);
            pnlUser.Controls.Add(uc);
        }

        /// <summary>
        /// 收到 sid(名称为 sname)发来的消息
        /// </summary>
        public void Receive(string sid, string sname, string msg)
        {
            SendOrPostCallback cbk = (object o) =>
            {
                if (!Statics.LstUser.ContainsKey(sid))
                {
                    // A sender not yet in the list is added as online but is not saved to the
                    // database.
                    AddFriend(sid, sname, 1);
                }
                UCUser uc = Statics.LstUser[sid];
                uc.DoShow();
                // The lookup relies on DoShow having put a chat window for sid into LstChat.
                Statics.LstChat[sid].AddMsg(uc.EI_NAME_RTF, msg);
            };
            OBLALOR.Utils.Statics.SynContext.Send(cbk, null);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            frmAddUser frm = new frmAddUser();
            frm.UserList = this;
            frm.Show(this);
        }

        private void frmUserList_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Statics.proxy != null)
            {
                // Logout has no Begin/End pair and is called synchronously while closing; the
                // tests check that the server then reports the user offline.
                Statics.proxy.Logout(Statics.EM_ID);
            }
        }
    }
}
