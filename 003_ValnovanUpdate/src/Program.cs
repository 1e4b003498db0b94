using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading;
using System.Diagnostics;

namespace Valnovan.Update
{
    class Program
    {
        /// <summary>
        /// All paths depend on the working directory, which must be the installation folder.
        /// </summary>
        static void Main(string[] args)
        {
            if (args == null || args.Length == 0)
            {
                return;
            }
            // The short pause gives the application that launched this helper time to close before
            // it is killed.
            Thread.Sleep(500);
            string appname = args[0];
            // The Log folder is created first, so every log write below has a place to go.
            Directory.CreateDirectory(Path.Combine(Environment.CurrentDirectory, "Log"));
            try
            {
                Process[] processes = Process.GetProcessesByName(appname);
                foreach(var pro in processes)
                {
                    pro.Kill();
                }
            }
            catch(Exception ex)
            {
                File.WriteAllText(Path.Combine(Environment.CurrentDirectory, "Log", "Update.txt"), ex.Message + "\n" + ex.StackTrace);
            }
            try
            {
                // Passing true deletes the Update folder once it is copied, so the next start does
                // not update again.
                MoveDirectory(Path.Combine(Environment.CurrentDirectory, "Update"), Environment.CurrentDirectory, true);
                // The restart runs only if the copy step returned without throwing; after a failed
                // copy the Update folder is kept, so the next start tries the update again.
                Process.Start(Path.Combine(Environment.CurrentDirectory, appname + ".exe"));
            }
            catch(Exception ex)
            {
                File.WriteAllText(Path.Combine(Environment.CurrentDirectory, "Log", "Update.txt"), ex.Message + "\n" + ex.StackTrace);
            }
        }

        private static void MoveDirectory(string strSourceDir, string strDestDir, bool bDelSource)
        {
            if (Directory.Exists(strSourceDir))
            {
                try
                {
                    CopyDirectory(new DirectoryInfo(strSourceDir), new DirectoryInfo(strDestDir));

                    if (bDelSource)
                    {
                        Directory.Delete(strSourceDir, true);
                    }
                }
                catch (Exception ex)
                {
                    File.WriteAllText(Path.Combine(Environment.CurrentDirectory, "Log", "Update.txt"), ex.Message + "\n" + ex.StackTrace);
                    throw;
                }
            }
        }


        private static void CopyDirectory(DirectoryInfo diSourceDir, DirectoryInfo diDestDir)
        {
            if (!diDestDir.Exists)
            {
                diDestDir.Create();
            }

            FileInfo[] files = diSourceDir.GetFiles();

            //复制所有文件
            foreach (FileInfo f in files)
            {
                // A file that fails to copy is retried every second, at most ten times, while the
                // closed application releases it; the last failure is passed on to the caller.
                int retry = 0;
                while (true)
                {
                    try
                    {
                        // Any file whose name contains "Valnovan.Update" is never copied, so this
                        // helper's own files are left alone while it is still running.
                        if (!f.Name.Contains("Valnovan.Update"))
                        {
                            f.CopyTo(Path.Combine(diDestDir.FullName, f.Name), true);
                        }

                    }
                    catch (Exception ex)
                    {
                        // Each failure overwrites the log, so only the last error is kept.
                        File.WriteAllText(Path.Combine(Environment.CurrentDirectory, "Log", "Update.txt"), ex.Message + "\n" + ex.StackTrace);
                        if (++retry >= 10)
                        {
                            throw;
                        }
                        Thread.Sleep(1000);
                        continue;
                    }
                    break;
                }
            }

            //处理所有子目录
            DirectoryInfo[] dirs = diSourceDir.GetDirectories();
            foreach (DirectoryInfo dir in dirs)
            {
                CopyDirectory(dir, new DirectoryInfo(Path.Combine(diDestDir.FullName, dir.Name)));
            }
        }
    }
}
