using System.Windows.Forms;
using System.Data.OleDb;
using System.Web.Security;
using System.Web;
using System.Security.Permissions;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Diagnostics.CodeAnalysis;

namespace IntelligentPlanning.CustomControls
{
    public enum ScrollDirection
    {
        /// <summary>
        /// 从右至左移动
        /// </summary>
        /// <remarks></remarks>
        RightToLeft,
        /// <summary>
        /// 从左至右移动
        /// </summary>
        /// <remarks></remarks>
        LeftToRight,
        /// <summary>
        /// 向上、向下移动
        /// </summary>
        /// <remarks></remarks>
        Bouncing
    }
    public enum VerticleTextPosition
    {
        /// <summary>
        /// 文字在顶部
        /// </summary>
        Top,
        /// <summary>
        /// 文字测试位置为居中
        /// </summary>
        Center,
        /// <summary>
        /// 文字在底部
        /// </summary>
        Botom
    }
}
