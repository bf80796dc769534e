/*
 * Describes programming problems and a few small records used with them. A class_Problem is filled
 * in one of three ways: from constructor strings that are converted to numbers, from a database
 * row plus its topic captions, or left empty for setters to fill. Get_Pattern expands a test file
 * name pattern for one test number. Update_Tests_Count joins path, tests_path and that expanded
 * name to count the tests present on disk, so those three values must be set first. Tags live in a
 * fixed array of N slots that starts as empty strings and is filled in order by Add_Tag.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Data.Common;

namespace Protest{
    /// <summary>
    /// Links a tree node to a problem and an integer index; the parameterless constructor leaves
    /// node and problem null and index 0.
    /// </summary>
    class class_Problem_Item{
        public TreeNode node;
        public int index;
        public class_Problem problem;
        
        public class_Problem_Item(){
            node = null; problem = null; index = 0;
        }
        public class_Problem_Item(TreeNode node, class_Problem problem, int _index){
            this.node = node; this.problem = problem; index = _index;
        }
    }
    class class_File{
        public string dir, name, extention;
        
        public class_File(string dir, string name, string extention){
            this.dir = dir; this.name = name; this.extention = extention;
        }
    }
    class class_Test_Res{
        public int verdict;
        public double memory , time;
        public string verdict_string;
        public class_Test_Res(){
            // A new result has verdict -1, zero time and memory, and the text "Not_tested", which
            // together mark a test that has not been run.
            memory = 0; time = 0; verdict = -1;
            verdict_string = "Not_tested";
        }
    }
    class class_Problem{
        /// <summary>
        /// N fixes the tag capacity at 100; the tags array, Get_Tag, Add_Tag and Get_N all use it
        /// as their bound.
        /// </summary>
        private const int N = 100;
        private bool correct;
        private string name, caption, path, tests_path, standart_checker_name, standart_checker_extention, checker_name,
        checker_extention, checker_dir, statement, statement_extention, input_file, output_file, input_pattern, output_pattern, difficulty;
        private int tests_count, max_score, time_limit, solved;
        private long memory_limit;
        private bool standart_checker; 
        private string[] tags;

        public class_Problem(string path, string name, string caption, string statement,
                             string statement_extention, string input_file, string output_file,
                             string time_limit, string memory_limit,
                             bool standart_checker, string standart_checker_name, string standart_checker_extention,
                             string checker_name, string checker_extention, string tests_path, string max_score,
                             string input_pattern, string output_pattern, string difficulty){
            this.name = name;
            this.caption = caption;
            this.path = path;

            this.standart_checker = standart_checker;
            this.standart_checker_name = standart_checker_name;
            this.standart_checker_extention = standart_checker_extention;
            this.checker_name = checker_name;
            this.checker_extention = checker_extention;
            // The checker directory starts empty here and is changed only through Set_Checker_Dir;
            // the database constructor leaves it null.
            this.checker_dir = "";
            
            this.statement = statement;
            this.statement_extention = statement_extention;
            this.input_file = input_file;
            this.output_file = output_file;
            this.input_pattern = input_pattern;
            this.output_pattern = output_pattern;
            this.tests_path = tests_path;            this.difficulty = difficulty;
            // The test count stays 0 until Update_Tests_Count or Set_Test_Count sets it.
            this.tests_count = 0;
            // Convert throws FormatException on non-numeric text and returns 0 for a null string,
            // so one bad limit or score makes the whole construction fail.
            this.time_limit = Convert.ToInt32(time_limit);
            this.memory_limit = Convert.ToInt64(memory_limit);
            this.max_score = Convert.ToInt32(max_score);
            this.solved = 0;
            this.correct = false;
            // Every slot starts as "" because Add_Tag treats an empty string as a free slot; the
            // other two constructors set up the same array.
            tags = new string[N];
            for (int i = 0; i < N; i++){
                tags[i] = "";
            }
        }
        /// <summary>
        /// Loads a problem's fields by id from the problems table, then loads its tags through the
        /// tags and topics tables. Tests path and input and output patterns are not read here, so
        /// they must be set before Update_Tests_Count is used.
        /// </summary>
        public class_Problem(class_Database mydb, int id){
            tags = new string[N];
            for (int i = 0; i < N; i++){
                tags[i] = "";
            }
            string query = "SELECT * FROM [problems] WHERE id = " + id.ToString() + ";";
            DataRow[] problems = mydb.drExecute(query);
            try{
                // If the query returns several rows, the last one wins; if it returns none, every
                // string field stays null and every number stays 0.
                foreach (DataRow problem in problems){
                    this.name = problem["name"].ToString().Trim();
                    this.caption = problem["caption"].ToString().Trim();
                    // A value Convert cannot parse throws into the empty catch below. Fields
                    // assigned before it keep their values, and the ones after it stay at their
                    // defaults.
                    this.solved = Convert.ToInt32(problem["solved"].ToString().Trim());
                    this.max_score = Convert.ToInt32(problem["max_score"].ToString().Trim());
                    this.tests_count = Convert.ToInt32(problem["test_count"].ToString().Trim());
                    this.memory_limit = Convert.ToInt64(problem["memory_limit"].ToString().Trim());
                    this.time_limit = Convert.ToInt32(problem["time_limit"].ToString().Trim());
                    this.input_file = problem["input_file"].ToString().Trim();
                    this.output_file = problem["output_file"].ToString().Trim();
                    this.checker_extention = problem["checker_extention"].ToString().Trim();
                    // The checker name, statement name and statement extension are fixed values,
                    // not read from the row.
                    this.checker_name = "checker";
                    this.statement = "statement";
                    this.statement_extention = ".rtf";
                    this.difficulty = problem["difficulty"].ToString().Trim();
                    // The trailing backslash lets Update_Tests_Count append tests_path and a file
                    // name by plain concatenation.
                    this.path = Path.Combine(Application.StartupPath, "ProblemSet", this.name) + '\\';
                }
            }

            catch{
            }
            query = "SELECT [topic_id] FROM [tags] WHERE [problem_id] = " + id.ToString() + ";";
            problems = mydb.drExecute(query);
            // Each tag row gives a topic id whose caption is looked up and added with Add_Tag. Its
            // return value is not checked, so captions beyond the 100th slot are dropped.
            foreach (DataRow problem in problems){
                query = "SELECT [caption] FROM [topics] WHERE id = " + problem["topic_id"].ToString().Trim() + ";";
                DataRow[] topics = mydb.drExecute(query);
                foreach (DataRow topic in topics){
                    string caption = topic["caption"].ToString().Trim();
                    this.Add_Tag(caption);
                }
            }
        }
        public class_Problem(){
            tags = new string[N];
            for (int i = 0; i < N; i++){
                tags[i] = "";
            }
        }

        /// <summary>
        /// Copies the pattern and replaces each "[digits]" with p, left-padded with zeros to that
        /// width. For example, p = 7 with "[3].in" gives "007.in", but p = 1234 with "[3]" gives
        /// "1234", because padding only fills a shortfall. "[]" inserts p unpadded, and an unclosed
        /// "[" reads digits up to the end.
        /// </summary>
        public string Get_Pattern(int p, string pattern){
            string ret = "", p_str = p.ToString();
            for (int i = 0; i < pattern.Length; i++){
                if (pattern[i] == '['){
                    int number = 0;
                    for (i++; i < pattern.Length && pattern[i] != ']'; i++){
                        // Each character is taken as a decimal digit by subtracting '0', so "12"
                        // builds 1 and then 12.
                        number = number * 10 + (pattern[i] - '0');
                    }
                    for (int k = 1; k <= number - p_str.Length; k++)
                        ret += '0';
                    ret += p_str;
                }
                else ret += pattern[i];
            }
            return ret;
        }
        /// <summary>
        /// Uses a fixed naming scheme instead of a pattern. It pads p to three digits and adds ".a"
        /// for output files, so p = 5 gives "005" for input and "005.a" for output; numbers above
        /// 999 are not padded.
        /// </summary>
        public string Get_True_Pattern(int p, bool input){
            string ret = "", p_str = p.ToString();
            for (int i = 1; i <= 3 - p_str.Length; i++)
                ret += '0';
            ret += p_str;
            if (input == false) ret += ".a";
            return ret;
        }
        /// <summary>
        /// Counts tests from 1 upward until the first number missing either its input or its output
        /// file, so a gap stops the count even if later tests exist. Two patterns without brackets
        /// name the same two files for every number, so they give one test.
        /// </summary>
        public void Update_Tests_Count(){
            // Paths are built as path + tests_path + expanded name with no separator added, so
            // path and tests_path must end with one where needed.
            int i = 1;
            for (; File.Exists(this.path + this.tests_path + Get_Pattern(i, this.input_pattern)) &&
                   File.Exists(this.path + this.tests_path + Get_Pattern(i, this.output_pattern)); i++) {
                // break skips the loop's own i++, so this extra increment keeps i - 1 equal to 1
                // for a fixed pair of files.
                if (!this.input_pattern.Contains("[") && !this.output_pattern.Contains("[")) { i++; break; }
            }
            // i is the first number that failed the check, so tests 1 to i - 1 exist; if test 1 is
            // missing, the count is 0.
            this.tests_count = i - 1;
        }

        public string Get_Name(){return this.name;}
        public string Get_Caption(){return this.caption;}
        public string Get_Path(){return this.path;}
        public int Get_Max_Score(){return this.max_score;}
        public string Get_Tests_Path(){return this.tests_path;}
        public int Get_Tests_Count(){return this.tests_count;}
        public int Get_Time_Limit(){return this.time_limit;}
        public long Get_Memory_Limit(){return this.memory_limit;}
        public bool Get_Standart_Checker(){return this.standart_checker;}
        public string Get_Standart_Checker_Name(){return this.standart_checker_name;}
        public string Get_Standart_Checker_Extention(){return this.standart_checker_extention;}
        public string Get_Checker_Name(){return this.checker_name;}
        public string Get_Checker_Extention(){return this.checker_extention;}
        public string Get_Checker_Dir(){return this.checker_dir;}
        public string Get_Statement(){return this.statement;}
        public string Get_Statement_Extention(){return this.statement_extention;}
        public string Get_Input_File(){return this.input_file;}
        public string Get_Output_File(){return this.output_file;}
        public string Get_Input_Pattern(){return this.input_pattern;}
        public string Get_Output_Pattern(){return this.output_pattern;}
        public string Get_Difficulty(){return this.difficulty;}
        public int    Get_N(){return N;}
        /// <summary>
        /// Indexes at or past N return an empty string instead of reading the array.
        /// </summary>
        public string Get_Tag(int index){
            if (index >= N) return "";
            return tags[index];
        }
        /// <summary>
        /// Puts the tag into the first empty slot and returns that index; setting i to N ends the
        /// loop after one placement. When all 100 slots are taken, it returns -1 and stores
        /// nothing.
        /// </summary>
        public int Add_Tag(string tag){
            int flag = -1;
            for (int i = 0; i < N; i++){
                if (tags[i] == ""){
                    tags[i] = tag;
                    flag = i;
                    i = N;
                }
            }
            return flag;
        }
        public bool Get_Correct(){return this.correct;}

        public void Set_Name(string name){this.name = name;}
        public void Set_Caption(string caption){this.caption = caption;}
        public void Set_Path(string path){this.path = path;}
        public void Set_Max_Score(int max_score){this.max_score = max_score;}
        public void Set_Tests_Path(string tests_path){this.tests_path = tests_path;}
        public void Set_Test_Count(int tests_count){this.tests_count = tests_count;}
        public void Set_Time_Limit(int time_limit){this.time_limit = time_limit;}
        public void Set_Memory_Limit(long memory_limit){this.memory_limit = memory_limit;}
        public void Set_Standart_Checker(bool standart_checker){this.standart_checker = standart_checker;}
        public void Set_Standart_Checker_Name(string standart_checker_name){this.standart_checker_name = standart_checker_name;}
        public void Set_Standart_Checker_Extention(string standart_checker_extention){this.standart_checker_extention = standart_checker_extention;}
        public void Set_Checker_Name(string checker_name){this.checker_name = checker_name;}
        public void Set_Checker_Extention(string checker_extention){this.checker_extention = checker_extention;}
        public void Set_Checker_Dir(string checker_dir){this.checker_dir = checker_dir;}
        public void Set_Statement(string statement){this.statement = statement;}
        public void Set_Statement_Extention(string statement_extention){this.statement_extention = statement_extention;}
        public void Set_Input_File(string input_file){this.input_file = input_file;}
        public void Set_Output_File(string output_file){this.output_file = output_file;}
        public void Set_Input_Pattern(string input_pattern){this.input_pattern = input_pattern;}
        public void Set_Output_Pattern(string output_pattern){this.output_pattern = output_pattern;}
        public void Set_Difficulty(string difficulty){this.difficulty = difficulty;}
        /// <summary>
        /// Writes straight into the array; writing "" frees that slot, and Add_Tag fills it again
        /// before any later slot.
        /// </summary>
        public void Set_Tag(int index, string tag){this.tags[index] = tag;}
        public void Set_Correct(bool correct){this.correct = correct;}
    }
    /// <summary>
    /// Records where a solution file is, with the id of the problem it answers.
    /// </summary>
    class class_Solution{
        public int problem_id;
        public string dir, name, extention;
        
        public class_Solution(int problem_id, string dir, string name, string extention){
            this.problem_id = problem_id;
            this.dir = dir; this.name = name; this.extention = extention;
        }
    }
}
