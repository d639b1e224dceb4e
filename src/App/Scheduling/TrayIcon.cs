/*
 * Owns the Windows Forms notification-area icon, its context menu and its status tooltip. The
 * constructor loads the application's own icon, logging and continuing without one if that fails,
 * then shows the icon and builds the menu. Menu clicks and a double-click only raise the public
 * events, so all real work happens in subscribers. SetStatus picks the icon and tooltip from a
 * status string, and BuildMenu reapplies the last status after replacing the menu. Dispose hides
 * and releases the tray icon, then frees each distinct Icon once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using App.Resources;

namespace App.Scheduling
{
    /// <summary>托盘（系统图标）：菜单 + 双击显示主窗口。</summary>
    public sealed class TrayIcon : IDisposable
    {
        private readonly NotifyIcon _notifyIcon;
        private readonly Icon _defaultIcon;
        private readonly Icon _firstStatusIcon;
        private readonly Icon _secondStatusIcon;
        /// <summary>
        /// Holds the last status given to SetStatus. It starts at Pd() so the constructor's
        /// BuildMenu call has a value to apply.
        /// </summary>
        private string _status = LazyStringTable.Pd();

        public event Action Open;
        public event Action Sync;
        public event Action Settings;
        public event Action Log;
        public event Action Exit;

        public TrayIcon()
        {
            // Stays null if extraction fails. SetStatus then keeps the current icon instead of
            // assigning null.
            Icon defaultIcon = null;
            try
            {
                defaultIcon = Icon.ExtractAssociatedIcon(Assembly.GetExecutingAssembly().Location);
            }
            catch (Exception ex)
            {
                FileLogger.Warn(LazyStringTable.PE() + ex.Message);
            }
            // 三种状态统一用应用图标。
            _defaultIcon = defaultIcon;
            _firstStatusIcon = defaultIcon;
            _secondStatusIcon = defaultIcon;

            _notifyIcon = new NotifyIcon
            {
                Icon = _defaultIcon,
                Text = Localizer.Get(LazyStringTable.GetString226()),
                Visible = true,
            };

            BuildMenu();
            _notifyIcon.DoubleClick += OnDoubleClick;
        }

        /// <summary>重建托盘上下文菜单（显示/立即执行/日志/设置/退出）。</summary>
        public void BuildMenu()
        {
            var menu = new ContextMenuStrip();
            menu.Items.Add(Localizer.Get(LazyStringTable.GetString175()), null, OnOpenClick);
            menu.Items.Add(Localizer.Get(LazyStringTable.GetString182()), null, OnSyncClick);
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add(Localizer.Get(LazyStringTable.GetString189()), null, OnLogClick); // log
            menu.Items.Add(Localizer.Get(LazyStringTable.GetString190()), null, OnSettingsClick); // settings
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add(Localizer.Get(LazyStringTable.GetString191()), null, OnExitClick); // exit

            // The new menu is attached before the old one is disposed, so the tray never holds a
            // disposed menu. Calling BuildMenu again re-reads every item text from Localizer.
            var old = _notifyIcon.ContextMenuStrip;
            _notifyIcon.ContextMenuStrip = menu;
            old?.Dispose();

            // 保持当前状态标签同步。
            SetStatus(_status);
        }

        public void SetStatus(string status)
        {
            _status = status;
            // Only the GetString10 and GetString12 statuses pick their own icon, and any other
            // status falls back to the default. A null choice leaves the icon unchanged.
            var icon = status == LazyStringTable.GetString10() ? _firstStatusIcon : (status == LazyStringTable.GetString12() ? _secondStatusIcon : _defaultIcon);
            if (icon != null) _notifyIcon.Icon = icon;
            // The tooltip is one of four localized texts: three for specific status values and one
            // for any other value, including an unrecognized status.
            _notifyIcon.Text = status == LazyStringTable.GetString1()
                ? Localizer.Get(LazyStringTable.GetString219())
                : (status == LazyStringTable.GetString12()
                    ? Localizer.Get(LazyStringTable.GetString212())
                    : (status == LazyStringTable.GetString10() ? Localizer.Get(LazyStringTable.GetString205()) : Localizer.Get(LazyStringTable.GetString198())));
        }

        public void ShowBalloon(string title, string text)
        {
            // The balloon is requested for 4000 ms and always uses the info icon.
            _notifyIcon.ShowBalloonTip(4000, title, text, ToolTipIcon.Info);
        }

        private static Icon TryGetResourceIcon(string key)
        {
            try
            {
                return System.Windows.Application.Current.Resources[key] as Icon;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// An event with no subscriber is ignored, so a click with nothing attached does nothing.
        /// </summary>
        private static void Raise(Action handler)
        {
            handler?.Invoke();
        }

        public void Dispose()
        {
            // The tray icon is hidden and disposed before its icons are released, so it no longer
            // uses them when they are freed.
            _notifyIcon.Visible = false;
            _notifyIcon.Dispose();
            // 托盘图标本身及三态同源 ExtractAssociatedIcon 结果，逐个 Dispose 释放 GDI 句柄。
            var disposed = new HashSet<Icon>();
            if (_defaultIcon != null && disposed.Add(_defaultIcon)) _defaultIcon.Dispose();
            if (_firstStatusIcon != null && disposed.Add(_firstStatusIcon)) _firstStatusIcon.Dispose();
            if (_secondStatusIcon != null && disposed.Add(_secondStatusIcon)) _secondStatusIcon.Dispose();
        }

        /// <summary>
        /// A double-click and the first menu item both raise Open.
        /// </summary>
        private void OnDoubleClick(object sender, EventArgs e)
        {
            Raise(Open);
        }

        private void OnOpenClick(object sender, EventArgs e)
        {
            Raise(Open);
        }

        private void OnSyncClick(object sender, EventArgs e)
        {
            Raise(Sync); // 立即执行一次同步
        }

        private void OnLogClick(object sender, EventArgs e)
        {
            Raise(Log); // 日志
        }

        private void OnSettingsClick(object sender, EventArgs e)
        {
            Raise(Settings); // 设置
        }

        private void OnExitClick(object sender, EventArgs e)
        {
            Raise(Exit);
        }
    }
}
