/*
 * Starts the client: puts the ID and name from the first two arguments into OBLALOR.Utils.Statics,
 * creates on this thread the context later callbacks marshal to the UI through, then runs the
 * friend list.
 */
using System;
using System.Windows.Forms;

namespace MsgMgr
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。用法：MsgMgr.exe EM_ID NAME
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            //宿主程序登录后设置的用户信息
            OBLALOR.Utils.Statics.EM_ID = args[0];
            OBLALOR.Utils.Statics.EI_NAME = args[1];
            OBLALOR.Utils.Statics.UserName = args[1];
            OBLALOR.Utils.Statics.SynContext = new WindowsFormsSynchronizationContext();
            Application.Run(new frmUserList());
        }
    }
}
