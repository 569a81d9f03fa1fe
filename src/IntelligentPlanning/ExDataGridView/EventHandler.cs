/*
 * Declares the delegate signatures and argument classes for the tree grid's column collapse and
 * expand events and its row node events. None of the argument classes adds members, so handlers
 * get only what EventArgs or CancelEventArgs already provide.
 */
using System;
using System.Windows.Forms;

#region

using System.Diagnostics.CodeAnalysis;
using System.Web;
using System.Runtime.CompilerServices;
using System.Data.OleDb;
using System.Web.Security;
using IntelligentPlanning.ExDataGridView;
using IntelligentPlanning.CustomControls;
using System.ComponentModel.Design;
#endregion

namespace IntelligentPlanning.ExDataGridView
{
    #region 列折叠

    /// <summary>
    /// 用于折叠与展开列各种事件的代理
    /// </summary>
    public delegate void CollapsingEventHandler(Object sender,
        CollapsingEventArgs e);

    /// <summary>
    /// Raised after a column has collapsed; its arguments have no Cancel flag, so the change can no
    /// longer be stopped.
    /// </summary>
    public delegate void CollapsedEventHandler(Object sender,
        CollapsedEventArgs e);

    public delegate void ExpandingEventHandler(Object sender,
        ExpandingEventArgs e);

    public delegate void ExpandedEventHandler(Object sender,
        ExpandedEventArgs e);

    #endregion

    #region 行折叠

    //管理行的折叠或展开事件的代理
    public delegate void TreeGridNodeEventHandler(Object sender, TreeGridNodeEventBase e);

    #endregion

    // Arguments of the delegates above: the collapsing/expanding ones can be cancelled.
    public class CollapsingEventArgs : System.ComponentModel.CancelEventArgs { }
    public class CollapsedEventArgs : EventArgs { }
    public class ExpandingEventArgs : System.ComponentModel.CancelEventArgs { }
    public class ExpandedEventArgs : EventArgs { }
    /// <summary>
    /// Argument type of TreeGridNodeEventHandler, used for row collapse and expand alike.
    /// </summary>
    public class TreeGridNodeEventBase : EventArgs { }
}
