/*
 * Wraps a raw window handle as an IWin32Window so WinForms APIs that take that interface can
 * accept it.
 */
using System;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    public class WindowWrap : IWin32Window
    {
        private IntPtr _hwnd;

        public WindowWrap(IntPtr handle)
        {
            _hwnd = handle;
        }

        public IntPtr Handle
        {
            get { return _hwnd; }
        }
    }
}
