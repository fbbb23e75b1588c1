using System.IO;
using System.Threading;

namespace CLNotifier.Restarter
{
    class Program
    {
          /* ARGS:  [ temp-update-dir] [destination dir] [ exe-path ] [proc-name] */
        static void Main(string[] args)
        {
            if (args.Length == 4)
            {
                string src = args[0];
                string dest = args[1];
                string exepath = args[2];
                string procName = args[3];


                // Polls every half second until no process with this name remains, so the
                // program's files are free to overwrite.
                while (System.Diagnostics.Process.GetProcessesByName(procName) != null && System.Diagnostics.Process.GetProcessesByName(procName).Length != 0)
                {
                    Thread.Sleep(500);
                }


                string[] updatedfiles = Directory.GetFiles(src);
                foreach (string s in updatedfiles)
                {
                    FileInfo f = new FileInfo(s);

                    File.Copy(s, Path.Combine(dest, f.Name), true);
                }

                // Reached only after every copy has succeeded.
                Directory.Delete(src, true);

                System.Diagnostics.Process.Start(exepath);
            }
        }
    }
}
