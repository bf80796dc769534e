/*
 * Lets the user pick another installation folder, lists problems from that folder's protest.sqlite
 * whose name and caption are both missing from the local protest.sqlite, and copies the checked
 * ones in. Refresh_List fills the grid and stores the other database in otherdb, which Add_Problem
 * later reads, so an import always works against the last listing. Each import inserts the problem
 * row, relinks its topics by topic caption, then copies the problem's folder under ProblemSet. The
 * search box and the register button both rerun Refresh_List, and grid sorting uses a custom
 * comparison that falls back to the previous row order.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
namespace Protest
{
    public partial class formImport : Form
    {
        #region Доп. свойства формы

        /// <summary>
        /// folder is set only by toolFolder_Click and stays null until then; register is flipped by
        /// each toolRegister change and switches Correct_Caption to exact matching.
        /// </summary>
        string folder;
        class_Database mydb, otherdb;
        bool register;
        class_Settings settings;

        #endregion

        #region Конструктор формы

        public formImport( class_Settings _settings )
        {
            InitializeComponent();

            settings = _settings;

            // The local database is opened once, from the application's start folder, and serves
            // every listing and import of this form.
            mydb = new class_Database( Path.Combine( Application.StartupPath, "protest.sqlite" ) );

            toolProgressBar.Value = 0;
            toolProgressBar.Step = 1;
            // Mono sizes a tool strip text box by its text, so the empty search box had no width;
            // the designer's width of 100 is kept as its least.
            toolSearchStr.TextBox.MinimumSize = new Size( 100, 0 );

            // After every sort each row's Tag gets its new index, so the next sort can break ties
            // by the previous order: sorting by Title and then by Difficulty leaves each
            // difficulty group in title order.
            dataProblems.Sorted += ( o, e ) =>
            {
                foreach ( DataGridViewRow x in dataProblems.Rows ) {
                    x.Tag = x.Index;
                }

            };
            // Setting Handled at the end makes the grid use SortResult instead of its own
            // comparison.
            dataProblems.SortCompare += ( o, e ) =>
            {
                // Id cells hold text, so they are compared as integers: "10" sorts after "9"
                // rather than before it.
                if ( dataProblems.Columns[e.Column.Index].Name == "Id" ) {
                    int x = Convert.ToInt32( e.CellValue1 );
                    int y = Convert.ToInt32( e.CellValue2 );

                    e.SortResult = ( x == y ) ? 0 : ( x < y ) ? -1 : 1;
                }

                if ( dataProblems.Columns[e.Column.Index].Name == "Caption" ) {
                    string x = e.CellValue1.ToString();
                    string y = e.CellValue2.ToString();

                    e.SortResult = Comparer.Default.Compare( x, y );
                }
                // Difficulty cells hold translated text, so each is mapped back to a rank, Easy 1,
                // Medium 2, Hard 3 and anything else 0; "Hard" against "Easy" gives Compare(3, 1)
                // = 1.
                if ( dataProblems.Columns[e.Column.Index].Name == "Difficulty" ) {
                    string t1 = e.CellValue1.ToString();
                    string t2 = e.CellValue2.ToString();

                    int r1 = 0;
                    if ( settings.translateString( "Easy" ) == t1 ) {
                        r1 = 1;
                    }
                    if ( settings.translateString( "Medium" ) == t1 ) {
                        r1 = 2;
                    }
                    if ( settings.translateString( "Hard" ) == t1 ) {
                        r1 = 3;
                    }

                    int r2 = 0;
                    if ( settings.translateString( "Easy" ) == t2 ) {
                        r2 = 1;
                    }
                    if ( settings.translateString( "Medium" ) == t2 ) {
                        r2 = 2;
                    }
                    if ( settings.translateString( "Hard" ) == t2 ) {
                        r2 = 3;
                    }

                    e.SortResult = Comparer.Default.Compare( r1, r2 );
                }

                // Equal keys fall back to the indexes saved by the Sorted handler.
                if ( e.SortResult == 0 ) {
                    e.SortResult = Comparer.Default.Compare( dataProblems.Rows[e.RowIndex1].Tag, dataProblems.Rows[e.RowIndex2].Tag );
                }

                e.Handled = true;
            };

            settings.Rename( this );
        }

        #endregion

        #region Обработчики компонентов

        private void toolFolder_Click(object sender, EventArgs e)
        {
            // When the dialog yields no path the previous folder is kept; a chosen path is also
            // shown as the button's tooltip.
            folderBrowserDialog.ShowDialog();
            if ( folderBrowserDialog.SelectedPath != "" ) {
                folder = folderBrowserDialog.SelectedPath;
                toolFolder.ToolTipText = folder;
            }
        }
        private void toolRefresh_Click(object sender, EventArgs e)
        {
            Refresh_List();
        }
        /// <summary>
        /// Each channel is cast to byte, so the arguments are expected in 0–255.
        /// </summary>
        private Color getColor( int R, int G, int B )
        {
            return Color.FromArgb( (byte)R, (byte)G, (byte)B );
        }
        /// <summary>
        /// Doubles each single quote so the value can sit inside a SQL string literal: it's becomes
        /// it''s.
        /// </summary>
        private static string Quote( object value )
        {
            return Convert.ToString( value ).Replace( "'", "''" );
        }
        private void Refresh_List()
        {
            // Clearing first means an unusable folder leaves an empty grid.
            dataProblems.Rows.Clear();

            // The folder must hold both a ProblemSet subfolder and protest.sqlite; a null folder
            // fails the first Directory.Exists.
            if ( !Directory.Exists( folder ) || !Directory.Exists( folder + "\\ProblemSet\\" ) || !File.Exists( folder + "\\protest.sqlite" ) ) {
                return;
            }

            otherdb = new class_Database( Path.Combine( folder, "protest.sqlite" ) );

            // Search text graph becomes %graph%; an empty box becomes %, which matches every
            // caption and also makes Correct_Caption skip its check.
            string find = toolSearchStr.Text;
            find = ( find.Length == 0 ) ? "%" : "%" + find + "%";

            string sql = "SELECT * FROM [problems] WHERE [caption] LIKE '" + Quote( find ) + "';";
            DataRow[] rows = otherdb.drExecute( sql );

            foreach ( DataRow r in rows ) {
                if ( Correct_Caption( find, r["caption"].ToString().Trim() ) ) {
                    // A problem is listed only if no local problem shares its name or its caption;
                    // s counts those local matches.
                    sql = "SELECT [id] FROM [problems] WHERE [name] = '" + Quote( r["name"].ToString().Trim() ) + "' OR [caption] = '" + Quote( r["caption"].ToString().Trim() ) + "';";
                    DataRow[] rows2 = mydb.drExecute( sql );

                    int s = 0;
                    foreach ( DataRow q in rows2 ) {
                        s++;
                    }

                    if ( s == 0 ) {
                        DataGridViewCheckBoxCell cell1 = new DataGridViewCheckBoxCell();
                        DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
                        DataGridViewTextBoxCell cell3 = new DataGridViewTextBoxCell();
                        DataGridViewTextBoxCell cell4 = new DataGridViewTextBoxCell();

                        cell1.Value = false;
                        // The Id shown is the other database's id plus one; toolAdd_Click
                        // subtracts the one back before importing.
                        cell2.Value = ( Convert.ToInt32( r["id"].ToString().Trim() ) + 1 ).ToString();
                        cell3.Value = r["caption"].ToString().Trim();
                        cell4.Value = r["difficulty"].ToString().Trim();

                        // The row colour is chosen from the untranslated difficulty, before the
                        // cell text is translated for display.
                        Color color = new Color();
                        switch ( cell4.Value.ToString() ) {
                        case "Easy":
                            color = getColor( 200, 255, 200 );
                            break;
                        case "Medium":
                            color = getColor( 255, 255, 200 );
                            break;
                        case "Hard":
                            color = getColor( 255, 200, 200 );
                            break;
                        default:
                            color = Color.White;
                            break;
                        }
                        cell4.Value = settings.translateString( cell4.Value.ToString() );

                        DataGridViewRow row = new DataGridViewRow();
                        row.DefaultCellStyle.BackColor = color;

                        row.Cells.AddRange( cell1, cell2, cell3, cell4 );
                        dataProblems.Rows.Add( row );
                    }
                }
            }
        }
        /// <summary>
        /// With register on and a non-empty search, returns true only if the search text occurs in
        /// the caption with the same letter case; otherwise returns true. It builds pattern + "#" +
        /// caption and computes its Z-array, where z[i] is the length of the longest prefix of p
        /// starting at i, so a value equal to the pattern length marks an occurrence. Example: find
        /// %ab% and caption cab give p = ab#cab, and z[4] = 2 equals the pattern length 2.
        /// </summary>
        private bool Correct_Caption( string find, string caption )
        {
            bool res = true;
            if ( register && find != "%" ) {
                res = false;

                string p = find.Substring( 1, find.Length - 2 ) + "#" + caption;
                int[] z = new int[p.Length];

                for ( int i = 0; i < z.Length; i++ ) {
                    z[i] = 0;
                }

                z[0] = 0;
                int r = 0, c = 0;
                // [r, c] is the rightmost stretch known to match a prefix of p; inside it z[i]
                // starts from the mirrored z[i - r], capped so it doesn't pass c, and the while
                // loop only extends past what is already known.
                for ( int i = 1; i < z.Length; i++ ) {

                    if ( i <= c ) {
                        z[i] = Math.Min( z[i - r], c - i + 1 );
                    }
                    while ( i + z[i] < z.Length && p[z[i]] == p[z[i] + i] ) {
                        z[i]++;
                    }

                    if ( i + z[i] - 1 > c ) {
                        c = i + z[i] - 1;
                        r = i;
                    }

                    if ( z[i] == find.Length - 2 ) {
                        res = true;
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// id is the problem's id in the other database, read through otherdb from the last
        /// listing.
        /// </summary>
        private void Add_Problem( int id )
        {
            class_Problem problem = new class_Problem( otherdb, id );

            string sourceBase = Path.Combine( folder, "ProblemSet" );
            string destBase = Path.Combine( Application.StartupPath, "ProblemSet" );
            string sourceDir = Path.Combine( sourceBase, problem.Get_Name() );
            string destDir = Path.Combine( destBase, problem.Get_Name() );
            // Refuses a problem name that would resolve outside either ProblemSet folder, such as
            // one containing "..", and a problem whose folder is missing, before anything is
            // written.
            if ( !IsInsideFolder( sourceBase, sourceDir ) || !IsInsideFolder( destBase, destDir ) || !Directory.Exists( sourceDir ) ) {
                return;
            }

            string sql = "INSERT INTO [problems] ([name], [caption], [solved], [max_score], [test_count], [memory_limit], [time_limit], [input_file], [output_file], [checker_extention], [difficulty]) VALUES ";
            // The problem is inserted with solved set to 0; the other values come from the source
            // problem.
            sql += "('" + Quote( problem.Get_Name() ) + "', '" + Quote( problem.Get_Caption() ) + "', 0, " + problem.Get_Max_Score() + ", "
                + problem.Get_Tests_Count().ToString() + ", " + problem.Get_Memory_Limit().ToString() + ", " + problem.Get_Time_Limit().ToString() + ", '" + Quote( problem.Get_Input_File() )
                + "', '" + Quote( problem.Get_Output_File() ) + "', '" + Quote( problem.Get_Checker_Extention() ) + "', '" + Quote( problem.Get_Difficulty() ) + "');";
            mydb.iExecuteNonQuery( sql, 1 );

            // The new local id is looked up by name, since the insert doesn't return it.
            sql = "SELECT [id] FROM [problems] WHERE [name] = '" + Quote( problem.Get_Name() ) + "';";
            DataRow[] rows = mydb.drExecute( sql );
            int problem_id = Convert.ToInt32( rows[0]["id"].ToString().Trim() );

            // The source problem's topics are fetched by caption so they can be matched to local
            // topics, whose ids may differ.
            sql = "SELECT [caption] FROM [topics] WHERE [id] IN (SELECT [topic_id] FROM [tags] WHERE [problem_id] = " + id.ToString() + ");";
            rows = otherdb.drExecute( sql );

            foreach ( DataRow r in rows ) {
                string name = r["caption"].ToString().Trim();

                sql = "SELECT [id] FROM [topics] WHERE [caption] = '" + Quote( name ) + "';";
                DataRow[] rowstemp = mydb.drExecute( sql );

                // -1 means no local topic has this caption and one is created; when several share
                // it, the last row read is used.
                int topic_id = -1;

                foreach ( DataRow t in rowstemp ) {
                    topic_id = Convert.ToInt32( t["id"].ToString().Trim() );
                }

                if ( topic_id == -1 ) {
                    sql = "INSERT INTO [topics] ([caption]) VALUES ('" + Quote( name ) + "');";
                    mydb.iExecuteNonQuery( sql, 1 );

                    sql = "SELECT [id] FROM [topics] WHERE [caption] = '" + Quote( name ) + "';";
                    rowstemp = mydb.drExecute( sql );
                    topic_id = Convert.ToInt32( rowstemp[0]["id"].ToString().Trim() );
                }

                sql = "INSERT INTO [tags] ([problem_id], [topic_id]) VALUES (" + problem_id.ToString() + ", " + topic_id.ToString() + ");";
                mydb.iExecuteNonQuery( sql, 1 );
            }
            // Files are copied only after all database rows for the problem are written.
            DirectoryCopy( sourceDir, destDir, true );
        }

        /// <summary>
        /// The base gets exactly one trailing separator, so a sibling such as ProblemSetOld doesn't
        /// count as inside ProblemSet, and the base folder itself doesn't count either. Case is
        /// ignored.
        /// </summary>
        private static bool IsInsideFolder( string baseDir, string path )
        {
            string root = Path.GetFullPath( baseDir ).TrimEnd( Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar ) + Path.DirectorySeparatorChar;
            return Path.GetFullPath( path ).StartsWith( root, StringComparison.OrdinalIgnoreCase );
        }

        /// <summary>
        /// Copies every file of the source into the destination, overwriting files of the same
        /// name, creating the destination when absent, and with copySubDirs recurses into each
        /// subfolder.
        /// </summary>
        private static void DirectoryCopy( string sourceDirName, string destDirName, bool copySubDirs )
        {
            DirectoryInfo dir = new DirectoryInfo( sourceDirName );
            DirectoryInfo[] dirs = dir.GetDirectories();

            if ( !dir.Exists ) {
                throw new DirectoryNotFoundException( "Source directory does not exist or could not be found: "+ sourceDirName );
            }

            if ( !Directory.Exists( destDirName ) ) {
                Directory.CreateDirectory( destDirName );
            }

            FileInfo[] files = dir.GetFiles();
            foreach ( FileInfo file in files ) {
                string temppath = Path.Combine( destDirName, file.Name );
                file.CopyTo( temppath, true );
            }

            if ( copySubDirs ) {
                foreach ( DirectoryInfo subdir in dirs ) {
                    string temppath = Path.Combine( destDirName, subdir.Name );
                    DirectoryCopy( subdir.FullName, temppath, copySubDirs );
                }
            }
        }
        /// <summary>
        /// The first pass counts checked rows to set the progress bar's maximum; the second imports
        /// them while the form is disabled. The closing Refresh_List drops the imported problems
        /// from the grid, since they now exist locally.
        /// </summary>
        private void toolAdd_Click(object sender, EventArgs e)
        {
            int count = 0;
            for ( int i = 0; i < dataProblems.Rows.Count; i++ ) {
                bool cell1 = Convert.ToBoolean( dataProblems.Rows[i].Cells[0].Value.ToString() );
                if ( cell1 ) {
                    count++;
                }
            }

            toolProgressBar.Maximum = count;
            Enabled = false;
            for ( int i = 0; i < dataProblems.Rows.Count; i++ ) {
                bool cell1 = Convert.ToBoolean( dataProblems.Rows[i].Cells[0].Value.ToString() );
                if ( cell1 ) {
                    // Subtracting 1 undoes the +1 added for display.
                    int id = Convert.ToInt32( dataProblems.Rows[i].Cells["Id"].Value.ToString() ) - 1;

                    Add_Problem( id );
                    toolProgressBar.Value += 1;
                }
            }
            Refresh_List();
            toolProgressBar.Value = 0;
            Enabled = true;
        }

        /// <summary>
        /// Toggles the checkbox in column 0 directly; the header row, index -1, is ignored, and an
        /// empty cell reads as false.
        /// </summary>
        private void dataProblems_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int c = e.ColumnIndex;
            int r = e.RowIndex;
            if ( c == 0 && r != -1 ) {
                bool check = Convert.ToBoolean( dataProblems.Rows[r].Cells[c].Value );
                dataProblems.Rows[r].Cells[c].Value = !check;
            }
        }
        private void toolRegister_CheckedChanged(object sender, EventArgs e)
        {
            // Each change of the button flips register and relists with the new matching rule.
            register = !register;
            Refresh_List();
        }
        private void toolSearchStr_TextChanged(object sender, EventArgs e)
        {
            // The list is rebuilt on every change of the search text.
            Refresh_List();
        }
        #endregion
    }
}
