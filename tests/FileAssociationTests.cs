/*
 * Tests the extension and ProgID lookup classes against a registry store made for this run. The
 * static constructor points Mono's registry at a fresh temporary folder. SetDefault writes default
 * values under HKEY_CLASSES_ROOT, and each test reads them back through CustomFileAssociationInfo
 * or CustomProgramAssociationInfo. All tests share that one store, so distinct key names keep them
 * from seeing each other's data.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace WelreLin.Helpers.FileAssociation.Tests
{
    /// <summary>
    /// Writes keys into a throwaway registry store and reads them back through the library's
    /// classes. Each test uses key names of its own.
    /// </summary>
    public class FileAssociationTests
    {
        /// <summary>
        /// Runs once, before the first test instance is created. The GUID suffix, formatted as 32
        /// bare hex digits, gives every run a folder of its own.
        /// </summary>
        static FileAssociationTests()
        {
            // Mono keeps HKEY_CLASSES_ROOT under MONO_REGISTRY_PATH: a fresh folder keeps the
            // machine's own store untouched.
            var store = Path.Combine(Path.GetTempPath(), "FileAssociationTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(store);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", store);
        }

        /// <summary>
        /// CreateSubKey creates any missing keys along a backslash path, so one call builds a
        /// nested chain like ProgID\shell\verb\command. The empty value name targets the key's
        /// default value.
        /// </summary>
        private static void SetDefault(string keyPath, string value, RegistryValueKind kind = RegistryValueKind.String)
        {
            using (var key = Registry.ClassesRoot.CreateSubKey(keyPath))
            {
                key.SetValue(string.Empty, value, kind);
            }
        }

        /// <summary>
        /// Both spellings must come back in the dotted form. The ProgID is read from the default
        /// value of the dotted key.
        /// </summary>
        [Theory]
        [InlineData("job1ext")]
        [InlineData(".job1ext")]
        public void ExtensionWithOrWithoutDotGivesItsProgID(string given)
        {
            SetDefault(".job1ext", "Job1.File");

            var association = new CustomFileAssociationInfo(given);

            Assert.Equal(".job1ext", association.Extension);
            Assert.True(association.Exists);
            Assert.Equal("Job1.File", association.ProgID);
        }

        [Fact]
        public void UnregisteredExtensionHasNoProgID()
        {
            // No key is written under this name, so ProgID comes back as the empty string, not
            // null.
            var association = new CustomFileAssociationInfo("unregisteredext");

            Assert.False(association.Exists);
            Assert.Equal(string.Empty, association.ProgID);
        }

        [Fact]
        public void NullExtensionOrProgIDThrows()
        {
            Assert.Throws<ArgumentNullException>(() => new CustomFileAssociationInfo(null));
            Assert.Throws<ArgumentNullException>(() => new CustomProgramAssociationInfo(null));
        }

        [Fact]
        public void ProgIDListsVerbsWithACommand()
        {
            SetDefault(@"Job2.File\shell\open\command", "job2.exe %1");
            SetDefault(@"Job2.File\shell\print\command", "job2.exe /p %1");
            // A verb whose command key has no default value is skipped.
            Registry.ClassesRoot.CreateSubKey(@"Job2.File\shell\edit\command").Close();

            var program = new CustomProgramAssociationInfo("Job2.File");

            Assert.True(program.Exists);
            // Sorting by name keeps the check independent of subkey enumeration order. The
            // expected list has no edit entry.
            var verbs = program.Verbs.OrderBy(verb => verb.Name).Select(verb => verb.Name + "=" + verb.Command);
            Assert.Equal(new[] { "open=job2.exe %1", "print=job2.exe /p %1" }, verbs);
        }

        [Fact]
        public void EmptyUnregisteredOrShellLessProgIDHasNoVerbs()
        {
            // This key exists but has no shell subkey, so Exists and having verbs are checked
            // apart. Assert.Empty also requires Verbs to be an empty sequence, not null.
            SetDefault("ShellLess.File", "No shell key");

            Assert.False(new CustomProgramAssociationInfo(string.Empty).Exists);
            Assert.Empty(new CustomProgramAssociationInfo(string.Empty).Verbs);
            Assert.Empty(new CustomProgramAssociationInfo("Unregistered.File").Verbs);
            Assert.True(new CustomProgramAssociationInfo("ShellLess.File").Exists);
            Assert.Empty(new CustomProgramAssociationInfo("ShellLess.File").Verbs);
        }

        [Fact]
        public void ExpandableCommandIsReturnedAsStored()
        {
            // With SystemRoot set, an expanded command would differ from the stored one.
            Environment.SetEnvironmentVariable("SystemRoot", @"C:\Windows");
            SetDefault(@"Expand.File\shell\open\command", @"%SystemRoot%\system32\notepad.exe %1", RegistryValueKind.ExpandString);

            // Assert.Single fails unless exactly one verb comes back, and it returns that verb.
            var verb = Assert.Single(new CustomProgramAssociationInfo("Expand.File").Verbs);

            Assert.Equal(@"%SystemRoot%\system32\notepad.exe %1", verb.Command);
        }

        [Fact]
        public void StoredValuesReadAsNames()
        {
            using (var key = Registry.ClassesRoot.CreateSubKey("Job3.File"))
            {
                key.SetValue("EditFlags", 0x00010018, RegistryValueKind.DWord);
                key.SetValue("PerceivedType", "text");
            }

            using (var key = Registry.ClassesRoot.OpenSubKey("Job3.File"))
            {
                // A DWord reads back as a boxed int, so it is unboxed as int before the cast to
                // uint. Unboxing straight to uint would throw InvalidCastException.
                var editFlags = (CustomEditFlags)(uint)(int)key.GetValue("EditFlags");
                // The true argument makes parsing ignore case, so the stored lowercase "text"
                // matches the Text member.
                var perceivedType = (CustomPerceivedTypes)Enum.Parse(typeof(CustomPerceivedTypes), (string)key.GetValue("PerceivedType"), true);

                // The check goes through ToString, so it depends on the enum's member names as
                // well as its bit values.
                Assert.Equal("NoEdit, NoRemove, OpenIsSafe", editFlags.ToString());
                Assert.Equal(CustomPerceivedTypes.Text, perceivedType);
            }
        }
    }
}
