// 替身(stand-in)：代替厂商的 Elvonex.Data 配置类，从程序的 appSettings 读取服务器地址。
using System.Configuration;

namespace Elvonex.Data
{
    public static class ConfigHelper
    {
        /// <summary>取编号为 code 的服务器地址(host:port)，没有时返回 ""</summary>
        public static string GetServerAddress(string code)
        {
            return ConfigurationManager.AppSettings[code] ?? "";
        }
    }
}
