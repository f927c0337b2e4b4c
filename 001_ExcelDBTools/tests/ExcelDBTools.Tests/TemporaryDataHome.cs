using System;
using System.IO;

namespace ExcelDBTools.Tests
{
    /// <summary>
    /// Points the user's data folder (XDG_DATA_HOME under Mono) at a new empty folder while it
    /// lives, so every test makes its own settings database.
    /// </summary>
    public sealed class TemporaryDataHome : IDisposable
    {
        private readonly string _previous = Environment.GetEnvironmentVariable("XDG_DATA_HOME");

        public TemporaryDataHome()
        {
            Folder = Path.Combine(Path.GetTempPath(), "exceldbtools-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Folder);
        }

        public string Folder { get; }

        public string SettingsFolder => Path.Combine(Folder, "Seltevan,LLC");

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _previous);
            Directory.Delete(Folder, true);
        }
    }
}
