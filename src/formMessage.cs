/*
 * A small modal message box whose buttons are built in the constructor from a layout name, YesNo,
 * Ok or YesNoCancel, with texts translated through settings when one is given. Yes stores 1 in
 * result and No stores -1; ShowDialog maps these to DialogResult.Yes and No, and Cancel, the close
 * box or any other exit leaves 0 and gives Cancel. The Ok button uses the No handler, so it
 * returns No.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Protest
{
    public partial class formMessage : Form
    {
        private class_Settings settings;
        private int result;

        /// <summary>
        /// Caption and message are translated only when settings is not null, and the result is
        /// read after the modal dialog closes.
        /// </summary>
        public DialogResult ShowDialog(string caption, string msg)
        {
            Text = ( settings != null ) ? settings.translateString( caption ) : caption;
            labelMessage.Text = ( settings != null ) ? settings.translateString( msg ) : msg;
            base.ShowDialog();

            if ( result == 1 ) {
                return DialogResult.Yes;
            }
            else if ( result == -1 ) {
                return DialogResult.No;
            }
            else {
                return DialogResult.Cancel;
            }
        }

        private delegate void ButtonClickDelegate(object sender, EventArgs e);
        /// <summary>
        /// Name keeps the untranslated text while Text shows the translation, so code can find a
        /// button by its English name.
        /// </summary>
        private Button getButton( string text, int w, int h, int x, int y, ButtonClickDelegate ButtonClick )
        {
            Button button = new Button();

            button.FlatAppearance.BorderColor = Color.FromArgb( 230, 230, 230 );
            button.FlatAppearance.MouseDownBackColor = Color.FromArgb( 200, 220, 255 );
            button.FlatAppearance.MouseOverBackColor = Color.FromArgb( 220, 240, 255 );
            button.FlatStyle = FlatStyle.Flat;

            button.ImeMode = ImeMode.On;
            button.Location = new Point( x, y );
            button.Name = text;
            button.Text = ( settings != null ) ? settings.translateString( text ) : text;
            button.Size = new Size( w, h );
            button.TabStop = false;
            button.UseVisualStyleBackColor = true;

            button.Click += new EventHandler( ButtonClick.Invoke );

            return button;
        }
        /// <summary>
        /// With the designer's 194 by 101 client area, YesNo gives dButtons = (194 - 152) / 3 = 14,
        /// buttons at x 14 and 104, and a vertical gap of (101 - 65 - 23) / 2 = 6, so y = 71. Any
        /// other layout name adds no buttons.
        /// </summary>
        public formMessage( string buttons, class_Settings _settings )
        {
            InitializeComponent();

            settings = _settings;
            result = 0;

            int buttonWidth = 76;
            int buttonHeight = 23;
            int dButtons, buttonGap, dButton, y;

            if ( buttons == "YesNo" ) {
                dButtons = ( ClientSize.Width - 2 * buttonWidth )/3;
                buttonGap = ( ClientSize.Height - labelMessage.Height - buttonHeight )/2;

                Controls.Add( getButton( "Yes", buttonWidth, buttonHeight, dButtons, labelMessage.Height + buttonGap, buttonYes_Click ) );
                Controls.Add( getButton( "No", buttonWidth, buttonHeight, buttonWidth + 2*dButtons, labelMessage.Height + buttonGap, buttonNo_Click ) );
            }
            if ( buttons == "Ok" ) {
                dButton = ( ClientSize.Width - buttonWidth ) / 2;
                buttonGap = ( ClientSize.Height - labelMessage.Height - buttonHeight ) / 2;

                Controls.Add( getButton( "Ok", buttonWidth, buttonHeight, dButton, labelMessage.Height + buttonGap, buttonNo_Click ) );
            }
            if ( buttons == "YesNoCancel" ) {
                // The window is widened by 30% first, so the gaps for three buttons are computed
                // from the new client width.
                Width = Convert.ToInt32( Width * 1.3f );

                dButtons = ( ClientSize.Width - 3 * buttonWidth ) / 4;
                y = ( ClientSize.Height - labelMessage.Height - buttonHeight ) / 2;

                Controls.Add( getButton( "Yes", buttonWidth, buttonHeight, dButtons, labelMessage.Height + y, buttonYes_Click ) );
                Controls.Add( getButton( "No", buttonWidth, buttonHeight, buttonWidth + 2 * dButtons, labelMessage.Height + y, buttonNo_Click ) );
                Controls.Add( getButton( "Cancel", buttonWidth, buttonHeight, 2 * buttonWidth + 3 * dButtons, labelMessage.Height + y, buttonCancel_Click ) );
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void buttonYes_Click(object sender, EventArgs e)
        {
            result = 1;
            Close();
        }
        public new void Dispose()
        {
            base.Dispose();
        }

        private void buttonNo_Click(object sender, EventArgs e)
        {
            result = -1;
            Close();
        }
    }
}
