/*
 * Holds a queue of problems waiting to be imported into the archive. Each entry pairs a tree node
 * with a problem object and sits at the same position as a row of the problems grid. Add_Item
 * appends an entry and validates it with Check_Problem. Show_Problem fills the shared form
 * controls from the selected entry and recolours them through Check_Problem_Show, while tag boxes
 * in the tags panel edit that entry's tags through their event handlers. Add_Problems_From_List
 * passes a valid entry to Add_Problem, which copies the statement, checker and tests under the
 * program folder's ProblemSet directory, writes the problem, its topics and its tag links to the
 * database, and then unchecks the tree node.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace Protest
{
	class class_Problem_Addition
	{
		/// <summary>
		/// Starts at 0 and is only ever increased, so each new item gets a fresh tag even after
		/// earlier items were deleted.
		/// </summary>
		private int index;//последний индекс в списке задач
		/// <summary>
		/// Position i here matches row i of problemsList; Get_Problem, the tag handlers and the
		/// uniqueness loops in the checks all index this list by grid row.
		/// </summary>
		private List<class_Problem_Item> items;//задачи в списке для добавления
		private TreeView treeView;
		private DataGridView problemsList;
		private class_Database mydb;
		/// <summary>
		/// Set while Show_Problem runs, so a nested call made during that time returns at once
		/// instead of refilling the form a second time.
		/// </summary>
		private bool showing;
		/// <summary>
		/// RED marks a field that fails a check, WHITE a field that passes, and ORANGE a tag box
		/// that holds a tag.
		/// </summary>
		Color RED, WHITE, ORANGE;
		TextBox textBoxName, textBoxCaption, textBoxStatement, textBoxInputFile, textBoxOutputFile, textBoxTimeLimit, textBoxMemoryLimit, textBoxChecker;
		ComboBox comboBoxCheckers;
		CheckBox checkBoxStandart;
		TextBox textBoxMaxScore, textBoxTests, textBoxTestPattern, textBoxAnsPattern, textBoxTestsCount;
		ComboBox comboBoxDifficulty;
		FlowLayoutPanel panelTags;
		class_Settings settings;
		//------------------------------------------------------------------------------------

		private static String Quote(String value)//экранирование кавычек для строк в запросах
		{
			// Doubles each single quote so the value can sit inside a '...' literal of the SQL
			// built in this class; for example, it's becomes it''s. A null value is passed
			// through, and string concatenation then treats it as empty.
			if (value == null)
			{
				return value;
			}
			return value.Replace("'", "''");
		}
		//------------------------------------------------------------------------------------

		public void Add_Problem(class_Problem problem)//добавление задачи в архив
		{
			//standart checker
			if (problem.Get_Standart_Checker())
			{
				// The problem's own checker name and extension are overwritten with the standard
				// ones, so the checker_extention column below matches the file that is copied in
				// as checker.
				problem.Set_Checker_Name(problem.Get_Standart_Checker_Name());
				problem.Set_Checker_Extention(problem.Get_Standart_Checker_Extention());
			}

			//Загрузка в БД
			String Query;
			// The query is built now but is run only after the files are copied. The new row
			// starts with solved set to 0.
			Query = "INSERT INTO [problems] ([name], [caption], [solved], [max_score], [test_count], [memory_limit], [time_limit], [input_file], [output_file], [checker_extention], [difficulty]) VALUES ";
			Query = Query + "('" + Quote(problem.Get_Name()) + "', '" + Quote(problem.Get_Caption()) + "', 0, " + problem.Get_Max_Score() + ", " + problem.Get_Tests_Count() + ", " + problem.Get_Memory_Limit() + ", ";
			// The difficulty held by the problem is the text Show_Problem matched against
			// translated combo items, so it goes through translateStringBack before it is stored.
			Query = Query + problem.Get_Time_Limit() + ", '" + Quote(problem.Get_Input_File()) + "', '" + Quote(problem.Get_Output_File()) + "', '" + Quote(problem.Get_Checker_Extention()) + "', '" + Quote(settings.translateStringBack(problem.Get_Difficulty())) + "');";

			//загрузка на диск
			String _PATH = Application.StartupPath + "\\ProblemSet\\" + problem.Get_Name();
			// CreateDirectory also creates a missing ProblemSet folder and does nothing if the
			// folder already exists. Bad_Folder in the checks keeps the name from adding path
			// separators, so the folder stays directly under ProblemSet.
			Directory.CreateDirectory(_PATH);
			Directory.CreateDirectory(_PATH + "\\tests");
			try
			{
				// The statement is stored as "statement" plus its original extension, overwriting
				// any earlier copy. If the copy fails, the error is swallowed and the import goes
				// on.
				File.Copy(problem.Get_Path() + problem.Get_Statement() + problem.Get_Statement_Extention(), _PATH + "\\statement" + problem.Get_Statement_Extention(), true);
			}
			catch
			{

			}

			try
			{
				// The checker is stored as "checker" plus its extension. It is taken from the
				// standart_checkers folder or from the problem's own folder, depending on the
				// flag.
				if (problem.Get_Standart_Checker())
				{
					File.Copy(Application.StartupPath + "\\standart_checkers\\" + problem.Get_Standart_Checker_Name() + problem.Get_Standart_Checker_Extention(), _PATH + "\\checker" + problem.Get_Standart_Checker_Extention(), true);
				}
				else
				{
					File.Copy(problem.Get_Path() + problem.Get_Checker_Name() + problem.Get_Checker_Extention(), _PATH + "\\checker" + problem.Get_Checker_Extention(), true);
				}
			}
			catch
			{

			}

			// One failed copy stops the loop, so the tests after it are not copied; copied counts
			// the tests that are on disk, and test_count is set to it below.
			int copied = 0;
			try
			{
				for (int i = 1; i <= problem.Get_Tests_Count(); i++)
				{
					// The source name of test i comes from the problem's input or output pattern
					// under its tests path. The target name comes from Get_True_Pattern, with true
					// for the input file and false for the answer.
					File.Copy(problem.Get_Path() + problem.Get_Tests_Path() + problem.Get_Pattern(i, problem.Get_Input_Pattern()), _PATH + "\\tests\\" + problem.Get_True_Pattern(i, true), true);
					File.Copy(problem.Get_Path() + problem.Get_Tests_Path() + problem.Get_Pattern(i, problem.Get_Output_Pattern()), _PATH + "\\tests\\" + problem.Get_True_Pattern(i, false), true);
					// copied is set only after both files of test i are in place. For example, if
					// the answer copy of test 3 fails, copied stays at 2.
					copied = i;
				}
			}
			catch
			{

			}


			// The problem row is inserted only after all copying is done, so the database entry
			// appears even if some copies failed.
			mydb.iExecuteNonQuery(Query, 1);

			//получение id задачи
			Query = "SELECT [id] FROM [problems] WHERE [name]='" + Quote(problem.Get_Name()) + "';";
			DataRow[] Rows;
			int id = 0;
			Rows = mydb.drExecute(Query);
			try
			{
				foreach (DataRow Row in Rows)
				{
					id = Convert.ToInt32(Row["id"].ToString().Trim());
				}
			}
			catch
			{

			}
			// The row counts only the tests that were copied.
			if (copied < problem.Get_Tests_Count())
			{
				// The values go in as ? parameters after the second argument. For example, with 10
				// tests planned and a failure during test 4, test_count becomes 3.
				mydb.iExecuteNonQuery("UPDATE [problems] SET [test_count] = ? WHERE [id] = ?;", 1, copied, id);
			}

			//загрузка тегов(если нестандартная, то проверка на дублирование)
			for (int i = 0; i < problem.Get_N(); i++)
			{
				// Empty strings are tag slots cleared by the tag handlers. They are kept in place
				// so slot indexes stay stable, and they are skipped here.
				String Tag = problem.Get_Tag(i);
				if (Tag == "")
				{
					continue;
				}


				int cnt = 0;
				Query = "SELECT [id] FROM [topics] WHERE [caption]='" + Quote(Tag) + "';";
				Rows = mydb.drExecute(Query);
				try
				{
					foreach (DataRow Row in Rows)
					{
						cnt++;
					}
				}
				catch
				{

				}
				// A topic row is added only when no row with this caption exists yet, so a tag
				// that is already known reuses its topic.
				if (cnt == 0)
				{
					Query = "INSERT INTO [topics] ([caption]) VALUES ('" + Quote(Tag) + "');";
					mydb.iExecuteNonQuery(Query, 1);
				}
			}
			// The second pass runs after every topic exists, so each lookup below can find the id
			// of the topic it links to.
			for (int i = 0; i < problem.Get_N(); i++)
			{
				String Tag = problem.Get_Tag(i);
				if (Tag == "")
				{
					continue;
				}

				int tag_id = 0;
				Query = "SELECT [id] FROM [topics] WHERE [caption]='" + Quote(Tag) + "';";
				Rows = mydb.drExecute(Query);
				try
				{
					foreach (DataRow Row in Rows)
					{
						tag_id = Convert.ToInt32(Row["id"].ToString().Trim());
					}
				}
				catch
				{

				}
				// If the topic lookup found nothing, tag_id stays 0 and the link is written with
				// 0.
				Query = "INSERT INTO [tags] ([problem_id], [topic_id]) VALUES (" + id + ", " + tag_id + ");";
				mydb.iExecuteNonQuery(Query, 1);
			}
		}
		//------------------------------------------------------------------------------------

		public void Add_Problems_From_List(int index)//добавление из списка в архив
		{
			// -1 means no row is selected, so there is nothing to add.
			if (index == -1)
			{
				return;
			}

			// Entries that failed their last check are skipped without any message.
			if (items[index].problem.Get_Correct())
			{
				Add_Problem(items[index].problem);

				//удаление из списка
				items[index].node.Checked = false;
				// The entry itself stays in items here; only its tree node is unchecked.
				treeView.Refresh();
			}
		}
		//------------------------------------------------------------------------------------

		public class_Problem_Addition(class_Database mydb,
			TreeView treeView,
			DataGridView problemsList,
			TextBox textBoxName,
			TextBox textBoxCaption,
			TextBox textBoxStatement,
			TextBox textBoxInputFile,
			TextBox textBoxOutputFile,
			TextBox textBoxTimeLimit,
			TextBox textBoxMemoryLimit,
			TextBox textBoxChecker,
			ComboBox comboBoxCheckers,
			CheckBox checkBoxStandart,
			TextBox textBoxMaxScore,
			TextBox textBoxTests,
			TextBox textBoxTestPattern,
			TextBox textBoxAnsPattern,
			TextBox textBoxTestsCount,
			ComboBox comboBoxDifficulty,
			FlowLayoutPanel panelTags,
			class_Settings _settings)//конструктор
		{
			// The constructor only stores references. Every later method writes to these same form
			// controls, so one instance serves one form.
			this.mydb = mydb;
			settings = _settings;

			showing = false;
			RED = Color.FromArgb(0xFF, 0x64, 0x64);
			WHITE = Color.FromArgb(0xFF, 0xFF, 0xFF);
			ORANGE = Color.FromArgb(0xFF, 0x80, 0x00);

			this.treeView = treeView;
			this.problemsList = problemsList;

			this.textBoxName = textBoxName;
			this.textBoxCaption = textBoxCaption;
			this.textBoxStatement = textBoxStatement;
			this.textBoxInputFile = textBoxInputFile;
			this.textBoxOutputFile = textBoxOutputFile;
			this.textBoxTimeLimit = textBoxTimeLimit;
			this.textBoxMemoryLimit = textBoxMemoryLimit;
			this.textBoxChecker = textBoxChecker;
			this.comboBoxCheckers = comboBoxCheckers;
			this.checkBoxStandart = checkBoxStandart;
			this.textBoxMaxScore = textBoxMaxScore;
			this.textBoxTests = textBoxTests;
			this.textBoxTestPattern = textBoxTestPattern;
			this.textBoxAnsPattern = textBoxAnsPattern;
			this.textBoxTestsCount = textBoxTestsCount;
			this.comboBoxDifficulty = comboBoxDifficulty;
			this.panelTags = panelTags;

			// The list starts empty, and index stays 0 until the first Add_Item call.
			items = new List<class_Problem_Item>();
		}
		//------------------------------------------------------------------------------------

		public void Check_Standart_Parameters(
			TextBox textBoxInputFile, 
			TextBox textBoxOutputFile, 
			TextBox textBoxTimeLimit, 
			TextBox textBoxMemoryLimit, 
			TextBox textBoxTestPattern,
			TextBox textBoxAnsPattern,
			TextBox textBoxMaxScore,
			bool standart_checker,
			ComboBox comboBoxCheckers)//выдает ошибки в форме редактирования для определенных полей
		{
			// This only colours fields and returns nothing. Input and output file names must be
			// non-empty, and the limits and max score must be positive numbers.
			if (textBoxInputFile.Text.Length == 0)
			{
				textBoxInputFile.BackColor = RED;
			}
			else
			{
				textBoxInputFile.BackColor = WHITE;
			}

			if (textBoxOutputFile.Text.Length == 0)
			{
				textBoxOutputFile.BackColor = RED;
			}
			else
			{
				textBoxOutputFile.BackColor = WHITE;
			}

			Color color = WHITE;
			try
			{
				// Empty or non-numeric text, or a value too large for Int32, throws and is caught
				// below, so it also shows red.
				if (Convert.ToInt32(textBoxTimeLimit.Text) <= 0)
				{
					color = RED;
				}
			}
			catch
			{
				color = RED;
			}

			textBoxTimeLimit.BackColor = color;

			color = WHITE;
			try
			{
				// Memory is parsed as Int64, so it accepts values above the Int32 range that the
				// time limit would reject.
				if (Convert.ToInt64(textBoxMemoryLimit.Text) <= 0)
				{
					color = RED;
				}
			}
			catch
			{
				color = RED;
			}

			textBoxMemoryLimit.BackColor = color;

			// The checker combo is marked red only when a standard checker is in use and nothing
			// is selected in it; otherwise it is reset to white.
			if (standart_checker)
			{
				if (comboBoxCheckers.SelectedIndex == -1)
				{
					comboBoxCheckers.BackColor = RED;
				}
				else
				{
					comboBoxCheckers.BackColor = WHITE;
				}
			}
			else
			{
				comboBoxCheckers.BackColor = WHITE;
			}

			if (!check_pattern(textBoxTestPattern.Text))
			{
				textBoxTestPattern.BackColor = RED;
			}
			else
			{
				textBoxTestPattern.BackColor = WHITE;
			}

			if (!check_pattern(textBoxAnsPattern.Text))
			{
				textBoxAnsPattern.BackColor = RED;
			}
			else
			{
				textBoxAnsPattern.BackColor = WHITE;
			}

			color = WHITE;
			try
			{
				if (Convert.ToInt32(textBoxMaxScore.Text) <= 0)
				{
					color = RED;
				}
			}
			catch
			{
				color = RED;
			}

			textBoxMaxScore.BackColor = color;
		}
		//------------------------------------------------------------------------------------

		public Boolean Add_Item(TreeNode node, class_Problem problem, ref Int32 tag)//добавление задачи в список
		{
			// Pre-increment makes the first tag 1. The tag goes back through ref so the caller can
			// keep it on the node, and Delete_Item later matches node.Tag against items[i].index.
			tag = index = index + 1;
			class_Problem_Item current_item = new class_Problem_Item(node, problem, tag);

			items.Add(current_item);

			DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
			DataGridViewRow row = new DataGridViewRow();
			cell.Value = node.Text;
			row.Cells.Add(cell);
			// The row is appended at the end, the same position the item took in items, which
			// keeps the two lists in step.
			problemsList.Rows.Add(row);

			// RowCount - 1 is the index of the row just added, which equals the new item's
			// position in items.
			problem.Set_Correct(Check_Problem(problemsList.RowCount - 1));

			// This always returns true.
			return true;
		}
		//------------------------------------------------------------------------------------

		public void Delete_Item(TreeNode node)//удаление элемента из списка
		{
			for (int i = 0; i < items.Count; i++)
			{
				// Removing at i from both lists keeps items and grid rows matched by position. The
				// grid row goes first: removing it raises SelectionChanged, whose handler reads
				// items by row index. The loop goes on after a removal, so the element that moves
				// into slot i is skipped.
				if (Convert.ToInt32(node.Tag) == items[i].index)
				{
					problemsList.Rows.RemoveAt(i);
					items.RemoveAt(i);
				}
			}
		}
		//------------------------------------------------------------------------------------

		public void Delete_Item_From_List_Box(int index)
		{
			// This only unchecks the node and leaves items and the grid untouched.
			items[index].node.Checked = false;
		}
		//------------------------------------------------------------------------------------

		public TextBox Get_New_Tag(String text, int index)
		{
			// An index of -1 marks the "Add" placeholder box. Any other index is the slot of the
			// tag inside the selected problem, and it is stored in Tag.
			TextBox result = new TextBox();
			result.BorderStyle = BorderStyle.FixedSingle;
			result.Font = new Font("Microsoft Sans Serif", 9.25f);
			result.TextAlign = HorizontalAlignment.Center;
			// Tag text is limited to 10 characters.
			result.MaxLength = 10;
			result.MinimumSize = new Size(30, 18);
			result.Tag = index;

			if (index != -1)
			{
				// Real tags are orange, while the placeholder keeps the default colour.
				result.BackColor = ORANGE;
			}

			// Text is set before the handlers are attached, so filling the box here does not run
			// TagTextChanged and turn the placeholder into a tag.
			result.Text = text;
			result.TextChanged += new EventHandler(TagTextChanged);
			result.DoubleClick += new EventHandler(TagDoubleClick);
			result.Leave += new EventHandler(Tag_Leave);

			// The width fits the text plus 2 pixels and is never less than 30; the same sizing
			// runs again in TagTextChanged.
			Size sz = TextRenderer.MeasureText(result.Text, result.Font);
			result.Width = Math.Max(30, sz.Width + 2);

			return result;
		}
		//------------------------------------------------------------------------------------

		public void Tag_Leave(object sender, EventArgs e)
		{
			// Every box in the panel is compared, including the placeholder, and the loop stops at
			// the first other box with equal text.
			bool unique = true;

			for (int i = 0; i < panelTags.Controls.Count && unique == true; i++)
			{
				if (panelTags.Controls[i] != (sender as TextBox) && panelTags.Controls[i].Text == (sender as TextBox).Text)
				{
					unique = false;
				}
			}

			// An empty or duplicate tag has its slot cleared to "" rather than removed, so the
			// slot indexes held by the other boxes stay valid. This assumes a grid row is
			// selected.
			if ((sender as TextBox).Text == "" || !unique)
			{
				Get_Problem(problemsList.SelectedRows[0].Index).Set_Tag((Int32)(sender as TextBox).Tag, "");
				panelTags.Controls.Remove(sender as TextBox);
			}
		}
		//------------------------------------------------------------------------------------

		public void TagDoubleClick(object sender, EventArgs e)
		{
			// Double-clicking deletes a real tag the same way, by clearing its slot. The
			// placeholder, with Tag -1, ignores double-clicks.
			if ((Int32)(sender as TextBox).Tag != -1)
			{
				Get_Problem(problemsList.SelectedRows[0].Index).Set_Tag((Int32)(sender as TextBox).Tag, "");
				panelTags.Controls.Remove(sender as TextBox);
			}
		}
		//------------------------------------------------------------------------------------

		public void TagTextChanged(object sender, EventArgs e)
		{
			// The first edit of the placeholder turns it into a real tag. Add_Tag returns the new
			// slot index, which replaces -1 in Tag, and a fresh placeholder is appended after it.
			if ((Int32)(sender as TextBox).Tag == -1)
			{
				(sender as TextBox).Tag = Get_Problem(problemsList.SelectedRows[0].Index).Add_Tag((sender as TextBox).Text);
				panelTags.Controls.Add(Get_New_Tag(settings.translateString("Add"), -1));
			}
			else
			{
				// Later edits overwrite the tag's slot in place, so the problem's tag text follows
				// every keystroke.
				Get_Problem(problemsList.SelectedRows[0].Index).Set_Tag((Int32)(sender as TextBox).Tag, (sender as TextBox).Text);
			}

			// A box emptied by editing turns white like the placeholder; Tag_Leave removes it when
			// focus moves away.
			if ((sender as TextBox).Text == "")
			{
				(sender as TextBox).BackColor = Color.White;
			}
			else
			{
				(sender as TextBox).BackColor = ORANGE;
			}
			Size sz = TextRenderer.MeasureText((sender as TextBox).Text, (sender as TextBox).Font);
			(sender as TextBox).Width = Math.Max(30, sz.Width + 2);
		}
		//------------------------------------------------------------------------------------

		public bool check_pattern(String pattern)
		{
			// A pattern is accepted when each '[' is closed by ']' with one or more digits between
			// them and no ']' appears outside a pair. For example, "[00].in" passes, while
			// "[].in", "[a]", "x]", "[[0]" and "[12" fail. The empty string passes.
			bool res = true;
			bool empty = false;

			for (int i = 0; i < pattern.Length && res != false; i++)
			{
				// When ']' is the first character, empty is false, so the && stops before
				// pattern[i - 1] could read index -1.
				if (pattern[i] == ']')
				{
					// Reaching ']' while "empty" is false means no '[' was opened, and reaching it
					// right after '[' means the pair holds no digit, so the pattern fails here.
					res &= empty && pattern[i - 1] != '[';
					empty = false;
				}
				else
				{
					// Inside a pair only digits are allowed, and the loop ends at the first
					// character that is not a digit.
					if (empty == true)
					{
						res = pattern[i] >= '0' && pattern[i] <= '9';
					}
					else
					{
						// Outside a pair, only '[' starts one; every other character is accepted
						// as it is.
						empty = pattern[i] == '[';
					}
				}
			}

			// A pair still open at the end of the text fails the pattern.
			res &= !empty;

			return res;
		}
		//------------------------------------------------------------------------------------

		public class_Problem Get_Problem(int list_index)//получить задачу по индексу
		{
			// list_index is a grid row position. An index outside items throws rather than
			// returning null.
			return items[list_index].problem;
		}
		//------------------------------------------------------------------------------------

		public void Set_Enable_For_Problem_Parameters(bool enabled, bool clear)//включает или выключает все данные параметры в форме о задачи
		{
			// Clearing empties every field, resets every colour to white and drops all tag boxes,
			// including the placeholder.
			if (clear)
			{
				textBoxName.Text = "";
				textBoxCaption.Text = "";
				textBoxStatement.Text = "";
				textBoxInputFile.Text = "";
				textBoxOutputFile.Text = "";
				textBoxTimeLimit.Text = "";
				textBoxMemoryLimit.Text = "";
				textBoxChecker.Text = "";
				comboBoxCheckers.SelectedIndex = -1;
				checkBoxStandart.Checked = false;
				textBoxMaxScore.Text = "";
				textBoxTests.Text = "";
				textBoxTestPattern.Text = "";
				textBoxAnsPattern.Text = "";
				textBoxTestsCount.Text = "";
				comboBoxCheckers.SelectedIndex = -1;
				comboBoxCheckers.Items.Clear();
				textBoxName.BackColor = WHITE;
				textBoxCaption.BackColor = WHITE;
				textBoxStatement.BackColor = WHITE;
				textBoxInputFile.BackColor = WHITE;
				textBoxOutputFile.BackColor = WHITE;
				textBoxTimeLimit.BackColor = WHITE;
				textBoxMemoryLimit.BackColor = WHITE;
				textBoxChecker.BackColor = WHITE;
				comboBoxCheckers.BackColor = WHITE;
				textBoxMaxScore.BackColor = WHITE;
				textBoxTests.BackColor = WHITE;
				textBoxTestPattern.BackColor = WHITE;
				textBoxAnsPattern.BackColor = WHITE;
				textBoxTestsCount.BackColor = WHITE;
				panelTags.Controls.Clear();
			}

			textBoxName.Enabled = enabled;
			textBoxCaption.Enabled = enabled;
			textBoxStatement.Enabled = enabled;
			textBoxInputFile.Enabled = enabled;
			textBoxOutputFile.Enabled = enabled;
			textBoxTimeLimit.Enabled = enabled;
			textBoxMemoryLimit.Enabled = enabled;
			panelTags.Enabled = enabled;

			if (!enabled)
			{
				textBoxChecker.Enabled = enabled;
			}
			else
			{
				// When the form is enabled, the checker text box and the checker combo are never
				// both active: checkBoxStandart chooses which one is.
				textBoxChecker.Enabled = !checkBoxStandart.Checked;
			}
			if (!enabled)
			{
				comboBoxCheckers.Enabled = enabled;
			}
			else
			{
				comboBoxCheckers.Enabled = checkBoxStandart.Checked;
			}
			checkBoxStandart.Enabled = enabled;
			textBoxMaxScore.Enabled = enabled;
			textBoxTests.Enabled = enabled;
			textBoxTestPattern.Enabled = enabled;
			textBoxAnsPattern.Enabled = enabled;
			textBoxTestsCount.Enabled = enabled;
			comboBoxDifficulty.Enabled = enabled;
		}
		//------------------------------------------------------------------------------------

		public void Update_Standart_Checkers(object sender)
		{
			(sender as ComboBox).Items.Clear();
			// Every file in the standart_checkers folder is listed by its full name with
			// extension. Show_Problem matches these names against name plus extension. GetFiles
			// throws if the folder is missing.
			DirectoryInfo myDir = new DirectoryInfo(Application.StartupPath + "\\standart_checkers\\");
			FileInfo[] files = myDir.GetFiles();

			foreach (var file in files)
			{
				(sender as ComboBox).Items.Add(file.Name);
			}
		}
		//------------------------------------------------------------------------------------

		public void Update_Standart_Difficulty(object sender)
		{
			(sender as ComboBox).Items.Clear();
			(sender as ComboBox).Items.Add("");
			(sender as ComboBox).Items.Add(settings.translateString("Easy"));
			(sender as ComboBox).Items.Add(settings.translateString("Medium"));
			(sender as ComboBox).Items.Add(settings.translateString("Hard"));
		}
		//------------------------------------------------------------------------------------

		public void Show_Problem(Int32 list_index, Boolean refresh)//показывает подробности о задаче
		{
			// Writing to the text boxes below can raise their change events, so any nested call
			// made during that time is dropped here.
			if (showing)
			{
				return;
			}

			showing = true;

			class_Problem x = Get_Problem(list_index);
			Int32 index;

			// When refresh is false, the fields are left as they are, and only the check and the
			// tests count below run again.
			if (refresh)
			{
				textBoxName.Text = x.Get_Name();
				textBoxCaption.Text = x.Get_Caption();
				textBoxStatement.Text = x.Get_Statement() + x.Get_Statement_Extention();
				textBoxInputFile.Text = x.Get_Input_File();
				textBoxOutputFile.Text = x.Get_Output_File();
				textBoxTimeLimit.Text = x.Get_Time_Limit().ToString();
				textBoxMemoryLimit.Text = x.Get_Memory_Limit().ToString();
				textBoxChecker.Text = x.Get_Checker_Name() + x.Get_Checker_Extention();
				Update_Standart_Checkers(comboBoxCheckers);
				Update_Standart_Difficulty(comboBoxDifficulty);

				// The checker combo selects the entry equal to the problem's standard checker name
				// plus extension. If none matches, it falls back to the first file, or to -1 when
				// the folder is empty.
				index = -1;
				for (int i = 0; i < comboBoxCheckers.Items.Count && index == -1; i++)
				{
					if (comboBoxCheckers.Items[i].ToString() == x.Get_Standart_Checker_Name() + x.Get_Standart_Checker_Extention())
					{
						index = i;
					}
				}
				if (index == -1 && comboBoxCheckers.Items.Count > 0)
				{
					index = 0;
				}
				comboBoxCheckers.SelectedIndex = index;

				// The difficulty combo is matched the same way, and its first item, the blank
				// entry added by Update_Standart_Difficulty, is the fallback.
				index = -1;
				for (int i = 0; i < comboBoxDifficulty.Items.Count && index == -1; i++)
				{
					if (comboBoxDifficulty.Items[i].ToString() == x.Get_Difficulty())
					{
						index = i;
					}
				}
				if (index == -1 && comboBoxDifficulty.Items.Count > 0)
				{
					index = 0;
				}
				comboBoxDifficulty.SelectedIndex = index;

				checkBoxStandart.Checked = x.Get_Standart_Checker();
				textBoxMaxScore.Text = x.Get_Max_Score().ToString();
				textBoxTests.Text = x.Get_Tests_Path();
				textBoxTestPattern.Text = x.Get_Input_Pattern();
				textBoxAnsPattern.Text = x.Get_Output_Pattern();

				// The old tags are disposed with their fonts, since Clear only removes them.
				for (int i = panelTags.Controls.Count - 1; i >= 0; i--)
				{
					Control tag = panelTags.Controls[i];
					tag.Dispose();
					tag.Font.Dispose();
				}
				panelTags.Controls.Clear();//панель очищается
				// Only non-empty slots get a box, and each box carries its slot index i, so the
				// gaps left by deleted tags keep the other indexes correct.
				for (int i = 0; i < x.Get_N(); i++)
				{
					if (x.Get_Tag(i) != "")
					{
						panelTags.Controls.Add(Get_New_Tag(x.Get_Tag(i), i));
					}
				}
				// The placeholder is always added last, after the real tags.
				panelTags.Controls.Add(Get_New_Tag(settings.translateString("Add"), -1));
			}


			// The check runs after the fields are filled, because Check_Problem_Show reads the
			// file names, limits and max score from the text boxes.
			bool correct = Check_Problem_Show(list_index);
			x.Set_Correct(correct);

			// The count is shown after the check, since the check either recounts the tests or
			// resets the count to 0.
			textBoxTestsCount.Text = x.Get_Tests_Count().ToString();


			showing = false;
		}
		//------------------------------------------------------------------------------------

		public int Get_Topic_Id(string topic)
		{
			// The first matching row is used. If no topic has this caption, Rows[0] throws.
			string Query = "SELECT [id] FROM [topics] WHERE [caption] = '" + Quote(topic.ToString()) + "';";
			DataRow[] Rows = mydb.drExecute(Query);
			return Convert.ToInt32(Rows[0]["id"].ToString().Trim());
		}
		//------------------------------------------------------------------------------------

		public bool Check_Problem_Show(int list_index)
		{
			// This runs the same checks as Check_Problem but keeps one flag per field to colour
			// it. Input and output names, limits and max score are read from the text boxes, not
			// from the problem.
			class_Problem x = Get_Problem(list_index);
			bool name = x.Get_Name() != "";
			if (Bad_Folder(x.Get_Name()))
			{
				name = false;
			}
			// The name must differ from the name of every other queued problem; the loop stops at
			// the first clash.
			for (int i = 0; i < problemsList.Rows.Count && name != false; i++)
			{
				if (i != list_index && x.Get_Name() == Get_Problem(i).Get_Name())
				{
					name = false;
				}
			}
			//проверка существует ли задача в бд
			String Query;
			Query = "SELECT [name] FROM [problems] WHERE [name]='" + Quote(x.Get_Name()) + "';";
			DataRow[] Rows;
			int p = 0;
			// Any archived problem with the same name also rejects this one, because Add_Problem
			// would reuse its folder.
			Rows = mydb.drExecute(Query);
			try
			{
				foreach (DataRow Row in Rows)
				{
					p++;
				}
			}
			catch
			{

			}
			name &= p == 0;

			bool Caption = x.Get_Caption() != "";
			for (int i = 0; i < problemsList.Rows.Count && Caption != false; i++)
			{
				if (i != list_index && x.Get_Caption() == Get_Problem(i).Get_Caption())
				{
					Caption = false;
				}
			}
			//проверка существует ли задача в бд
			Query = "SELECT [caption] FROM [problems] WHERE [caption]='" + Quote(x.Get_Caption()) + "';";
			Rows = mydb.drExecute(Query);
			p = 0;
			try
			{
				foreach (DataRow Row in Rows)
				{
					p++;
				}
			}
			catch
			{

			}
			Caption &= p == 0;

			// The statement file must exist at the problem's path plus its name and extension.
			bool statement = File.Exists(x.Get_Path() + x.Get_Statement() + x.Get_Statement_Extention());

			bool input_file = true;
			if (textBoxInputFile.Text.Length == 0)
			{
				input_file = false;
			}

			bool output_file = true;
			if (textBoxOutputFile.Text.Length == 0)
			{
				output_file = false;
			}


			bool time_limit = true;
			try
			{
				// Convert throws on empty or non-numeric text; the catch turns that into false.
				time_limit = Convert.ToInt32(textBoxTimeLimit.Text) > 0;
			}
			catch
			{
				time_limit = false;
			}

			bool memory_limit = true;
			try
			{
				memory_limit = Convert.ToInt64(textBoxMemoryLimit.Text) > 0;
			}
			catch
			{
				memory_limit = false;
			}


			bool max_score = true;
			try
			{
				max_score = Convert.ToInt32(textBoxMaxScore.Text) > 0;
			}
			catch
			{
				max_score = false;
			}


			bool checker = true;
			// The checker file is looked up where Add_Problem will copy it from: the problem's
			// folder for a custom checker, or standart_checkers otherwise.
			if (!x.Get_Standart_Checker())
			{
				checker &= File.Exists(x.Get_Path() + x.Get_Checker_Name() + x.Get_Checker_Extention());
			}
			else
			{
				checker &= File.Exists(Application.StartupPath + "\\standart_checkers\\" + x.Get_Standart_Checker_Name() + x.Get_Standart_Checker_Extention());
			}

			bool tests = Directory.Exists(x.Get_Path() + x.Get_Tests_Path());
			bool input_pattern = check_pattern(x.Get_Input_Pattern());
			bool output_pattern = check_pattern(x.Get_Output_Pattern());
			bool tests_count = true;
			// Tests are recounted only when the input pattern is valid; otherwise the count is
			// forced to 0 so no stale number is shown.
			if (input_pattern)
			{
				x.Update_Tests_Count();
				tests_count = x.Get_Tests_Count() != 0;
			}
			else
			{
				tests_count = false;
				x.Set_Test_Count(0);
			}

			if (!name)
			{
				textBoxName.BackColor = RED;
			}
			else
			{
				textBoxName.BackColor = WHITE;
			}
			if (!Caption)
			{
				textBoxCaption.BackColor = RED;
			}
			else
			{
				textBoxCaption.BackColor = WHITE;
			}
			if (!statement)
			{
				textBoxStatement.BackColor = RED;
			}
			else
			{
				textBoxStatement.BackColor = WHITE;
			}
			if (!input_file)
			{
				textBoxInputFile.BackColor = RED;
			}
			else
			{
				textBoxInputFile.BackColor = WHITE;
			}
			if (!output_file)
			{
				textBoxOutputFile.BackColor = RED;
			}
			else
			{
				textBoxOutputFile.BackColor = WHITE;
			}
			if (!time_limit)
			{
				textBoxTimeLimit.BackColor = RED;
			}
			else
			{
				textBoxTimeLimit.BackColor = WHITE;
			}
			if (!memory_limit)
			{
				textBoxMemoryLimit.BackColor = RED;
			}
			else
			{
				textBoxMemoryLimit.BackColor = WHITE;
			}
			// The red mark goes to whichever checker control is in use, and the other control is
			// reset to white.
			if (!checker)
			{
				if (x.Get_Standart_Checker())
				{
					comboBoxCheckers.BackColor = RED;
					textBoxChecker.BackColor = WHITE;
				}
				else
				{
					comboBoxCheckers.BackColor = WHITE;
					textBoxChecker.BackColor = RED;
				}
			}
			else
			{
				comboBoxCheckers.BackColor = WHITE;
				textBoxChecker.BackColor = WHITE;
			}
			if (!max_score)
			{
				textBoxMaxScore.BackColor = RED;
			}
			else
			{
				textBoxMaxScore.BackColor = WHITE;
			}
			if (!tests)
			{
				textBoxTests.BackColor = RED;
			}
			else
			{
				textBoxTests.BackColor = WHITE;
			}
			if (!input_pattern)
			{
				textBoxTestPattern.BackColor = RED;
			}
			else
			{
				textBoxTestPattern.BackColor = WHITE;
			}
			if (!output_pattern)
			{
				textBoxAnsPattern.BackColor = RED;
			}
			else
			{
				textBoxAnsPattern.BackColor = WHITE;
			}
			if (!tests_count)
			{
				textBoxTestsCount.BackColor = RED;
			}
			else
			{
				textBoxTestsCount.BackColor = WHITE;
			}


			// The method returns time_limit only when name, caption, statement, checker, tests
			// folder, both patterns, tests count, both file names and memory limit all passed.
			if (name == true)
			{
				if (Caption == true)
				{
					if (statement == true)
					{
						if (checker == true)
						{
							if (tests == true)
							{
								if (input_pattern == true)
								{
									if (output_pattern == true)
									{
										if (tests_count == true)
										{
											if (input_file == true)
											{
												if (output_file == true)
												{
													if (memory_limit == true)
													{
														return time_limit;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return false;
		}
		//------------------------------------------------------------------------------------

		public bool Check_Problem(int list_index)//проверяет корректность данных о задаче
		{
			// This uses one flag with no colouring, and the limits and max score are read from the
			// problem object; Add_Item uses it to set the problem's correct mark.
			bool correct = true;

			class_Problem x = Get_Problem(list_index);
			correct &= x.Get_Name() != "";
			if (Bad_Folder(x.Get_Name()))
			{
				correct = false;
			}
			// The loop stops as soon as correct is false, so a name that is already bad is not
			// compared further.
			for (int i = 0; i < problemsList.Rows.Count && correct != false; i++)
			{
				if (i != list_index && x.Get_Name() == Get_Problem(i).Get_Name())
				{
					correct = false;
				}
			}
			//проверка существует ли задача в бд
			String Query;
			Query = "SELECT [name] FROM [problems] WHERE [name]='" + Quote(x.Get_Name()) + "';";
			DataRow[] Rows;
			int p = 0;
			Rows = mydb.drExecute(Query);
			try
			{
				foreach (DataRow Row in Rows)
				{
					p++;
				}
			}
			catch
			{

			}
			// Any archived problem with the same name makes the entry incorrect.
			correct &= p <= 0;

			correct &= x.Get_Caption() != "";
			for (int i = 0; i < problemsList.Rows.Count && correct != false; i++)
			{
				if (i != list_index && x.Get_Caption() == Get_Problem(i).Get_Caption())
				{
					correct = false;
				}
			}
			//проверка существует ли задача в бд
			Query = "SELECT [caption] FROM [problems] WHERE [caption]='" + Quote(x.Get_Caption()) + "';";
			Rows = mydb.drExecute(Query);
			p = 0;
			try
			{
				foreach (DataRow Row in Rows)
				{
					p++;
				}
			}
			catch
			{

			}
			correct &= p <= 0;

			correct &= File.Exists(x.Get_Path() + x.Get_Statement() + x.Get_Statement_Extention());
			if (!x.Get_Standart_Checker())
			{
				correct &= File.Exists(x.Get_Path() + x.Get_Checker_Name() + x.Get_Checker_Extention());
			}
			else
			{
				correct &= File.Exists(Application.StartupPath + "\\standart_checkers\\" + x.Get_Standart_Checker_Name() + x.Get_Standart_Checker_Extention());
			}
			correct &= Directory.Exists(x.Get_Path() + x.Get_Tests_Path());
			correct &= check_pattern(x.Get_Input_Pattern());
			correct &= check_pattern(x.Get_Output_Pattern());
			// Tests are recounted only when every earlier check passed; otherwise the count is
			// reset to 0.
			if (correct == true)
			{
				x.Update_Tests_Count();
				correct &= x.Get_Tests_Count() != 0;
			}
			else
			{
				correct = false;
				x.Set_Test_Count(0);
			}

			// The time limit, memory limit and max score must all be positive.
			correct &= x.Get_Time_Limit() > 0;
			correct &= x.Get_Memory_Limit() > 0;
			correct &= x.Get_Max_Score() > 0;

			return correct;
		}
		//------------------------------------------------------------------------------------

		public bool Bad_Folder(String folder)
		{
			// "." and ".." name the ProblemSet folder itself and the program's folder.
			if (folder == "." || folder == "..")
			{
				return true;
			}
			// These are the characters Windows does not allow in a file name; '/' and '\\' would
			// also move the folder away from directly under ProblemSet.
			for (int i = 0; i < folder.Length; i++)
			{
				switch (folder[i])
				{
					case '<':
						return true;
					case '>':
						return true;
					case '/':
						return true;
					case '\\':
						return true;
					case '|':
						return true;
					case '"':
						return true;
					case ':':
						return true;
					case '?':
						return true;
					case '*':
						return true;
				}
			}

			// An empty name passes here, and the checks reject it separately.
			return false;
		}
		//------------------------------------------------------------------------------------
	}
}
