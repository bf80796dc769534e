/*
 * Edits the numbered test files of one problem: each list row i stands for an input file named by
 * i+1 padded to three digits, plus a matching ".a" file holding the correct output, both kept in
 * the problem's tests folder. The constructor finds that folder from the problem's name in the
 * database and lists the existing tests. Switching rows saves the editors back to the previous
 * test's files before loading the new one. Deleting checked rows removes their files and renumbers
 * the rest so the numbers stay contiguous, and closing the form saves the open test and stores the
 * row count as the problem's test count.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;

// ------------------------------------------------------------------------

namespace Protest
{
    public partial class formTestEditor : Form
    {
        // Globals
        
        private class_Database mydb;
        /// <summary>
        /// Folder of the test files, ending in a backslash so a test name can be appended directly.
        /// </summary>
        private string path;
        private int problem_id;
        /// <summary>
        /// List index of the test shown in the two editors, or -1 when none is shown; Save_Test
        /// writes back to this test.
        /// </summary>
        private int last_index;
        private class_Settings settings;

        // ------------------------------------------------------------------------------------------

        public formTestEditor(int problem_id, class_Settings _settings)
        {
            this.InitializeComponent();

            settings = _settings;
            this.problem_id = problem_id;

            this.mydb = new class_Database(Path.Combine(Application.StartupPath, "protest.sqlite"));

            string sql = "SELECT [name] FROM [problems] WHERE [id] = " + problem_id.ToString() + ";";
            DataRow[] dr = mydb.drExecute(sql);
            // Assumes the id exists; an empty result makes dr[0] throw.
            string problem_name = dr[0]["name"].ToString().Trim();

            this.path = Application.StartupPath + "\\ProblemSet\\" + problem_name + "\\tests\\";
            this.last_index = -1;            

            this.Load_List();

            this.settings.Rename(this);
        }

        private string Get_Test_Pattern(int i)
        {
            // Pads with leading zeros to at least three digits: 7 gives "007", 12 gives "012",
            // 1234 stays "1234".
            string result = i.ToString();
            while (result.Length < 3) result = "0" + result;
            return result;
        }

        private void toolAdd_Click(object sender, EventArgs e)
        {
            this.Add_Test();
        }

        private void toolDelete_Click(object sender, EventArgs e)
        {
            int checked_cnt = 0;
            // Adds 1 for each checked row, since Convert.ToInt32(true) is 1.
            for (int i = 0; i < this.listViewTest.Items.Count; ++i) checked_cnt += Convert.ToInt32(this.listViewTest.Items[i].Checked);
            if (checked_cnt == 0) return;

            formMessage fm = new formMessage("YesNo", settings);
            if (fm.ShowDialog("Protest", "Are you sure?") == DialogResult.No) return;

            for (int i = 0; i < this.listViewTest.Items.Count; ++i)
                if (this.listViewTest.Items[i].Checked)
                {
                    this.Delete_Test((int)this.listViewTest.Items[i].Tag);
                    this.listViewTest.Items[i].Remove();
                    // Removing the row shifts the next row into position i, so i is stepped back
                    // to check that row too.
                    --i;
                }

            this.Update_List();
            // The shown test is saved next under its new number; a deleted one is not saved.
            this.last_index = this.listViewTest.SelectedItems.Count > 0 ? this.listViewTest.SelectedItems[0].Index : -1;
        }

        private void Save_Test(int index)
        {
            // The index can lie past the end once rows were deleted, so that case is skipped as
            // well as -1.
            if (index == -1 || index >= this.listViewTest.Items.Count) return;

            this.richInput.SaveFile(
                this.path + this.Get_Test_Pattern(index + 1), 
                RichTextBoxStreamType.PlainText);

            this.richCorrect.SaveFile(
                this.path + this.Get_Test_Pattern(index + 1) + ".a", 
                RichTextBoxStreamType.PlainText);
        }

        private void Update_List()
        {
            for (int i = 0; i < this.listViewTest.Items.Count; ++i)
            {
                // After deletions the remaining tags keep ascending order and each is at least its
                // position, so a file is only moved down to a lower number. Example: tests 1 to 4,
                // test 2 deleted, leaves tags 0, 2, 3, so 003 becomes 002 and 004 becomes 003.
                // Ascending order means a file is never overwritten before it has moved.
                if ((int)this.listViewTest.Items[i].Tag == i) continue;

                int tmp_tag = (int)this.listViewTest.Items[i].Tag;
                this.listViewTest.Items[i].Tag = i;
                this.listViewTest.Items[i].SubItems[1].Text = (i + 1).ToString();

                // File.Move throws when the target exists, so any file left at the target number
                // is removed first.
                if (File.Exists(this.path + this.Get_Test_Pattern(i + 1)))
                    File.Delete(this.path + this.Get_Test_Pattern(i + 1));
                if (File.Exists(this.path + this.Get_Test_Pattern(i + 1) + ".a"))
                    File.Delete(this.path + this.Get_Test_Pattern(i + 1) + ".a");

                File.Move(
                    this.path + this.Get_Test_Pattern(tmp_tag + 1),
                    this.path + this.Get_Test_Pattern(i + 1));
                File.Move(
                    this.path + this.Get_Test_Pattern(tmp_tag + 1) + ".a",
                    this.path + this.Get_Test_Pattern(i + 1) + ".a");
            }
        }

        private void Load_List()
        {
            // Stops at the first number missing either file, so tests after a gap are not listed.
            for (int i = 1; ; ++i)
                if (File.Exists(path + Get_Test_Pattern(i)) && File.Exists(path + Get_Test_Pattern(i) + ".a"))
                    this.Add_Test();
                else 
                    break;
        }

        private void Delete_Test(int index)
        {
            try { 
                if (File.Exists(this.path + this.Get_Test_Pattern(index + 1))) 
                    File.Delete(this.path + Get_Test_Pattern(index + 1)); 
                while(File.Exists(this.path + this.Get_Test_Pattern(index + 1))); 
            }
            catch {}

            try { 
                if (File.Exists(this.path + this.Get_Test_Pattern(index + 1) + ".a")) File.Delete(this.path + Get_Test_Pattern(index + 1) + ".a"); 
                while(File.Exists(this.path + this.Get_Test_Pattern(index + 1) + ".a")); 
            }
            catch {}
        }

        public void AppendToFile(string filePath, string[] content)
        {
            // CreateText creates or truncates the file, so the content replaces what was there; an
            // empty array leaves an empty file.
            System.IO.StreamWriter objwriter = System.IO.File.CreateText(filePath);
            for (int i = 0; i < content.Length; i++) objwriter.WriteLine(content[i]);
            objwriter.Close();
        }

        private void Add_Test()
        {
            int index = this.listViewTest.Items.Count;
            this.listViewTest.Items.Add("");
            // Count already includes the new row, so the shown number is index + 1.
            this.listViewTest.Items[index].SubItems.Add(this.listViewTest.Items.Count.ToString());
            this.listViewTest.Items[index].Tag = index;

            // Existing files are kept, which lets Load_List reuse this method for tests already on
            // disk.
            if (!File.Exists(path + Get_Test_Pattern(index + 1))) AppendToFile(path + Get_Test_Pattern(index + 1), new string[] {});
            if (!File.Exists(path + Get_Test_Pattern(index + 1) + ".a")) AppendToFile(path + Get_Test_Pattern(index + 1) + ".a", new string[] {});
        }

        private void listViewTest_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs before the selection is read so edits to the previous test are kept.
            this.Save_Test(this.last_index);

            if (this.listViewTest.SelectedItems.Count == 0)
            {
                this.last_index = -1;
                return;
            }

            int index = this.listViewTest.SelectedItems[0].Index;
            this.richInput.LoadFile(this.path + Get_Test_Pattern(index + 1), RichTextBoxStreamType.PlainText);
            this.richCorrect.LoadFile(this.path + Get_Test_Pattern(index + 1) + ".a", RichTextBoxStreamType.PlainText);
            this.last_index = index;
        }

        private void formTestEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Save_Test(this.last_index);

            string sql = "UPDATE [problems] SET [test_count] = " + this.listViewTest.Items.Count.ToString() + " WHERE [id] = " + problem_id.ToString() + ";";
            this.mydb.iExecuteNonQuery(sql, 1);
        }

        private void loadFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Text loaded here only reaches a test file at the next save, and is never written
            // when no test is selected.
            if (this.openFileDialog.ShowDialog() == DialogResult.OK && File.Exists(this.openFileDialog.FileName))
                this.richInput.LoadFile(this.openFileDialog.FileName, RichTextBoxStreamType.PlainText);
        }

        private void loadFileToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog.ShowDialog() == DialogResult.OK && File.Exists(this.openFileDialog.FileName))
                this.richCorrect.LoadFile(this.openFileDialog.FileName, RichTextBoxStreamType.PlainText);
        }
    }
}
