/*
 * Holds process-wide chat state and builds the client side of the duplex chat service. Statics
 * keeps the service proxy, the user's identity, open chat windows, user controls and recent
 * contacts in shared static fields that any form can read or replace. GetRTFCode turns text into
 * RTF-safe text, for use with the two RTF message templates. WCFHelper.GetChannelFactory reads the
 * server address from configuration and returns a net.tcp duplex channel, or the default value
 * (null for the service interface) when the address is empty or the socket fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ServiceModel;
using OBLALORChatService;
using System.Drawing;

namespace MsgMgr
{
    /// <summary>
    /// 静态变量类。
    /// </summary>
    public class Statics
    {
        public static IChatService proxy;

        /// <summary>自己的名称</summary>
        public static string EI_NAME_RTF = "";
        /// <summary>
        /// Static initializers copy these values once, when Statics is first used, so later
        /// reassignments in OBLALOR.Utils.Statics are not seen here.
        /// </summary>
        public static string EI_NAME = OBLALOR.Utils.Statics.EI_NAME;
        /// <summary>自己的ID</summary>
        public static string EM_ID = OBLALOR.Utils.Statics.EM_ID;
        /// <summary>用户名</summary>
        public static string UserName = OBLALOR.Utils.Statics.UserName;
        public static Dictionary<string, UCUser> LstUser = new Dictionary<string, UCUser>();
        public static Dictionary<string, frmChat> LstChat = new Dictionary<string, frmChat>();//当前聊天的人员列表,保存的原因是可以不重复打开相同的窗体
        public static UCUser CurUser = null;
        //把最近聊过的人保存在列表中
        public static List<string> LstChatEMID = new List<string>();

        //记录最后一次聊天窗口的位置
        public static Point LastChatLocation = new Point();

        public static string GetRTFCode(string text)
        {
            string[] hexes = new string[256];

            // Table of lowercase two-digit hex strings for every byte value 0 to 255, e.g. 10
            // gives "0a".
            for (int i = 0, n = 255; i <= n; i++)
            {
                hexes[i] = string.Format("{0:x2}", i);
            }

            StringBuilder result = new StringBuilder();

            for (int i = 0, n = text.Length; i < n; i++)
            {
                char ch = text[i];
                int unicode = (short)ch;

                if (unicode >= 0 && unicode <= 127)
                {
                    result.Append(ch);
                }
                else
                {
                    byte[] buffer = Encoding.Default.GetBytes(new char[] { ch });
                    result.AppendFormat(@"\u{0}\'{1}", unicode, hexes[buffer[0]]);
                }
            }


            return result.ToString();
        }
        //自己的消息
        public static string RTFSelf = "{\\rtf1\\deff0{\\fonttbl{\\f0 Times New Roman;}{\\f1\\fcharset134 微软雅黑;}}{\\colortbl\\red0\\green0\\blue0 ;\\red0\\green0\\blue255 ;\\red0\\green128\\blue64 ;\\red255\\green255\\blue255 ;}{\\*\\listoverridetable}{\\stylesheet {\\ql\\cf0 Normal;}{\\*\\cs1\\cf0 Default Paragraph Font;}{\\*\\cs2\\sbasedon1\\cf0 Line Number;}{\\*\\cs3\\ul\\cf1 Hyperlink;}}\\sectd\\pard\\plain\\ql{\\f1\\fs20\\cf2\\chcbpat3 \\~}{\\f1\\fs20\\cf2\\chcbpat3 #}\\f1\\fs20\\par}";
        //别人发来的消息
        public static string RTFOther = "{\\rtf1\\deff0{\\fonttbl{\\f0 Times New Roman;}{\\f1\\fcharset134 微软雅黑;}}{\\colortbl\\red0\\green0\\blue0 ;\\red0\\green0\\blue255 ;\\red255\\green255\\blue255 ;}{\\*\\listoverridetable}{\\stylesheet {\\ql\\cf0 Normal;}{\\*\\cs1\\cf0 Default Paragraph Font;}{\\*\\cs2\\sbasedon1\\cf0 Line Number;}{\\*\\cs3\\ul\\cf1 Hyperlink;}}\\sectd\\pard\\plain\\ql{\\f1\\fs20\\cf1\\chcbpat2 \\~}{\\f1\\fs20\\cf1\\chcbpat2 #}\\f1\\fs20\\par}";
    }   

    public class WCFHelper
    {
        public static T GetChannelFactory<T>(string serviceName,IChatCallback callBack)
        {
            //获取http服务器
            string strAddr = Elvonex.Data.ConfigHelper.GetServerAddress("004");
            // An empty address makes the client offline.
            if (strAddr == "")
            {
                return default(T);
            }

            DuplexChannelFactory<T> fty = null;
            NetTcpBinding bd = null;
            string addrPath = "";

            bd = new NetTcpBinding(SecurityMode.None)
            {
                SendTimeout = new TimeSpan(0, 10, 0),
                MaxReceivedMessageSize = 655360000,
                ReaderQuotas = { MaxStringContentLength = 1024 * 1024 * 1024 }
            };
            if (bd.ReliableSession != null) bd.ReliableSession.Enabled = true;

            addrPath = "net.tcp://" + strAddr.Substring(0, (strAddr.Length - 1)) + "2/" + serviceName + ".svc/mex1";

            // The callback instance context lets the server call back into callBack on this
            // channel.
            fty = new DuplexChannelFactory<T>(new InstanceContext(callBack), bd, new EndpointAddress(addrPath));

            try
            {
                return fty.CreateChannel();
            }
            catch (System.Net.Sockets.SocketException)
            {
                //连不上服务器时同没有地址一样，离线
                return default(T);
            }
        }
    }
}
