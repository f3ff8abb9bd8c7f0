// Tests of the program's jobs through 公差計算.exe; run in bin/.
using System;
using System.Reflection;
using System.Windows.Forms;

class Test{
    static int passed, failed;
    static void Check(string name, Func<bool> test)
    {
        bool ok = false;
        // Reflection calls wrap thrown errors in TargetInvocationException, so the inner exception
        // is printed when there is one; any exception counts as a failure.
        try { ok = test(); } catch (Exception e) { Console.WriteLine(e.InnerException ?? e); }
        if (ok) passed++; else { failed++; Console.WriteLine("FAIL " + name); }
    }
    [STAThread]
    static int Main()
    {
        Type t = Assembly.LoadFrom("公差計算.exe").GetType("MainClass");
        Form shown = null;
        // Closing the first open form once the message loop idles lets Application.Run return, and
        // keeps that form for the type check.
        Application.Idle += delegate { if (Application.OpenForms.Count > 0) { shown = Application.OpenForms[0]; shown.Close(); } };
        Check("start", delegate { t.GetMethod("Main").Invoke(null, new Object[] { new String[0] }); return t.IsInstanceOfType(shown); });
        MethodInfo r = t.GetMethod("Resolve", BindingFlags.Static | BindingFlags.NonPublic);
        // Resolve is private and static, so it is called by reflection with a null sender.
        Func<string, Assembly> resolve = n => (Assembly)r.Invoke(null, new Object[] { null, new ResolveEventArgs(n) });
        string name = "utopiatControl, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null";
        // Passes only if the requested full name comes back with an empty Location, and an unknown
        // name gives null.
        Check("resolve", delegate { Assembly a = resolve(name); return a.FullName == name && a.Location == "" && resolve("none") == null; });
        Console.WriteLine(passed + " passed, " + failed + " failed");
        // The failure count is the exit code, so zero means every check passed.
        return failed;
    }
}
