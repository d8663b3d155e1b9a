/*
 * Builds a fixed 52×18 label with an image at left and the text "查找" at right, which shows a
 * single-line border while the mouse is over it and removes it when the mouse leaves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OBLALOR.Utils;
using MsgMgr.Properties;
using CommonCtrls;
using Color = System.Drawing.Color;
using Brushes = System.Drawing.Brushes;
using Pen = System.Drawing.Pen;

namespace MsgMgr
{
    /// <summary>
    /// 添加好友按钮
    /// </summary>
    public class UCAddButton : CommonCtrls.BaseCtrls.BCLabel
    {
        public UCAddButton()
        {
            this.AutoSize = false;
            this.Image = Resources.AddButton;
            this.ImageAlign = ContentAlignment.MiddleLeft;
            this.TextAlign = ContentAlignment.MiddleRight;
            this.Size = new Size(52, 18);
            this.Text = "查找";
            // AutoSize is off so the border toggled by these handlers appears and disappears
            // without changing the fixed size.
            this.MouseEnter += UCAddButton_MouseEnter;
            this.MouseLeave += UCAddButton_MouseLeave;
        }

        void UCAddButton_MouseLeave(object sender, EventArgs e)
        {
            this.BorderStyle = BorderStyle.None;
        }

        void UCAddButton_MouseEnter(object sender, EventArgs e)
        {
            this.BorderStyle = BorderStyle.FixedSingle;
        }

    }
}
