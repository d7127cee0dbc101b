/*
 * Exposes the running assembly's metadata through Info, which builds a new AssemblyInfo wrapper on
 * every read.
 */
using System.Windows;
using KeyConverter;

namespace KeyConverter
{
    public partial class Application : System.Windows.Application
    {
        internal Microsoft.VisualBasic.ApplicationServices.AssemblyInfo Info
        {
            get { return new Microsoft.VisualBasic.ApplicationServices.AssemblyInfo(System.Reflection.Assembly.GetExecutingAssembly()); }
        }
    }
}
