/*
 * Judges one contest solution for a problem. It copies the problem's checker and the solution
 * source into the application's run folder and compiles both with compilers found in the database
 * by file extension. It then runs the solution once per test, with that test copied in as the
 * input file, and polls its CPU time and paged memory, killing it past the limits. The checker's
 * exit code on each output becomes the verdict. Per-test records, an overall score and peak memory
 * and time go back to the caller, and status false marks a run aborted with a message dialog.
 */
using System;

namespace Protest
{
    internal class class_Test
    {
        /// <summary>
        /// Used for the compiler lookups and handed to class_Problem to load problem data.
        /// </summary>
        private class_Database mydb;
        private class_Settings settings;
        /// <summary>
        /// One dialog instance is reused for every error message this class shows.
        /// </summary>
        private formMessage msg;

        public class_Test(class_Database mydb, class_Settings _settings)
        {
            this.mydb = mydb;
            settings = _settings;
            msg = new formMessage("Ok", settings);
        }

        /// <summary>
        /// Quotes the path so one with spaces stays a single command-line argument, after mapping
        /// backslashes to the platform's directory separator.
        /// </summary>
        private string updString(string text)
        {
            return "\"" + text.Replace('\\', System.IO.Path.DirectorySeparatorChar) + "\"";
        }

        /// <summary>
        /// Doubles single quotes so the text can sit inside a quoted SQL literal, e.g. a'b becomes
        /// a''b; null becomes an empty string.
        /// </summary>
        private string sqlString(string text)
        {
            return text == null ? "" : text.Replace("'", "''");
        }

        /// <summary>
        /// Looks up the compiler in two steps: extension to compiler id, then id to executable
        /// path. It returns 0 when the path exists on disk and 2 when it does not. It returns 3 on
        /// any exception, including no row for the extension, since dr[0] then throws. Test maps
        /// these codes to its messages.
        /// </summary>
        private int Get_Compiler_Path(class_File file, ref string compiler_path)
        {
            try
            {
                string sql = "SELECT [compiler_id] FROM [compilers_extentions] WHERE [extention] = '" + sqlString(file.extention) + "';";
                System.Data.DataRow[] dr = mydb.drExecute(sql);
                Int32 compiler_id = Convert.ToInt32(dr[0]["compiler_id"].ToString().Trim());
                sql = "SELECT [path] FROM [compilers] WHERE [id] = " + compiler_id.ToString() + ";";
                dr = mydb.drExecute(sql);
                compiler_path = dr[0]["path"].ToString().Trim();
                return System.IO.File.Exists(compiler_path) ? 0 : 2;
            }
            catch
            {
                return 3;
            }
        }

        /// <summary>
        /// Builds the compiler command line from the stored parameter string. Each space-separated
        /// token is copied, except the exact tokens $name and $file, which become the quoted .exe
        /// and source paths. Example: "-o $name $file" for dir C:\run\, name sol, extension .cpp
        /// gives -o "C:\run\sol.exe" "C:\run\sol.cpp". Return codes follow Get_Compiler_Path.
        /// </summary>
        private int Get_Compiler_Parameters(class_File file, ref string parameters)
        {
            parameters = "";
            try
            {
                string sql = "SELECT [compiler_id] FROM [compilers_extentions] WHERE [extention] = '" + sqlString(file.extention) + "';";
                System.Data.DataRow[] dr = mydb.drExecute(sql);
                Int32 compiler_id = Convert.ToInt32(dr[0]["compiler_id"].ToString().Trim());
                sql = "SELECT [parameters] FROM [compilers] WHERE [id] = " + compiler_id.ToString() + ";";
                dr = mydb.drExecute(sql);
                string[] prm = dr[0]["parameters"].ToString().Trim().Split(' ');
                string name = updString(file.dir + file.name + ".exe");
                string fil = updString(file.dir + file.name + file.extention);
                foreach (string s in prm)
                {
                    // A space goes before every token but the first. Consecutive spaces in the
                    // stored string give empty tokens, and these come back as extra spaces.
                    if (parameters.Length != 0) parameters = parameters + " ";
                    if (s == "$name" || s == "$file")
                    {
                        parameters = parameters + (s == "$name" ? name : fil);
                        continue;
                    }
                    parameters = parameters + s;
                }
                return 0;
            }
            catch
            {
                return 3;
            }
        }

        /// <summary>
        /// Returns 1 if the source is missing, or the failing lookup's code. A 0 means only that
        /// the compiler ran to completion; its exit code is not read, so callers check for the .exe
        /// instead.
        /// </summary>
        private int Compile(class_File file)
        {
            if (!System.IO.File.Exists(file.dir + file.name + file.extention)) return 1;
            string path = "";
            int res = Get_Compiler_Path(file,  ref path);
            if (res != 0) return res;
            string prm = "";
            res = Get_Compiler_Parameters(file, ref prm);
            if (res != 0) return res;

            // The compiler runs with a hidden window, and WaitForExit below waits with no timeout.
            System.Diagnostics.ProcessStartInfo processStartInfo = new System.Diagnostics.ProcessStartInfo(path, prm);
            processStartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;

            System.Diagnostics.Process process = new System.Diagnostics.Process();
            process.StartInfo = processStartInfo;
            process.Start();
            process.WaitForExit();
            return 0;
        }


        /// <summary>
        /// Zero-pads a test number to three digits: 7 gives "007" and 42 gives "042", while 1234
        /// stays "1234". Test data files are named this way.
        /// </summary>
        public string Get_Test(int i)
        {
            string tmp = i.ToString();
            int len = tmp.Length;
            for (int j = 1; j <= 3 - len; j++)
                tmp = "0" + tmp;
            return tmp;
        }

        /// <summary>
        /// Maps verdict codes to short names. The checker's exit code is stored as the verdict
        /// as-is, so a checker reports OK, WA or PE by exiting with 0, 1 or 2. Codes outside -1..7
        /// map to an empty string.
        /// </summary>
        public string Get_Verdict(int verdict)
        {
            switch (verdict)
            {
                case -1:
                    return "Not_tested";
                case 0:
                    return "OK";
                case 1:
                    return "WA";
                case 2:
                    return "PE";
                case 3:
                    return "ML";
                case 4:
                    return "TL";
                case 5:
                    return "RE";
                case 6:
                    return "CE";
                case 7:
                    return "OF_not_found";
                default:
                    return "";
            }
        }

        /// <summary>
        /// File.CreateText replaces any existing file, so this writes rather than appends. With an
        /// empty array it leaves an empty file, which is how placeholder .out files are made.
        /// </summary>
        public void AppendToFile(string filePath, string[] content)
        {
            System.IO.StreamWriter objstream = System.IO.File.CreateText(filePath);
            for (int i = 0; i < content.Length; i++)
            {
                objstream.WriteLine(content[i]);
            }
            objstream.Close();
        }

        /// <summary>
        /// Results come back through ref parameters. solution.dir is changed to the run folder once
        /// its copy succeeds. first_incorrect stops testing at the first non-OK verdict.
        /// progressBar may be null.
        /// </summary>
        public class_Test_Res[] Test(ref class_Solution solution, ref bool status, ref int score, ref double memory, ref double time, bool first_incorrect, System.Windows.Forms.ProgressBar progressBar)
        {
            class_Problem problem = new class_Problem(mydb, solution.problem_id);
            class_Test_Res[] Test_Res = new class_Test_Res[problem.Get_Tests_Count()];
            double maxscore = problem.Get_Max_Score();

            if (progressBar != null)
            {
                progressBar.Maximum = problem.Get_Tests_Count();
                progressBar.Value = 0;
            }
            
            int i;
            // Every slot gets a record here so the later loops never index a null.
            for (i = 0; i < problem.Get_Tests_Count(); i++)
                Test_Res[i] = new class_Test_Res();


            try
            {
                // A failed copy is ignored; compilation then uses whatever checker source is
                // already in run, and if there is none Compile returns 1.
                System.IO.File.Copy(problem.Get_Path() + problem.Get_Checker_Name() + problem.Get_Checker_Extention(), System.Windows.Forms.Application.StartupPath + "\\run\\" + problem.Get_Checker_Name() + problem.Get_Checker_Extention(), true);
            }
            catch
            {

            }
            class_File file_checker = new class_File(System.Windows.Forms.Application.StartupPath + "\\run\\", problem.Get_Checker_Name(), problem.Get_Checker_Extention());

            int res = Compile(file_checker);
            
            // Success is judged by the .exe on disk, not by res; res 0 without an .exe means the
            // compiler ran but produced nothing.
            if (!System.IO.File.Exists(file_checker.dir + file_checker.name + ".exe"))
            {
                switch (res)
                {
                    case 0:
                        msg.ShowDialog("Protest", "Compilation error");
                        break;
                    case 1:
                        msg.ShowDialog("Protest", "Checker not found");
                        break;
                    case 2:
                        msg.ShowDialog("Protest", "Compiler not found");
                        break;
                    case 3:
                        msg.ShowDialog("Protest", "No suitable compiler");
                        break;
                }
                
                status = false;
                return Test_Res;
            }

            // An .exe left in run by an earlier judging would pass for this build, so it goes
            // before the copy.
            System.IO.File.Delete(System.Windows.Forms.Application.StartupPath + "\\run\\" + solution.name + ".exe");
            try
            {
                System.IO.File.Copy(solution.dir + solution.name + solution.extention, System.Windows.Forms.Application.StartupPath + "\\run\\" + solution.name + solution.extention, true);
                // Only a successful copy redirects dir. Otherwise the solution compiles in its
                // original folder and the .exe check below looks there.
                solution.dir = System.Windows.Forms.Application.StartupPath + "\\run\\";
            }
            catch 
            {
            }
            res = Compile(new class_File(solution.dir, solution.name, solution.extention));

            if (!System.IO.File.Exists(solution.dir + solution.name + ".exe"))
            {
                switch (res)
                {
                    // A compilation error is a normal result, not an abort. Every test gets CE and
                    // an empty .out file, and status is true, but score, memory and time are not
                    // assigned on this path.
                    case 0:
                        if (progressBar != null) progressBar.Value = progressBar.Maximum;
                        for (i = 0; i < problem.Get_Tests_Count(); i++)
                        {
                            Test_Res[i].memory = 0;
                            Test_Res[i].time = 0;
                            Test_Res[i].verdict = 6;
                        }
                        for (i = 0; i < problem.Get_Tests_Count(); i++)
                        {
                            AppendToFile(System.Windows.Forms.Application.StartupPath + "\\run\\" + Get_Test(i + 1) + ".out", new string[0]);
                            Test_Res[i].verdict_string = Get_Verdict(Test_Res[i].verdict);
                        }
                        status = true;
                        return Test_Res;
                    case 1:
                        msg.ShowDialog("Protest", "Solution not found");
                        break;
                    case 2:
                        msg.ShowDialog("Protest", "Compiler not found");
                        break;
                    case 3:
                        msg.ShowDialog("Protest", "No suitable compiler");
                        break;
                }
                status = false;
                return Test_Res;
            }


            // Starting at -1 means tests skipped by first_incorrect read Not_tested and are left
            // out of the peak memory and time.
            for (i = 0; i < problem.Get_Tests_Count(); i++) 
            {
                Test_Res[i].memory = 0;
                Test_Res[i].time = 0;
                Test_Res[i].verdict = -1;
            }

            // The solution and checker are started without their own working directory, and the
            // checker gets bare file names, so both rely on run being the current directory.
            System.IO.Directory.SetCurrentDirectory(System.Windows.Forms.Application.StartupPath + "\\run\\");
            
            for (i = 0; i < problem.Get_Tests_Count(); i++)
            {
                // Before each test the solution .exe must still exist. If it does not, the checker
                // files are removed and the run is aborted.
                if (!System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\run\\" + solution.name + ".exe"))
                {
                    msg.ShowDialog("Protest", "Solution not found in testing process");
                    status = false;
                    System.IO.File.Delete(file_checker.dir + file_checker.name + ".exe");
                    System.IO.File.Delete(file_checker.dir + file_checker.name + file_checker.extention);
                    return Test_Res;
                }
                // The answer file NNN.a keeps its name, while the input file NNN (no extension) is
                // copied under the problem's input file name.
                System.IO.File.Copy(problem.Get_Path() + "tests\\" + Get_Test(i + 1) + ".a", System.Windows.Forms.Application.StartupPath + "\\run\\" + Get_Test(i + 1) + ".a", true);
                System.IO.File.Copy(problem.Get_Path() + "tests\\" + Get_Test(i + 1), System.Windows.Forms.Application.StartupPath + "\\run\\" + problem.Get_Input_File(), true);

                System.Diagnostics.ProcessStartInfo processStartInfo = new System.Diagnostics.ProcessStartInfo(System.Windows.Forms.Application.StartupPath + "\\run\\" + solution.name + ".exe");
                processStartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;

                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo = processStartInfo;

                double mem_proc = 0;
                double proc_time = 0;
                process.Start();

                // Wall-clock time starts just after Start and is updated only by the polling loop.
                DateTime start_time = DateTime.Now;
                DateTime end_time = DateTime.Now;

                while (!process.HasExited)
                {
                    try
                    {
                        // These readings fail once the process exits between the HasExited check
                        // and the read, so the catch below ignores that race. The last values read
                        // before exit are what get reported. Refresh drops the cached readings.
                        process.Refresh();
                        mem_proc = process.PagedMemorySize64;
                        proc_time = process.TotalProcessorTime.TotalMilliseconds;
                        end_time = DateTime.Now;
                        // Limits are in milliseconds. With a 1000 ms limit, the process is killed
                        // past 1000 ms of CPU time or 2000 ms of wall-clock time.
                        if (proc_time > problem.Get_Time_Limit() || end_time.Subtract(start_time).TotalMilliseconds > 2 * problem.Get_Time_Limit())
                        {
                            if (!process.HasExited)
                                process.Kill(); 
                        }
                    }
                    catch { }
                }
                // Waiting here lets ExitCode be read below.
                process.WaitForExit();

                Test_Res[i].time = Math.Round(proc_time, 0);
                // Bytes are divided by 1,000,000 and rounded to two places, e.g. 52,428,800 gives
                // 52.43; the memory limit is compared in this unit.
                Test_Res[i].memory = Math.Round(mem_proc / 1000000, 2);

                // Any breach, including one on wall-clock time only, records the time as limit + 1
                // so the TL check below fires. With a 1000 ms limit that is 1001.
                if (proc_time > problem.Get_Time_Limit() || end_time.Subtract(start_time).TotalMilliseconds > 2 * problem.Get_Time_Limit())
                    Test_Res[i].time = problem.Get_Time_Limit() + 1;

                // flag keeps the first verdict that applies, in the order RE, TL, ML, output
                // missing, then the checker. A killed process has time over the limit, so it gets
                // TL rather than RE.
                bool flag = false;

                if (!flag && Test_Res[i].time <= problem.Get_Time_Limit() && process.ExitCode != 0)
                {
                    Test_Res[i].verdict = 5;
                    flag = true;
                }
                // Dispose must stay after the ExitCode read above.
                process.Dispose();
                if (!flag && Test_Res[i].time > problem.Get_Time_Limit())
                {
                    Test_Res[i].verdict = 4;
                    flag = true;
                }
                if (!flag && Test_Res[i].memory > problem.Get_Memory_Limit())
                {
                    Test_Res[i].verdict = 3;
                    flag = true;
                }
                // A checker .exe missing mid-run aborts the whole judging, not just this test.
                if (!flag && !System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\run\\" + problem.Get_Checker_Name() + ".exe"))
                {
                    msg.ShowDialog("Protest", "Checker not found in testing progress");
                    status = false;
                    System.IO.File.Delete(file_checker.dir + file_checker.name + ".exe");
                    System.IO.File.Delete(file_checker.dir + file_checker.name + file_checker.extention);
                    return Test_Res;
                }
                if (!flag && !System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\run\\" + problem.Get_Output_File()))
                {
                    Test_Res[i].verdict = 7;
                    flag = true;
                }
                // This runs even when a verdict is already set, so the output file always exists
                // for the copy to NNN.out below.
                if (!System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\run\\" + problem.Get_Output_File()))
                {
                    AppendToFile(System.Windows.Forms.Application.StartupPath + "\\run\\" + problem.Get_Output_File(), new string[0]);
                }
                if (!flag)
                {
                    // The checker gets the input, output and answer file names, all relative to
                    // run.
                    System.Diagnostics.ProcessStartInfo processChecker = new System.Diagnostics.ProcessStartInfo(System.Windows.Forms.Application.StartupPath + "\\run\\" + problem.Get_Checker_Name() + ".exe", problem.Get_Input_File() + " " + problem.Get_Output_File() + " " + Get_Test(i + 1) + ".a");
                    processChecker.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;

                    System.Diagnostics.Process ProcessChecker = new System.Diagnostics.Process();
                    ProcessChecker.StartInfo = processChecker;
                    ProcessChecker.Start();
                    ProcessChecker.WaitForExit();
                    Test_Res[i].verdict = ProcessChecker.ExitCode;
                    ProcessChecker.Dispose();
                }

                // Removing the input, output and answer files leaves run clean for the next test;
                // the output is kept as NNN.out.
                System.IO.File.Delete(System.Windows.Forms.Application.StartupPath + "\\run\\" + problem.Get_Input_File());
                System.IO.File.Copy(System.Windows.Forms.Application.StartupPath + "\\run\\" + problem.Get_Output_File(), System.Windows.Forms.Application.StartupPath + "\\run\\" + Get_Test(i + 1) + ".out", true);
                System.IO.File.Delete(System.Windows.Forms.Application.StartupPath + "\\run\\" + problem.Get_Output_File());
                System.IO.File.Delete(System.Windows.Forms.Application.StartupPath + "\\run\\" + Get_Test(i + 1) + ".a");

                if (progressBar != null) progressBar.Value++;

                // When first_incorrect is set, the remaining tests get empty .out files, keep the
                // Not_tested verdict and fill the progress bar.
                if (Test_Res[i].verdict != 0)
                {
                    if (first_incorrect)
                    {
                        for (int j = i + 1; j < problem.Get_Tests_Count(); j++)
                        {
                            AppendToFile(System.Windows.Forms.Application.StartupPath + "\\run\\" + Get_Test(j + 1) + ".out", new string[0]);
                        }

                        if (progressBar != null) progressBar.Value = progressBar.Maximum;
                        break;
                    }
                }
            }

            for (int j = 0; j < Test_Res.Length; j++)
            {
                Test_Res[j].verdict_string = Get_Verdict(Test_Res[j].verdict);
            }
            

            // Each OK test is worth maxscore divided by the test count, and the sum is rounded
            // once at the end. With maxscore 100, 3 tests and 2 OK, 66.67 gives 67. Math.Round
            // rounds halves to even, so 2.5 gives 2.
            score = 0;
            double sc = 0;
            for (int j = 0; j < Test_Res.Length; j++)
            {
                if (Test_Res[j].verdict == 0)
                    sc += maxscore / Test_Res.Length;
            }
            score = Convert.ToInt32(Math.Round(sc));

            // Memory and time are maxima over the tests that actually ran; tests still at -1 are
            // skipped.
            memory = 0;
            time = 0;
            for (int j = 0; j < Test_Res.Length; j++)
            {
                if (Test_Res[j].verdict != -1)
                {
                    memory = Math.Max(memory, Test_Res[j].memory);
                    time = Math.Max(time, Test_Res[j].time);
                }
            }
            
            status = true;
            return Test_Res;
        }
    }
}
