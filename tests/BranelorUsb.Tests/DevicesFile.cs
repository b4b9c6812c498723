using System;
using System.IO;

namespace Branelor.Usb.Tests
{
    /// <summary>A devices file of the test's own, named by BRANELOR_USB_DEVICES while the test runs.</summary>
    sealed class DevicesFile : IDisposable
    {
        public readonly string Path = System.IO.Path.GetTempFileName();

        public DevicesFile(string text)
        {
            Write(text);
            Environment.SetEnvironmentVariable("BRANELOR_USB_DEVICES", Path);
        }

        public void Write(string text) => File.WriteAllText(Path, text);

        public void Dispose() => File.Delete(Path);
    }
}
