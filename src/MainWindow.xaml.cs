/*
 * Turns six global keys into typed digits. Once the window has a native handle, it hooks the
 * window's message loop and registers Left, Right, Up, Down, Page Up and Page Down as system-wide
 * hotkeys with no modifier. Each hotkey message maps to a digit: Left, Up and Page Up give 1, and
 * the other three give 2. That digit is then sent to the focused application, followed by Enter.
 * Closing the window removes the hook and releases the hotkeys, and a mouse-down on the button
 * asks for confirmation before ending the process.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Input;
using Microsoft.VisualBasic;

namespace KeyConverter
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Holds the id of the latest WM_HOTKEY message and is read only within the same handler
        /// call.
        /// </summary>
        private int _hotkeyId;
        private object b;

        public const int MOD_ALT = 0x1;
        /// <summary>
        /// Windows posts this message to the registering window when one of its hotkeys is pressed.
        /// </summary>
        public const int WM_HOTKEY = 0x312;
        private const int SPI_SETWORKAREA = 47;
        private const int WM_SETTINGCHANGE = 26;
        private const int WM_DISPLAYCHANGE = 126;
        /// <summary>
        /// Set in OnSourceInitialized and cleared in OnClosed, so it is null before the native
        /// window exists and after close.
        /// </summary>
        private HwndSource _source;

        // Hotkey Identifiers
        private const int HOTKEYTOP0 = 0;
        /// <summary>
        /// The ids must be unique for this window, and HwndHook sends 1 for even ids and 2 for odd
        /// ones.
        /// </summary>
        private const int HOTKEYTOP1 = 1;
        private const int HOTKEYTOP2 = 2;
        private const int HOTKEYTOP3 = 3;
        private const int HOTKEYTOP4 = 4;
        private const int HOTKEYTOP5 = 5;

        /// <summary>
        /// RegisterHotKey returns nonzero on success and zero on failure, for example when the same
        /// key combination is already registered elsewhere.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "RegisterHotKey")]
        public static extern int RegisterHotKey(System.IntPtr hwnd, int id, int fsModifiers, int vk);

        [DllImport("User32.dll", EntryPoint = "UnregisterHotKey")]
        public static extern int UnregisterHotKey(System.IntPtr hwnd, int id);

        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The native handle exists only from this point, so the hook and hotkeys cannot be set up
        /// in the constructor.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            var windowHandle = new WindowInteropHelper(this);
            _source = HwndSource.FromHwnd(windowHandle.Handle);
            _source.AddHook(new HwndSourceHook(HwndHook));

            // Registering after AddHook puts the hook in place before any hotkey message can be
            // dispatched.
            RegisterShortcuts();
        }

        protected override void OnClosed(EventArgs e)
        {
            // A new delegate instance still removes the hook, because delegate equality compares
            // the target and the method.
            _source.RemoveHook(new HwndSourceHook(HwndHook));
            _source = null;

            UnregisterShortcuts();
            base.OnClosed(e);
        }

        /// <summary>
        /// With fsModifiers 0 each bare key is captured, so while registered these keys go to this
        /// window instead of other applications.
        /// </summary>
        private void RegisterShortcuts()
        {
            var windowHandle = new WindowInteropHelper(this);
            RegisterHotKey(windowHandle.Handle, HOTKEYTOP0, 0, 0x25 /* VK_LEFT */);
            RegisterHotKey(windowHandle.Handle, HOTKEYTOP1, 0, 0x27 /* VK_RIGHT */);
            RegisterHotKey(windowHandle.Handle, HOTKEYTOP2, 0, 0x26 /* VK_UP */);
            RegisterHotKey(windowHandle.Handle, HOTKEYTOP3, 0, 0x28 /* VK_DOWN */);
            RegisterHotKey(windowHandle.Handle, HOTKEYTOP4, 0, 0x21 /* VK_PRIOR (Page Up) */);
            RegisterHotKey(windowHandle.Handle, HOTKEYTOP5, 0, 0x22 /* VK_NEXT (Page Down) */);
        }

        /// <summary>
        /// Releases the same six ids that RegisterShortcuts claimed, so the two lists must match id
        /// for id.
        /// </summary>
        private void UnregisterShortcuts()
        {
            var windowHandle = new WindowInteropHelper(this);
            UnregisterHotKey(windowHandle.Handle, HOTKEYTOP0);
            UnregisterHotKey(windowHandle.Handle, HOTKEYTOP1);
            UnregisterHotKey(windowHandle.Handle, HOTKEYTOP2);
            UnregisterHotKey(windowHandle.Handle, HOTKEYTOP3);
            UnregisterHotKey(windowHandle.Handle, HOTKEYTOP4);
            UnregisterHotKey(windowHandle.Handle, HOTKEYTOP5);
        }

        /// <summary>
        /// Returning IntPtr.Zero without setting handled lets WPF keep processing every message,
        /// WM_HOTKEY included.
        /// </summary>
        private IntPtr HwndHook(
            IntPtr hwnd,
            int msg,
            IntPtr wParam,
            IntPtr lParam,
            ref bool handled)
        {
            switch (msg)
            {
                // wParam holds the id given to RegisterHotKey, 0 to 5.
                case WM_HOTKEY:
                    // For example, Page Up gives wParam 4, which falls in the first group and
                    // types 1 then Enter.
                    _hotkeyId = wParam.ToInt32();

                    if (_hotkeyId == HOTKEYTOP0 || _hotkeyId == HOTKEYTOP2 || _hotkeyId == HOTKEYTOP4)
                    {
                        // Passing true makes SendKeys wait until the keys are processed, and "~"
                        // is the SendKeys code for Enter.
                        KeyConverter.My.MyWpfExtension.Computer.Keyboard.SendKeys("1", true);
                        KeyConverter.My.MyWpfExtension.Computer.Keyboard.SendKeys("~", true);
                    }

                    // The two groups do not overlap, so each hotkey sends exactly one digit, and
                    // ids outside 0 to 5 send nothing.
                    if (_hotkeyId == HOTKEYTOP1 || _hotkeyId == HOTKEYTOP3 || _hotkeyId == HOTKEYTOP5)
                    {
                        KeyConverter.My.MyWpfExtension.Computer.Keyboard.SendKeys("2", true);
                        KeyConverter.My.MyWpfExtension.Computer.Keyboard.SendKeys("~", true);
                    }
                    break;
            }
            return IntPtr.Zero;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void Button_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // No is the default button, so pressing Enter in the dialog keeps the shortcuts
            // active.
            MessageBoxResult result = System.Windows.MessageBox.Show(
                "Do You really want to quit and release shortcuts?",
                "Question",
                MessageBoxButton.YesNo,
                MessageBoxImage.Question,
                MessageBoxResult.No);

            if (result == MessageBoxResult.Yes)
            {
                // EndApp terminates the whole process rather than just closing this window.
                Microsoft.VisualBasic.CompilerServices.ProjectData.EndApp();
            }
        }
    }
}
