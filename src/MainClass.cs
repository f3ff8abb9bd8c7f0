/*
 * Starts a Windows Forms script program whose dependency assemblies are stored as byte arrays in
 * an embedded resource set. A static constructor preloads three of them and hooks a resolver that
 * loads any other requested assembly from the same resources, caching each by full name.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Produire;
using utopiat;

class MainClass : ScriptForm{
    static ScriptEngine sr=null;
    static Dictionary<String, Assembly> list = new Dictionary<String, Assembly>();
    static Assembly Resolve(Object sender, ResolveEventArgs eventArgs)
    {
        string name = eventArgs.Name;
        if (!list.ContainsKey(name))
        {
            try
            {
                Assembly tmpAssembly = Assembly.Load((Byte[])rm.GetObject(name));
                list[tmpAssembly.FullName] = tmpAssembly;
            }
            catch{}
        }
        Assembly found;
        if (list.TryGetValue(name, out found)) return found;
        return null;
    }
    static ResourceManager rm = new ResourceManager("公差計算" , typeof(MainClass).Assembly);
    /// <summary>
    /// Static field initializers run before this constructor, so rm already exists here.
    /// </summary>
    static MainClass()
    {
        AppDomain.CurrentDomain.AssemblyResolve+=Resolve;
        Assembly asm = Assembly.Load((byte[])rm.GetObject("utopiatHost"));
        list[asm.FullName]=asm;
        asm = Assembly.Load((byte[])rm.GetObject("utopiatControl"));
        list[asm.FullName]=asm;
        asm = Assembly.Load((byte[])rm.GetObject("ProduireCore"));
        list[asm.FullName]=asm;
    }
	[STAThread]
	public static void Main(String[] arg)
	{
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);
		new MainClass().RunCode(arg);
	}
}
