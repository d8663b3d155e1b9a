/*
 * A user-list entry with a name label and an image; the control and both children all route hover,
 * click and double-click to the same handlers. Statics.CurUser holds the selected entry, whose
 * selection background hover does not touch. Double-click opens or reuses one chat window per
 * EM_ID in Statics.LstChat, cascading new windows from Statics.LastChatLocation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using MsgMgr.Properties;
using CommonCtrls.BaseCtrls;
namespace MsgMgr
{
    public partial class UCUser : BCUserControl
    {
        public UCUser()
        {
            InitializeComponent();
        }


        /// <summary>
        /// The working area excludes the taskbar, so windows are placed within the usable screen.
        /// </summary>
        private int ScreenWidth
        {
            get { return Screen.PrimaryScreen.WorkingArea.Width; }
        }

        private int ScreenHeight
        {
            get { return Screen.PrimaryScreen.WorkingArea.Height; }
        }

        /// <summary>
        /// Cascade step added to the last chat window's position for each further window.
        /// </summary>
        private int OffsetWidth
        {
            get { return 20; }
        }

        private int OffsetHeight
        {
            get { return 30; }
        }

        private string fEM_ID;
        public string EM_ID
        {
            get { return fEM_ID; }
            set { fEM_ID = value; }
        }

        public string UserName
        {
            set { this.lblName.Text = value; }
            get { return this.lblName.Text; }
        }

        private string fEI_NAME_RTF;
        public string EI_NAME_RTF
        {
            get { return fEI_NAME_RTF; }
            set { fEI_NAME_RTF = value; }
        }


        private void UCUser_MouseEnter(object sender, EventArgs e)
        {
            // The selected entry is skipped so hovering does not replace its selection image.
            if ((Statics.CurUser == null) || Statics.CurUser.EM_ID != EM_ID )
            {
                this.BackgroundImage = Resources.UserEnter;
            }
        }

        private void UCUser_Load(object sender, EventArgs e)
        {

        }

        private void UCUser_MouseLeave(object sender, EventArgs e)
        {
            if ((Statics.CurUser == null) || Statics.CurUser.EM_ID != EM_ID)
            {
                this.BackgroundImage = null;
            }
        }

        private void UCUser_Click(object sender, EventArgs e)
        {
            // Clears the previous selection's background; clicking the selected entry again clears
            // and then restores its own.
            if (Statics.CurUser != null)
            {
                Statics.CurUser.BackgroundImage = null;
            }
            Statics.CurUser = this;
            this.BackgroundImage = Resources.UserSelect;
        }

        private void UCUser_DoubleClick(object sender, EventArgs e)
        {
            DoShow();
        }

        public void DoShow()
        {
            // A form is created only for an unknown EM_ID; otherwise the existing one is reused.
            if (!Statics.LstChat.ContainsKey(EM_ID))
            {
                var frm = new frmChat();
                frm.EM_ID = EM_ID;

                frm.Title = UserName;
                frm.EI_NAME_RTF = this.EI_NAME_RTF;

                // The first open chat window is centered.
                if (Statics.LstChat.Count == 0)
                {
                    frm.Left = (ScreenWidth - frm.Width) / 2;
                    frm.Top = (ScreenHeight - frm.Height) / 2;
                }
                else
                {
                    // Wraps back to the top-left when the next window would end within 30 pixels
                    // of the bottom: with height 1040, last Y 700 and form height 320,
                    // 1040-730-320 = -10, so the form goes to (20, 30).
                    if (ScreenHeight - (Statics.LastChatLocation.Y + OffsetHeight) - frm.Height < 30)
                    {
                        Statics.LastChatLocation = new Point();
                    }

                    frm.Left = Statics.LastChatLocation.X + OffsetWidth;
                    frm.Top = Statics.LastChatLocation.Y + OffsetHeight;
                }
                Statics.LastChatLocation = new Point(frm.Left, frm.Top);
                Statics.LstChatEMID.Add(EM_ID);
                Statics.LstChat.Add(EM_ID, frm);
            }

            // Runs for new and existing windows alike.
            Statics.LstChat[EM_ID].Show();
            Statics.LstChat[EM_ID].BringToFront();
        }
    }
}
