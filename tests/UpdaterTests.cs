using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.CSharp;
using SOLRIFEN.Shared;
using Xunit;

namespace SOLRIFEN.Tests
{
    /// <summary>
    /// Runs `mono SOLRIFEN.Updater.exe [mode]` in a program folder of its own (the updater keeps its
    /// downloads beside itself), with ProductUpdateURL pointing at a source folder.
    /// </summary>
    public class UpdaterTests : IDisposable
    {
        private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        private readonly List<string> _folders = new List<string>();

        public void Dispose()
        {
            _folders.ForEach(folder => Directory.Delete(folder, true));
        }

        /// <summary>A small program that notes its arguments in &lt;its name&gt;.ran beside itself.</summary>
        private const string Noter = "class P { static void Main(string[] a) { string me = System.Reflection.Assembly.GetEntryAssembly().Location; System.IO.File.WriteAllText(me + \".ran\", string.Join(\" \", a)); } }";

        private static void Compile(string output, string code)
        {
            CompilerParameters options = new CompilerParameters(new[] { "System.dll", Path.Combine(Bin, "SOLRIFEN.Shared.dll") }, output) { GenerateExecutable = output.EndsWith(".exe") };
            Assert.False(new CSharpCodeProvider().CompileAssemblyFromSource(options, code).Errors.HasErrors);
        }

        /// <summary>
        /// A program folder with the updater, a copier, a data source, its Modules folder with a
        /// module and an installed Patch.dll; its source holds info.mgu (version, a patch, readme.txt,
        /// the module) and the files; checkedBefore
        /// leaves info.mgu in the program's Update folder as an earlier check does.
        /// </summary>
        private string NewProgram(string version, bool badChecksum = false, bool checkedBefore = false)
        {
            string program = Directory.CreateDirectory(FileSystem.GetTempFilename()).FullName;
            string source = Directory.CreateDirectory(FileSystem.GetTempFilename()).FullName;
            _folders.AddRange(new[] { program, source });
            foreach (string pattern in new[] { "SOLRIFEN.Updater.exe", "SOLRIFEN.*.dll", "System.*.dll" })
                foreach (string file in Directory.GetFiles(Bin, pattern))
                    File.Copy(file, Path.Combine(program, Path.GetFileName(file)));
            File.WriteAllText(Path.Combine(program, "SOLRIFEN.Updater.exe.config"), "<configuration><appSettings><add key=\"ProductUpdateURL\" value=\"" + source + "/\" /></appSettings></configuration>");
            // The data source has no Path: its data folder is Data beside the program, whose Modules the program made.
            XMLSerializer.SaveXML<System.Collections.ObjectModel.Collection<DataSource>>(new System.Collections.ObjectModel.Collection<DataSource> { new DataSource { Alias = "Local" } }, Path.Combine(program, DataSourceManager.FileName));
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(program, "Data", "Modules")).FullName, "Module.dll"), "old module");
            File.WriteAllText(Path.Combine(program, "Patch.dll"), "old patch");
            Compile(Path.Combine(program, "SOLRIFEN.Copier.exe"), Noter);

            File.WriteAllText(Path.Combine(source, "Patch.dll"), "new patch");
            File.WriteAllText(Path.Combine(source, "readme.txt"), "new program file");
            UpdateData data = new UpdateData { Version = version, Title = "Release " + version, Patch = true };
            data.PatchAppFile = new UpdateFile { Source = "Patch.dll", CheckSum = FileSystem.GetMD5Checksum(Path.Combine(source, "Patch.dll")) };
            data.UpdateFiles.Add(new UpdateFile { Source = "readme.txt", CheckSum = badChecksum ? "0" : FileSystem.GetMD5Checksum(Path.Combine(source, "readme.txt")) });
            File.WriteAllText(Path.Combine(source, "Module.dll"), "new module");
            data.UpdateModules.Add(new UpdateFile { Source = "Module.dll", CheckSum = FileSystem.GetMD5Checksum(Path.Combine(source, "Module.dll")) });
            XMLSerializer.SaveXML<UpdateData>(data, Path.Combine(source, "info.mgu"));
            if (checkedBefore)
                XMLSerializer.SaveXML<UpdateData>(data, Path.Combine(Directory.CreateDirectory(Path.Combine(program, "Update")).FullName, "info.mgu"));
            return program;
        }

        /// <summary>Runs the updater until done holds or it exits (a second more to finish), then ends it; true when it exited.</summary>
        private static bool Run(string program, string mode, Func<bool> done)
        {
            using (Process updater = Process.Start(new ProcessStartInfo("mono", "SOLRIFEN.Updater.exe " + mode) { WorkingDirectory = program, UseShellExecute = false }))
            {
                for (int i = 0; i < 300 && !done() && !updater.HasExited; i++)
                    Thread.Sleep(100);
                Thread.Sleep(1000);
                if (updater.HasExited)
                    return true;
                updater.Kill();
                return false;
            }
        }

        private static bool Downloaded(string program, string file)
        {
            string downloads = Path.Combine(program, "Update");
            return Directory.Exists(downloads) && Directory.GetFiles(downloads, file, SearchOption.AllDirectories).Length > 0;
        }

        [Fact]
        public void CheckerFetchesTheUpdateDescription()
        {
            string program = NewProgram("2.0.0.0");
            string info = Path.Combine(program, "Update", "info.txt");
            Assert.False(Run(program, "", () => File.Exists(info)));
            Assert.StartsWith("2.0.0.0>False>Release 2.0.0.0", File.ReadAllText(info));
        }

        [Fact]
        public void UpdateDownloadsTheFilesInstallsThePatchAndStartsTheCopier()
        {
            string program = NewProgram("2.0.0.0");
            string copied = Path.Combine(program, "SOLRIFEN.Copier.exe.ran");
            Run(program, "update", () => File.Exists(copied));

            string folder = File.ReadAllText(copied);
            Assert.Equal("new program file", File.ReadAllText(Path.Combine(folder, "readme.txt")));
            Assert.Equal("new module", File.ReadAllText(Path.Combine(folder, "Module.dll")));
            Assert.Equal("new patch", File.ReadAllText(Path.Combine(program, "Patch.dll")));
            Assert.Equal("old patch", File.ReadAllText(Path.Combine(program, "Update", "Patch.dll")));
        }

        [Fact]
        public void ABadChecksumStopsTheUpdateBeforeTheCopier()
        {
            string program = NewProgram("2.0.0.0", badChecksum: true);
            Run(program, "update", () => Downloaded(program, "readme.txt"));
            Assert.False(File.Exists(Path.Combine(program, "SOLRIFEN.Copier.exe.ran")));
        }

        [Fact]
        public void ForceUpdatesWhereUpdateFindsNoNewerVersion()
        {
            string program = NewProgram("0.0.0.0");
            Run(program, "update", () => File.Exists(Path.Combine(program, "Update", "info.txt")));
            Assert.False(Downloaded(program, "readme.txt"));
            Run(program, "force", () => Downloaded(program, "readme.txt"));
            Assert.True(Downloaded(program, "readme.txt"));
        }

        [Fact]
        public void PatchRunsThePatchersThenRestartsTheProgram()
        {
            string program = NewProgram("2.0.0.0", checkedBefore: true);
            Compile(Path.Combine(program, "Patch.dll"), "namespace SOLRIFEN.Patcher { public class P : SOLRIFEN.Shared.IPatcher { string h; public string HostPath { set { h = value; } } public void CancelAsyn() { } public event SOLRIFEN.Shared.GenericObjectStatusEventHandler StatusChanged, RunPatchCompleted;"
                + " public void RunPatchAsync() { System.IO.File.WriteAllText(h + \"/patched\", \"\"); RunPatchCompleted(this, null); } } }");
            Compile(Path.Combine(program, "SOLRIFEN.exe"), Noter);

            Assert.True(Run(program, "patch", () => File.Exists(Path.Combine(program, "SOLRIFEN.exe.ran"))));
            Assert.True(File.Exists(Path.Combine(program, "patched")));
        }
    }
}
