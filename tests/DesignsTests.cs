using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using Xunit;

namespace Vidyow.Tests
{
    public class DesignsTests
    {
        // tests/bin/Debug/net10.0 -> the repository root
        private static readonly string Root = Path.GetFullPath(Path.Combine(System.AppContext.BaseDirectory, "..", "..", "..", ".."));

        [Fact]
        public void EveryPictureTheWindowNamesIsBuiltIntoVidyowExe()
        {
            var named = new[] { "MainWindow.xaml", "MainWindow.cs" }
                .SelectMany(f => Regex.Matches(File.ReadAllText(Path.Combine(Root, "src", f)), @"/Designs/[\w.]+\.png"))
                .Select(m => m.Value.TrimStart('/').ToLowerInvariant())
                .Distinct().ToList();

            // Needs the Debug net48 build of src to exist before the test runs.
            var exe = Assembly.LoadFile(Path.Combine(Root, "src", "bin", "Debug", "net48", "Vidyow.exe"));
            using var reader = new ResourceReader(exe.GetManifestResourceStream("Vidyow.g.resources"));
            var built = reader.Cast<DictionaryEntry>().Select(e => (string)e.Key).ToList();

            // Without this, a regex that matched nothing would let the next check pass with
            // nothing compared.
            Assert.NotEmpty(named);
            Assert.Empty(named.Except(built));
        }
    }
}
