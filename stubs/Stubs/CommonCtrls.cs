// 替身(stand-in)：代替厂商的 CommonCtrls 控件库，只含本程序调用的成员。
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace CommonCtrls
{
    /// <summary>窗体基类</summary>
    public class frmBase : Form
    {
        public virtual void MsgInfo(string msg)
        {
            MessageBox.Show(this, msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public virtual void MsgError(string msg)
        {
            MessageBox.Show(this, msg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}

namespace CommonCtrls.BaseCtrls
{
    public class BCLabel : Label { }

    public class BCButton : Button { }

    public class BCUserControl : UserControl { }

    public class BCPanel : Panel, ISupportInitialize
    {
        public new BorderStyles BorderStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class BCGroupBox : GroupBox, ISupportInitialize
    {
        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class BCTextBox : TextBox
    {
        public BCTextBox()
        {
            Properties = new TextBoxProperties(this);
        }

        /// <summary>是否必须输入</summary>
        public bool IsMustInput { get; set; }
        /// <summary>必须输入时的提示</summary>
        public string MustInputMsg { get; set; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TextBoxProperties Properties { get; private set; }
    }

    /// <summary>文本框的属性，EndInit 时作用到文本框上</summary>
    public class TextBoxProperties : ISupportInitialize
    {
        private readonly TextBox box;

        public TextBoxProperties(TextBox box)
        {
            this.box = box;
            Appearance = new AppearanceObject();
        }

        public AppearanceObject Appearance { get; private set; }
        public bool ReadOnly { get; set; }

        public void BeginInit() { }

        public void EndInit()
        {
            if (Appearance.Options.UseBackColor)
            {
                box.BackColor = Appearance.BackColor;
            }
            box.ReadOnly = ReadOnly;
        }
    }

    public class AppearanceObject
    {
        public AppearanceObject()
        {
            Options = new AppearanceOptions();
        }

        public Color BackColor { get; set; }
        public AppearanceOptions Options { get; private set; }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
    }
}
