/*
 * Looks up one enterprise by name, business licence number or organisation code, shows it in
 * read-only fields, and asks the service to add it as a friend. The search callback keeps the
 * found entity in tbUnitName.Tag. Confirming reads it back and starts the asynchronous add, whose
 * completion callback saves a local friend record, updates UserList and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using CommonCtrls;
using OBLALOR.Entities;
using OBLALOR.Utils;
using KernelUtils;
using OBLALOR.Web;


namespace MsgMgr
{
    public partial class frmAddUser : frmBase
    {
        /// <summary>
        /// Must be assigned by the opener before an add succeeds, since the completion callback
        /// calls AddFriend on it.
        /// </summary>
        public frmUserList UserList;

       
        public frmAddUser()
        {
            InitializeComponent();
        }


        private void frmAddUser_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 查询单位信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            EnterPriseHelper h = new EnterPriseHelper();
            h.OnQueryEnd += new KernelUtils.QueryEnd(br_OnQueryEnd);
           
            // Quotes are doubled to keep the value inside the literals, so A'B becomes A''B; the
            // same value is then matched against all three columns with OR.
            string value = tbFilter.Text.Trim().Replace("'", "''");
            string filter = " EI_NAME='" + value + "' or EI_BR_NO='" + value + "' or EI_ORG_NO='" + value + "'";
            h.GetBaseInfo(filter);
        }

        /// <summary>
        /// A null result is ignored silently; otherwise only the first match is shown, and Tag
        /// keeps that entity for btnConfirm_Click and the add callback.
        /// </summary>
        private void br_OnQueryEnd(List<object> result)
        {
            if (result != null)
            {
                if (result.Count > 0)
                {
                    BS_ENTERPRISE_INFO udr = (BS_ENTERPRISE_INFO)result[0];
                    tbUnitName.Text = udr.EI_NAME;
                    // Cleared first so an earlier result's office text does not remain when this
                    // one has no DEPT_CODE.
                    tbGongAnJiGuan.Text = "";
                    if (!string.IsNullOrEmpty(udr.DEPT_CODE))
                    {
                        tbGongAnJiGuan.Text = udr.DEPT_NAME + "(" + udr.DEPT_CODE + ")";
                    }
                    tbOrgNum.Text = udr.EI_ORG_NO;
                    tbYingYeZhiZhao.Text = udr.EI_BR_NO;
                    tbUnitName.Tag = udr;
                }
                else
                {
                    MsgInfo("未找到符合条件的单位!");
                }
            }
        }
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // The unit name field is read-only and filled only by a search, so an empty value
            // means nothing has been found yet.
            if(string.IsNullOrEmpty(this.tbUnitName.Text))
            {
                MsgError("请查询或者选择需要添加的单位！");
                return;
            }
            if (Statics.proxy == null)
            {
                return;
            }
            //添加操作
            BS_ENTERPRISE_INFO Org= (BS_ENTERPRISE_INFO)tbUnitName.Tag;
            if (Org != null)
            {
                // The outcome arrives in OnAddFriendCompleted; the form stays open until that
                // callback closes it.
                Statics.proxy.BeginAddFriend(Statics.EM_ID, Org.EM_ID, Org.EI_NAME, OnAddFriendCompleted, null);
            }
        }

        void OnAddFriendCompleted(IAsyncResult result)
        {
            // Stays -1 when EndAddFriend throws a communication or timeout error; other exceptions
            // are not caught here.
            int r = -1;
            try
            {
                r = Statics.proxy.EndAddFriend(result);
            }
            catch (Exception ex) when (ex is CommunicationException || ex is TimeoutException)
            {
                //调用失败(网络错误、服务端异常)时同返回 -1，提示错误
            }
            result.AsyncWaitHandle.Close();
            // Control access, the local save and Close run through SynContext.Send, which blocks
            // this callback until the delegate has finished.
            SendOrPostCallback cbk = (object o) =>
            {
                if (r == -1)
                {
                    MsgError("添加好友错误，请稍后再试！");
                }
                else
                {
                    var BS_ORG = (BS_ENTERPRISE_INFO)tbUnitName.Tag;
                    if ( BS_ORG != null)
                    {

                        using (UnitOfWork unit = new UnitOfWork())
                        {
                            MSG_USER_FRIEND obj = new MSG_USER_FRIEND(unit);
                            obj.ID = Helper.MakeGuid();
                            obj.EM_ID = Statics.EM_ID;
                            obj.FRIEND_ID = BS_ORG.EM_ID;
                            obj.FRIEND_NAME = BS_ORG.EI_NAME;
                            obj.STATUS = 1;
                            obj.CREATEDATE = DateTime.Now;
                            obj.Save();
                            unit.CommitChanges();
                        }
                        // The friend record is committed locally first, then the list gets the
                        // value the service returned.
                        UserList.AddFriend(BS_ORG.EM_ID, BS_ORG.EI_NAME, r);
                    }
                }
                this.Close();
            };
            OBLALOR.Utils.Statics.SynContext.Send(cbk, null);

        }

        private void tbFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // btnSearch_Click does not use its EventArgs, so passing null works.
                btnSearch_Click(sender, null);
            }
        }

        private void btnCancle_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
       
}
