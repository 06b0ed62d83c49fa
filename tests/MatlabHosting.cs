using System;
using System.Linq;
using Microsoft.Win32;

namespace Tests
{
    // Sets the process up the way MATLAB hosts DDXMScript: message boxes hidden (HKCU\SOFTWARE\ValreRex!\MATLABServices)
    // and the Windows variables Temp/TEMP and User set; Dispose restores the variables.
    sealed class MatlabHosting : IDisposable
    {
        static readonly string[] Variables = { "Temp", "TEMP", "User" };
        readonly string[] saved = Variables.Select(Environment.GetEnvironmentVariable).ToArray();

        public MatlabHosting(string temp)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\ValreRex!\\MATLABServices"))
                key.SetValue("HideMessageBoxes", "true");
            foreach (string name in Variables)
                Environment.SetEnvironmentVariable(name, name == "User" ? "tester" : temp);
        }

        public void Dispose()
        {
            for (int i = 0; i < Variables.Length; i++)
                Environment.SetEnvironmentVariable(Variables[i], saved[i]);
        }
    }
}
