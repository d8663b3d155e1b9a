// 替身(stand-in)：代替厂商的 KernelUtils 中的查询结束委托。
using System.Collections.Generic;

namespace KernelUtils
{
    public delegate void QueryEnd(List<object> result);
}
