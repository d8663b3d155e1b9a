/*
 * One window per friend: AddMsg appends a sender header in RTF and then the plain text to the
 * read-only transcript. Sending calls the service asynchronously and shows the message locally at
 * once. A user close only hides the form, so the same instance and its history are shown again.
 */
using System;
using System.ServiceModel;
using System.Windows.Forms;
using CommonCtrls;

namespace MsgMgr
{
    /// <summary>
    /// 与一个好友的聊天窗体
    /// </summary>
    public partial class frmChat : frmBase
    {
        public frmChat()
        {
            InitializeComponent();
        }

        /// <summary>好友的ID</summary>
        public string EM_ID { get; set; }

        /// <summary>好友的消息头</summary>
        public string EI_NAME_RTF { get; set; }

        public string Title
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>
        /// 在消息头 rtf 下显示消息
        /// </summary>
        public void AddMsg(string rtf, string msg)
        {
            // SelectedRtf and SelectedText replace the current selection, so the caret is moved to
            // the end first; the second move is needed because the header insert has changed
            // TextLength.
            rtbTalk.Select(rtbTalk.TextLength, 0);
            rtbTalk.SelectedRtf = rtf;
            rtbTalk.Select(rtbTalk.TextLength, 0);
            rtbTalk.SelectedText = Environment.NewLine + msg + Environment.NewLine;
            rtbTalk.ScrollToCaret();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            string text = tbInput.Text;
            // Empty input, or no proxy because the list could not open a channel, sends and shows
            // nothing.
            if (string.IsNullOrEmpty(text) || Statics.proxy == null)
            {
                return;
            }
            // The local echo does not wait for the server; a failed send is only reported later by
            // OnSayCompleted, and the text stays in the transcript.
            Statics.proxy.BeginSay(Statics.EM_ID, Statics.EI_NAME, EM_ID, text, OnSayCompleted, null);
            AddMsg(Statics.EI_NAME_RTF, text);
            tbInput.Text = "";
        }

        void OnSayCompleted(IAsyncResult result)
        {
            try
            {
                Statics.proxy.EndSay(result);
            }
            catch (Exception ex) when (ex is CommunicationException || ex is TimeoutException)
            {
                // EndSay runs on a WCF thread, so the error box is posted to the UI context.
                OBLALOR.Utils.Statics.SynContext.Post(o => MsgError("发送消息错误，请稍后再试！"), null);
            }
        }

        private void frmChat_FormClosing(object sender, FormClosingEventArgs e)
        {
            //关闭时只隐藏，再次打开时显示同一个窗体
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
    }
}
