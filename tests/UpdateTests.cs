/*
 * These tests check the update hand-off. AppStart.Run either calls the program's start action or,
 * when the Update folder holds files, launches Valnovan.Update.exe instead. The updater copies
 * Update over the install folder and restarts the program whose name it was given. A small
 * executable compiled during the test writes its arguments to mark.txt, so a test can tell whether
 * it was started and with what arguments. Each test works in its own temporary install folder, and
 * the updater runs under mono with that folder as its working directory.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.CSharp;
using Valnovan.Core.App;
using Xunit;

namespace Valnovan.Tests
{
    public class UpdateTests : IDisposable
    {
        private readonly string oldDirectory = Environment.CurrentDirectory;
        private readonly string install = Path.Combine(Path.GetTempPath(), "valnovan-" + Guid.NewGuid().ToString("N"));

        public UpdateTests()
        {
            Directory.CreateDirectory(install);
        }

        public void Dispose()
        {
            // The current directory is restored before the delete, because several tests switch
            // into install.
            Environment.CurrentDirectory = oldDirectory;
            Directory.Delete(install, true);
        }

        /// <summary>
        /// 编译一个小程序: 把它的参数写到工作目录中的 mark.txt
        /// </summary>
        private void StageMarker(string fileName)
        {
            // The compiled program writes mark.txt relative to its working directory, as "started
            // " followed by its arguments joined with spaces; with no arguments the text is
            // "started ".
            CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(
                new CompilerParameters { GenerateExecutable = true, OutputAssembly = Path.Combine(install, fileName) },
                "class P { static void Main(string[] a) { System.IO.File.WriteAllText(\"mark.txt\", \"started \" + string.Join(\" \", a)); } }");
            Assert.False(results.Errors.HasErrors);
        }

        private string WaitForMark()
        {
            string mark = Path.Combine(install, "mark.txt");
            DateTime limit = DateTime.Now.AddSeconds(30);
            while (!File.Exists(mark) && DateTime.Now < limit)
            {
                Thread.Sleep(50);
            }
            // The short extra pause gives the process time to finish writing after the file first
            // appears.
            Thread.Sleep(200);
            return File.Exists(mark) ? File.ReadAllText(mark) : null;
        }

        /// <summary>
        /// 把编译好的更新程序放进安装目录, 以程序名 name 运行它, 等它结束
        /// </summary>
        private bool RunUpdater(string name)
        {
            // The updater is taken from the folder the test assembly was loaded from and copied
            // next to the program to be updated.
            string updater = Path.Combine(Path.GetDirectoryName(new Uri(typeof(UpdateTests).Assembly.CodeBase).LocalPath), "Valnovan.Update.exe");
            File.Copy(updater, Path.Combine(install, "Valnovan.Update.exe"));
            // The program name is passed as the only argument. WaitForExit is limited to 30
            // seconds, after which the process is killed and false is returned.
            Process process = Process.Start(new ProcessStartInfo("mono", "Valnovan.Update.exe " + name) { WorkingDirectory = install, UseShellExecute = false });
            bool exited = process.WaitForExit(30000);
            if (!exited)
            {
                process.Kill();
            }
            return exited;
        }

        [Fact]
        public void RunHandsOverToTheUpdaterWhenUpdateHoldsFiles()
        {
            // The marker is named after the updater, so if Run launches the updater, mark.txt
            // appears.
            StageMarker("Valnovan.Update.exe");
            Directory.CreateDirectory(Path.Combine(install, "Update", "sub"));
            // A file in a nested folder counts as update content.
            File.WriteAllText(Path.Combine(install, "Update", "sub", "new.dll"), "new");
            Environment.CurrentDirectory = install;
            bool started = false;

            // On hand-off, StartAction is not called, and the updater receives the current
            // executable's name without its extension.
            new AppStart(3014, new AppStartModel { IsUpdate = true, StartAction = () => started = true }).Run(new string[0]);

            Assert.False(started);
            Assert.Equal("started " + Path.GetFileNameWithoutExtension(Application.ExecutablePath), WaitForMark());
        }

        [Fact]
        public void RunStartsTheProgramWithoutUpdateFiles()
        {
            StageMarker("Valnovan.Update.exe");
            // Update contains only an empty folder, so the program must start normally and the
            // updater must not run.
            Directory.CreateDirectory(Path.Combine(install, "Update", "empty"));
            Environment.CurrentDirectory = install;
            bool started = false;

            new AppStart(3014, new AppStartModel { IsUpdate = true, StartAction = () => started = true }).Run(new string[0]);

            Assert.True(started);
            // The wait leaves time for a wrongly launched updater to write mark.txt.
            Thread.Sleep(500);
            Assert.False(File.Exists(Path.Combine(install, "mark.txt")));
        }

        [Fact]
        public void UpdaterCopiesUpdateOverTheInstallFolderAndRestarts()
        {
            string name = "ValnovanApp" + Guid.NewGuid().ToString("N").Substring(0, 8);
            StageMarker(name + ".exe");
            File.WriteAllText(Path.Combine(install, "app.config"), "old");
            Directory.CreateDirectory(Path.Combine(install, "Update", "plugins"));
            File.WriteAllText(Path.Combine(install, "Update", "app.config"), "new");
            File.WriteAllText(Path.Combine(install, "Update", "plugins", "a.dll"), "plugin");
            // The updater's own pdb inside Update must not be copied, and the Update folder must
            // be deleted afterwards.
            File.WriteAllText(Path.Combine(install, "Update", "Valnovan.Update.pdb"), "own");

            Assert.True(RunUpdater(name));

            // The restarted program receives no arguments.
            Assert.Equal("started ", WaitForMark());
            Assert.Equal("new", File.ReadAllText(Path.Combine(install, "app.config")));
            Assert.Equal("plugin", File.ReadAllText(Path.Combine(install, "plugins", "a.dll")));
            Assert.False(File.Exists(Path.Combine(install, "Valnovan.Update.pdb")));
            Assert.False(Directory.Exists(Path.Combine(install, "Update")));
        }

        [Fact]
        public void UpdaterGivesUpOnAFileItCannotReplaceAndKeepsUpdate()
        {
            string name = "ValnovanApp" + Guid.NewGuid().ToString("N").Substring(0, 8);
            StageMarker(name + ".exe");
            // Mono 不在进程之间锁定文件: 目标被同名的目录占用, 每次复制都失败
            Directory.CreateDirectory(Path.Combine(install, "app.config", "app.config"));
            Directory.CreateDirectory(Path.Combine(install, "Update"));
            File.WriteAllText(Path.Combine(install, "Update", "app.config"), "new");

            Assert.True(RunUpdater(name));

            // After the failure the program must not be restarted, Update must be kept for a later
            // attempt, and Log/Update.txt must exist.
            Thread.Sleep(1000);
            Assert.False(File.Exists(Path.Combine(install, "mark.txt")));
            Assert.True(File.Exists(Path.Combine(install, "Update", "app.config")));
            Assert.True(File.Exists(Path.Combine(install, "Log", "Update.txt")));
        }
    }
}
