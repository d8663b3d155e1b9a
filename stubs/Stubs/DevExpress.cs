// 替身(stand-in)：代替 DevExpress 的 BorderStyles 枚举，只含本程序用到的值。
namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        NoBorder
    }
}
