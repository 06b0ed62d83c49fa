// Example host: does MATLAB's part for DDXMScript on a machine without MATLAB.
// Usage: DDXMScriptHost <IDDXMScript method> [arguments...] [+ <method> [arguments...]]...
// Calls joined by "+" go to one DDXMScript, as MATLAB keeps one object between calls (getMainObjName).
using System;
using System.Linq;
using System.Reflection;
using ValreRex.ADD.Tools.DDXmScriptInterface;

namespace DDXMScriptHost
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            IDDXMScript api = new DDXMScript();
            for (int start = 0, end; start <= args.Length; start = end + 1)
            {
                end = Array.IndexOf(args, "+", start);
                if (end < 0) end = args.Length;
                string[] call = args.Skip(start).Take(end - start).ToArray();
                MethodInfo method = typeof(IDDXMScript).GetMethods().FirstOrDefault(m => call.Length > 0 && m.Name == call[0] && m.GetParameters().Length == call.Length - 1);
                if (method == null)
                {
                    Console.Error.WriteLine("usage: DDXMScriptHost <method> [arguments] [+ <method> [arguments]], methods: " + string.Join(", ", typeof(IDDXMScript).GetMethods().Select(m => m.Name)));
                    return 1;
                }
                object[] values = method.GetParameters().Select((p, i) => Convert.ChangeType(call[i + 1], p.ParameterType)).ToArray();
                object result;
                try { result = method.Invoke(api, values); }
                catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException.Message); return 2; }
                foreach (object value in result as Array ?? new[] { result })
                    Console.WriteLine(value);
            }
            return 0;
        }
    }
}
