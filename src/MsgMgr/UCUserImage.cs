/*
 * Shows the user image resource centred in a fixed 32×32 label whose transparent background lets
 * the surface behind it show around the picture.
 */
using System.Drawing;
using System.Windows.Forms;
using MsgMgr.Properties;

namespace MsgMgr
{
    public class UCUserImage : CommonCtrls.BaseCtrls.BCLabel
    {
        public UCUserImage()
        {
            this.AutoSize = false;
            this.Image = Resources.UserImage;
            this.ImageAlign = ContentAlignment.MiddleCenter;
            this.Size = new System.Drawing.Size(32, 32);
           
            this.BackColor = Color.Transparent;
        }
    }
}
