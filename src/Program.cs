/*
 * Starts the Windows Forms app with Form1 as its main window, after hooking assembly resolution so
 * that NAudio, when the runtime cannot find it, is loaded from a resource embedded in this
 * executable and then reused from a static field.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace SOD2ModTool
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The handler is attached before Form1 is created, so NAudio lookups made while
            // building the form already reach it.
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
            Application.Run(new Form1());
        }
        static Assembly naudioAssembly;
        /// <summary>
        /// Only a failed NAudio lookup gets the embedded assembly, which is loaded once.
        /// </summary>
        static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // Any other name returns null, leaving the runtime's usual load failure in place.
            if (new AssemblyName(args.Name).Name != "NAudio")
                return null;
            if (naudioAssembly != null)
                return naudioAssembly;
            using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("SOD2ModTool.NAudio.dll"))
            {
                byte[] assemblyData = new byte[stream.Length];
                stream.Read(assemblyData, 0, assemblyData.Length);
                naudioAssembly = Assembly.Load(assemblyData);
                return naudioAssembly;
            }
        }
    }
}
