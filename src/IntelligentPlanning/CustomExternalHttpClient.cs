using System;

using System.Net;
using System.Net.NetworkInformation;
using System.Management;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Web;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Win32;
using System.Security.Permissions;
using System.Data.Common;

using System.Security.Policy;
using System.Collections.Concurrent;
using System.Security.Cryptography.X509Certificates;


namespace IntelligentPlanning
{
    public enum ResultType
    {
        /// <summary>
        /// 字符串，默认
        /// </summary>
        String = 0,

        /// <summary>
        /// 二进制数据
        /// </summary>
        Byte = 1,
    }

    /// <summary>
    /// POST提交数据类型
    /// </summary>
    public enum PostDataType
    {
        /// <summary>  
        /// 字符串类型
        /// </summary>  
        String = 0,

        /// <summary>  
        /// 字节类型
        /// </summary>  
        Byte = 1,

        /// <summary>  
        /// 传文件类型
        /// </summary>  
        FilePath = 2,
    }

    /// <summary>  
    /// 返回Cookie类型  
    /// </summary>  
    public enum ResultCookieType
    {
        /// <summary>  
        /// 以字符串形式返回Cookie
        /// </summary>  
        String = 0,

        /// <summary>  
        /// 以CookieCollection形式返回Cookie
        /// </summary>  
        CookieCollection = 1
    }

    /// <summary>
    /// 访问方式枚举
    /// </summary>
    public enum ClientManageMode
    {
        Default = 0,

        CJEncrypt = 1
    }

}
