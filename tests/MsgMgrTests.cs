/*
 * xUnit tests that drive the real forms against the ChatServer host opened once on port 47002,
 * with the SQLite file reset before each test to two enterprise rows and no friends. Each test
 * installs a counting UI context, clears the shared Statics, and Dispose disposes every open form.
 * Helpers raise protected Control events by reflection, read private fields, pump the message loop
 * until a condition holds, and patch the cached configuration to change the server address. Peer
 * is a second logged-on client, and BrokenProxy fails every call at its End step.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using MsgMgr;
using OBLALOR.Entities;
using OBLALORChatService;
using Xunit;

public class MsgMgrTests : IDisposable
{
    /// <summary>
    /// Runs once before the first test instance; the host is never closed, so its table of
    /// logged-on users is shared by all tests.
    /// </summary>
    static MsgMgrTests()
    {
        ChatServer.Program.Start(47002);
    }

    /// <summary>测试自己的客户端：另一个登录的用户</summary>
    class Peer : IChatCallback
    {
        /// <summary>
        /// Filled on WCF threads as sid|sname|msg, under a lock on the list itself.
        /// </summary>
        public readonly List<string> Got = new List<string>();
        public IChatService Proxy;

        public Peer(string id)
        {
            Proxy = WCFHelper.GetChannelFactory<IChatService>("ChatService", this);
            // Logs on synchronously with itself as callback, so the server knows this ID before
            // the constructor returns.
            Proxy.EndLogon(Proxy.BeginLogon(id, null, null));
        }

        public void Receive(string sid, string sname, string msg)
        {
            lock (Got) Got.Add(sid + "|" + sname + "|" + msg);
        }
    }

    /// <summary>与服务器的连接已断开的代理：调用在结束时失败</summary>
    class BrokenProxy : IChatService
    {
        public IAsyncResult BeginLogon(string id, AsyncCallback callback, object asyncState) { return Fail(callback); }
        public List<string> EndLogon(IAsyncResult result) { throw new CommunicationException(); }
        public void Logout(string id) { }
        public IAsyncResult BeginAddFriend(string emid, string fid, string fname, AsyncCallback callback, object asyncState) { return Fail(callback); }
        public int EndAddFriend(IAsyncResult result) { throw new CommunicationException(); }
        public IAsyncResult BeginSay(string sid, string sname, string rid, string msg, AsyncCallback callback, object asyncState) { return Fail(callback); }
        public void EndSay(IAsyncResult result) { throw new CommunicationException(); }
        /// <summary>
        /// Completes at once and calls back before returning, so the failure surfaces only when the
        /// caller's callback invokes End; callback is invoked directly and must not be null.
        /// </summary>
        static IAsyncResult Fail(AsyncCallback callback) { Task t = Task.FromResult(0); callback(t); return t; }
    }

    /// <summary>界面线程的同步上下文，数着 Send 的次数</summary>
    class UiContext : SynchronizationContext
    {
        /// <summary>
        /// Created on the test thread, so Sends from WCF threads only run while that thread pumps
        /// messages, as Until does.
        /// </summary>
        readonly SynchronizationContext inner = new WindowsFormsSynchronizationContext();
        public int Sent;

        /// <summary>
        /// Counts after the inner Send returns, so a nonzero count means the callback has already
        /// run on the UI thread.
        /// </summary>
        public override void Send(SendOrPostCallback d, object state)
        {
            inner.Send(d, state);
            Interlocked.Increment(ref Sent);
        }
    }

    /// <summary>
    /// xUnit builds a new instance for each test, so each test starts with a count of zero.
    /// </summary>
    readonly UiContext Ui = new UiContext();

    /// <summary>记下提示而不弹出消息框</summary>
    class AddUserProbe : frmAddUser
    {
        public readonly List<string> Said = new List<string>();
        /// <summary>
        /// Recording instead of showing message boxes keeps tests from blocking and lets them
        /// assert the exact texts.
        /// </summary>
        public override void MsgInfo(string msg) { Said.Add(msg); }
        public override void MsgError(string msg) { Said.Add(msg); }
    }

    /// <summary>
    /// Resets the shared static state and the database before each test, since forms read them
    /// globally; 1001 is the own user and has police office fields, 1002 has NULL ones.
    /// </summary>
    public MsgMgrTests()
    {
        OBLALOR.Utils.Statics.SynContext = Ui;
        Statics.EM_ID = "1001";
        Statics.EI_NAME = "甲公司";
        Statics.proxy = null;
        Statics.CurUser = null;
        Statics.LastChatLocation = new Point();
        Statics.LstUser.Clear();
        Statics.LstChat.Clear();
        using (SqliteConnection conn = Db.Open())
        {
            Db.Execute(conn, "DELETE FROM MSG_USER_FRIEND; DELETE FROM BS_ENTERPRISE_INFO");
            Db.Execute(conn, "INSERT INTO BS_ENTERPRISE_INFO VALUES ('1001', '甲公司', 'BR1001', 'ORG1001', 'P01', '城关派出所')");
            Db.Execute(conn, "INSERT INTO BS_ENTERPRISE_INFO VALUES ('1002', '乙公司', 'BR1002', 'ORG1002', NULL, NULL)");
        }
    }

    public void Dispose()
    {
        // ToList copies first because disposing a form removes it from OpenForms during the loop.
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
        {
            f.Dispose();
        }
    }

    /// <summary>
    /// Polls every 10 ms while pumping the message loop, so UI-context Sends and async callbacks
    /// can complete; fails the test after 10 seconds.
    /// </summary>
    static void Until(Func<bool> done)
    {
        Stopwatch sw = Stopwatch.StartNew();
        while (!done())
        {
            Assert.True(sw.ElapsedMilliseconds < 10000, "timed out");
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    /// <summary>
    /// Invokes a protected On... method by name, e.g. OnClick, which fires the control's event as
    /// user input would; EventArgs.Empty is passed when e is omitted.
    /// </summary>
    static void Raise(Control c, string name, EventArgs e = null)
    {
        typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e ?? EventArgs.Empty });
    }

    /// <summary>
    /// Walks up the base types because GetField with NonPublic does not return private fields
    /// declared in a base class; an unknown name ends in a NullReferenceException once BaseType
    /// runs out.
    /// </summary>
    static T Field<T>(object o, string name)
    {
        for (Type t = o.GetType(); ; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
            if (f != null) return (T)f.GetValue(o);
        }
    }

    /// <summary>
    /// Writes one friend row through the same Save and CommitChanges path the app uses, with STATUS
    /// 1 and the current time.
    /// </summary>
    static void SaveFriend(string emid, string fid, string fname)
    {
        using (UnitOfWork unit = new UnitOfWork())
        {
            new MSG_USER_FRIEND(unit) { ID = Guid.NewGuid().ToString(), EM_ID = emid, FRIEND_ID = fid, FRIEND_NAME = fname, STATUS = 1, CREATEDATE = DateTime.Now }.Save();
            unit.CommitChanges();
        }
    }

    /// <summary>改测试配置里的服务器地址(004)：Mono 每次读 appSettings 都新建只读集合，故改它缓存的配置</summary>
    static void SetServerAddress(string addr)
    {
        object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        ((Configuration)system.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(system)).AppSettings.Settings["004"].Value = addr;
    }

    /// <summary>
    /// Show raises Load, which starts logon; the first counted Send is OnLogonCompleted recolouring
    /// rows, so logon has finished when this returns.
    /// </summary>
    frmUserList ShowList()
    {
        frmUserList frm = new frmUserList();
        frm.Show();
        //等登录结束
        Until(() => Ui.Sent > 0);
        return frm;
    }

    [Fact]
    public void GetRTFCodeEscapesNonAsciiAsSignedUnicode()
    {
        // 甲 is U+7532 = 30002, written as is; 龙 is U+9F99 = 40857, above 32767, so it is written
        // signed as 40857 - 65536 = -24679, each followed by a \' fallback byte.
        Assert.Equal(@"A\u30002\'e7", Statics.GetRTFCode("A甲"));
        Assert.Equal(@"\u-24679\'e9", Statics.GetRTFCode("龙"));
    }

    [Fact]
    public void FriendListShowsSavedFriendsOfOwnEmIdOnce()
    {
        SaveFriend("1001", "1002", "乙公司");
        SaveFriend("1001", "1003", "丙公司");
        // Belongs to another user, 1009, so it must not be listed: only rows for the own EM_ID are
        // loaded.
        SaveFriend("1009", "1004", "丁公司");
        //服务器连不上时好友列表照样打开，离线
        SetServerAddress("127.0.0.1:47011");
        frmUserList frm = new frmUserList();
        // The address is restored in finally so a failure here cannot leave the bad address for
        // later tests.
        try { frm.Show(); } finally { SetServerAddress("127.0.0.1:47001"); }
        Assert.True(frm.Visible);
        Assert.Null(Statics.proxy);
        // An ID already listed is ignored, so the count stays 2 and the saved name is kept.
        frm.AddFriend("1002", "乙公司", 1);

        Assert.Equal(new[] { "1002", "1003" }, Statics.LstUser.Keys.OrderBy(k => k));
        Assert.Equal(2, Field<Control>(frm, "pnlUser").Controls.Count);
        Assert.Equal("乙公司", Statics.LstUser["1002"].UserName);
        Assert.Contains(Statics.GetRTFCode("甲公司"), Statics.EI_NAME_RTF);
        Assert.Contains(Statics.GetRTFCode("丙公司"), Statics.LstUser["1003"].EI_NAME_RTF);
    }

    [Fact]
    public void LogonTurnsOnlineFriendsBlackAndClosingLogsOut()
    {
        Peer peer = new Peer("1002");
        SaveFriend("1001", "1002", "乙公司");
        SaveFriend("1001", "1003", "丙公司");
        frmUserList frm = ShowList();
        // 1002 was online before the list logged on, so the logon reply contains it; 1003 never
        // logs on and stays gray.
        Until(() => Statics.LstUser["1002"].ForeColor == Color.Black);
        Assert.Equal(Color.Gray, Statics.LstUser["1003"].ForeColor);
        // The server's AddFriend answers 1 when fid is logged on, 0 when not and -1 for an empty
        // or own ID; here it probes whether 1001 is online.
        Assert.Equal(1, peer.Proxy.EndAddFriend(peer.Proxy.BeginAddFriend("1002", "1001", "甲公司", null, null)));

        // Close raises FormClosing, which logs 1001 out synchronously, so the next probe gives 0.
        frm.Close();
        Assert.Equal(0, peer.Proxy.EndAddFriend(peer.Proxy.BeginAddFriend("1002", "1001", "甲公司", null, null)));
    }

    [Fact]
    public void HoverHighlightsAndOnlyOneRowStaysSelected()
    {
        frmUserList frm = ShowList();
        frm.AddFriend("1002", "乙公司", 0);
        frm.AddFriend("1003", "丙公司", 0);
        UCUser a = Statics.LstUser["1002"], b = Statics.LstUser["1003"];

        // Hover shows a background image only while the row is not selected; after a click the
        // image stays past MouseLeave, and clicking another row moves it there and sets CurUser.
        Raise(a, "OnMouseEnter");
        Assert.NotNull(a.BackgroundImage);
        Raise(a, "OnMouseLeave");
        Assert.Null(a.BackgroundImage);

        Raise(a, "OnClick");
        Raise(a, "OnMouseLeave");
        Assert.NotNull(a.BackgroundImage);
        Raise(b, "OnClick");
        Assert.Same(b, Statics.CurUser);
        Assert.Null(a.BackgroundImage);
        Assert.NotNull(b.BackgroundImage);
    }

    [Fact]
    public void DoubleClickOpensOneCascadedChatWindowPerFriendAndClosingHidesIt()
    {
        frmUserList frm = ShowList();
        frm.AddFriend("1002", "乙公司", 0);
        frm.AddFriend("1003", "丙公司", 0);
        frm.AddFriend("1004", "丁公司", 0);
        Rectangle area = Screen.PrimaryScreen.WorkingArea;

        Raise(Statics.LstUser["1002"], "OnDoubleClick");
        frmChat first = Statics.LstChat["1002"];
        Assert.True(first.Visible);
        Assert.Equal("乙公司", first.Title);
        Assert.Equal(Statics.LstUser["1002"].EI_NAME_RTF, first.EI_NAME_RTF);
        // The first window is centered in the working area with integer division: a 1920x1040 area
        // and a 460x420 window would give (730, 310).
        Assert.Equal(new Point((area.Width - first.Width) / 2, (area.Height - first.Height) / 2), first.Location);

        Raise(Statics.LstUser["1003"], "OnDoubleClick");
        // Each further window is offset by (20, 30) from the previous one.
        Assert.Equal(new Point(first.Left + 20, first.Top + 30), Statics.LstChat["1003"].Location);

        first.Close();
        Assert.False(first.Visible);
        Raise(Statics.LstUser["1002"], "OnDoubleClick");
        // Reopening a hidden window reuses the same instance and centers it again.
        Assert.Same(first, Statics.LstChat["1002"]);
        Assert.True(first.Visible);
        Assert.Equal(new Point((area.Width - first.Width) / 2, (area.Height - first.Height) / 2), first.Location);

        // 下一个窗体离屏幕底部不足 30 像素时从 (20, 30) 重新开始
        Statics.LastChatLocation = new Point(100, area.Height - first.Height - 40);
        // With a working height of 1040 and a window height of 420 the last top is 580; the next
        // top 610 would put the bottom at 1030, only 10 pixels from the edge, so placement
        // restarts.
        Raise(Statics.LstUser["1004"], "OnDoubleClick");
        Assert.Equal(new Point(20, 30), Statics.LstChat["1004"].Location);
        Assert.Equal(3, Statics.LstChat.Count);
    }

    [Fact]
    public void AddButtonOpensAddFriendDialogForThisList()
    {
        frmUserList frm = ShowList();
        Raise(Field<Control>(frm, "btnAdd"), "OnClick");
        // The dialog keeps a reference to the list so a confirmed friend can be added to it.
        Assert.Same(frm, Application.OpenForms.OfType<frmAddUser>().Single().UserList);
    }

    [Fact]
    public void SearchFillsFieldsByNameLicenceOrOrgCode()
    {
        AddUserProbe dlg = new AddUserProbe();
        dlg.Show();
        Control filter = Field<Control>(dlg, "tbFilter"), search = Field<Control>(dlg, "btnSearch");
        // Enter in the filter box searches like the button, and the filter matches name, licence
        // or org code after trimming, as the padded ' ORG1001 ' shows.
        foreach (string condition in new[] { "甲公司", "BR1001", " ORG1001 " })
        {
            filter.Text = condition;
            Raise(filter, "OnKeyDown", new KeyEventArgs(Keys.Return));
            Assert.Equal("甲公司", Field<Control>(dlg, "tbUnitName").Text);
            Assert.Equal("BR1001", Field<Control>(dlg, "tbYingYeZhiZhao").Text);
            Assert.Equal("ORG1001", Field<Control>(dlg, "tbOrgNum").Text);
            // The police office is shown as name(code).
            Assert.Equal("城关派出所(P01)", Field<Control>(dlg, "tbGongAnJiGuan").Text);
        }

        filter.Text = "ORG1002";
        Raise(search, "OnClick");
        Assert.Equal("乙公司", Field<Control>(dlg, "tbUnitName").Text);
        // NULL police office fields give an empty box rather than "()".
        Assert.Equal("", Field<Control>(dlg, "tbGongAnJiGuan").Text);
        Assert.Empty(dlg.Said);

        // Input made of quotes matches no row and gives the not-found message rather than an
        // error.
        filter.Text = "' or ''='";
        Raise(search, "OnClick");
        Assert.Equal(new[] { "未找到符合条件的单位!" }, dlg.Said);
    }

    [Fact]
    public void AddFriendSavesRowAndListsItWithServerStatus()
    {
        Peer peer = new Peer("1002");
        AddUserProbe dlg = new AddUserProbe { UserList = ShowList() };
        dlg.Show();
        Field<Control>(dlg, "tbFilter").Text = "BR1002";
        Raise(Field<Control>(dlg, "btnSearch"), "OnClick");
        // Confirm saves the row and lists the friend; it is black because the server's AddFriend
        // reply says 1002 is logged on.
        Raise(Field<Control>(dlg, "btnConfirm"), "OnClick");

        Until(() => Statics.LstUser.ContainsKey("1002"));
        Assert.Equal(Color.Black, Statics.LstUser["1002"].ForeColor);
        // A successful add closes and disposes the dialog.
        Assert.True(dlg.IsDisposed);
        // A null unit is accepted because reading never uses it.
        MSG_USER_FRIEND row = MSG_USER_FRIEND.GetFriends(null, "1001").Single();
        Assert.Equal("1002", row.FRIEND_ID);
        Assert.Equal("乙公司", row.FRIEND_NAME);
        Assert.Equal(1, row.STATUS);
    }

    [Fact]
    public void AddFriendErrorsSaveNothingAndCancelCloses()
    {
        AddUserProbe dlg = new AddUserProbe { UserList = ShowList() };
        dlg.Show();
        // Confirm without a search result only shows a prompt and keeps the dialog open.
        Raise(Field<Control>(dlg, "btnConfirm"), "OnClick");
        Assert.Equal(new[] { "请查询或者选择需要添加的单位！" }, dlg.Said);

        Field<Control>(dlg, "tbFilter").Text = "BR1001";
        Raise(Field<Control>(dlg, "btnSearch"), "OnClick");
        // BR1001 is the own unit 1001, so the server answers -1; this is reported as an error,
        // with nothing saved or listed.
        Raise(Field<Control>(dlg, "btnConfirm"), "OnClick");
        Until(() => dlg.Said.Count == 2);
        Assert.Equal("添加好友错误，请稍后再试！", dlg.Said[1]);
        Assert.Empty(MSG_USER_FRIEND.GetFriends(null, "1001"));
        Assert.Empty(Statics.LstUser);

        //与服务器的连接断了
        Statics.proxy = new BrokenProxy();
        AddUserProbe broken = new AddUserProbe { UserList = dlg.UserList };
        broken.Show();
        Field<Control>(broken, "tbFilter").Text = "BR1002";
        Raise(Field<Control>(broken, "btnSearch"), "OnClick");
        Raise(Field<Control>(broken, "btnConfirm"), "OnClick");
        Assert.Equal(new[] { "添加好友错误，请稍后再试！" }, broken.Said);
        Assert.Empty(MSG_USER_FRIEND.GetFriends(null, "1001"));
        Assert.True(broken.IsDisposed);

        AddUserProbe other = new AddUserProbe();
        other.Show();
        // Cancel disposes the dialog without needing a UserList.
        Raise(Field<Control>(other, "btnCancle"), "OnClick");
        Assert.True(other.IsDisposed);
    }

    [Fact]
    public void SendShowsOwnMessageAndReachesFriendButEmptyInputIsNotSent()
    {
        Peer peer = new Peer("1002");
        ShowList().AddFriend("1002", "乙公司", 1);
        Statics.LstUser["1002"].DoShow();
        frmChat chat = Statics.LstChat["1002"];
        Control input = Field<Control>(chat, "tbInput"), send = Field<Control>(chat, "btnSend");

        // This first click has empty input and sends nothing, so the peer gets exactly one
        // message.
        Raise(send, "OnClick");
        input.Text = "你好 hello";
        Raise(send, "OnClick");

        Until(() => peer.Got.Count > 0);
        Assert.Equal(new[] { "1001|甲公司|你好 hello" }, peer.Got);
        Assert.Equal("", input.Text);
        string talk = Field<RichTextBox>(chat, "rtbTalk").Text;
        // The own header with the name 甲公司 comes before the echoed text.
        Assert.True(talk.IndexOf("甲公司") < talk.IndexOf("你好 hello"), talk);
    }

    [Fact]
    public void ReceivedMessagesOpenSendersChatInOrder()
    {
        Peer peer = new Peer("1002");
        ShowList();
        // Makes sure the server has 1001 registered before the messages are sent to it; the name
        // is not needed for the probe.
        Until(() => peer.Proxy.EndAddFriend(peer.Proxy.BeginAddFriend("1002", "1001", "", null, null)) == 1);
        peer.Proxy.EndSay(peer.Proxy.BeginSay("1002", "乙公司", "1001", "第一条", null, null));
        peer.Proxy.EndSay(peer.Proxy.BeginSay("1002", "乙公司", "1001", "second", null, null));

        // A sender not in the list is added as online and its chat window opened; both messages
        // arrive in send order in one transcript.
        Until(() => Statics.LstChat.ContainsKey("1002") && Field<RichTextBox>(Statics.LstChat["1002"], "rtbTalk").Text.Contains("second"));
        frmChat chat = Statics.LstChat["1002"];
        Assert.True(chat.Visible);
        Assert.Equal(Color.Black, Statics.LstUser["1002"].ForeColor);
        string talk = Field<RichTextBox>(chat, "rtbTalk").Text;
        Assert.True(talk.IndexOf("乙公司") < talk.IndexOf("第一条") && talk.IndexOf("第一条") < talk.IndexOf("second"), talk);
    }
}
