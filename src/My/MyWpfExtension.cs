namespace KeyConverter.My {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    
    
    [StandardModuleAttribute()]
    [HideModuleNameAttribute()]
    [GeneratedCodeAttribute("MyTemplate", "11.0.0.0")]
    internal sealed class MyWpfExtension {
        
        private static MyProject.ThreadSafeObjectProvider<Microsoft.VisualBasic.Devices.Computer> s_Computer = new MyProject.ThreadSafeObjectProvider<Microsoft.VisualBasic.Devices.Computer>();
        
        internal static Microsoft.VisualBasic.Devices.Computer Computer {
            [DebuggerHidden()]
            get {
                return MyWpfExtension.s_Computer.GetInstance;
            }
        }
    }
}
