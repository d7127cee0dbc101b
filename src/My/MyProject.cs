namespace KeyConverter.My {
    using Microsoft.VisualBasic;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using Microsoft.VisualBasic.ApplicationServices;
    using Microsoft.VisualBasic.CompilerServices;
    
    
    [StandardModuleAttribute()]
    [HideModuleNameAttribute()]
    [GeneratedCodeAttribute("MyTemplate", "11.0.0.0")]
    internal sealed class MyProject {
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [ComVisible(false)]
        internal sealed class ThreadSafeObjectProvider<T> where T : new() {
            
            [ThreadStatic()]
            private static T m_ThreadStaticValue;
            
            internal T GetInstance {
                [DebuggerHidden()]
                get {
                    if ((MyProject.ThreadSafeObjectProvider<T>.m_ThreadStaticValue == null)) {
                        MyProject.ThreadSafeObjectProvider<T>.m_ThreadStaticValue = new T();
                    }
                    return MyProject.ThreadSafeObjectProvider<T>.m_ThreadStaticValue;
                }
            }
        }
    }
}
