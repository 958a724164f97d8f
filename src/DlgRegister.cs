/*
 * Registration dialog that collects a key typed in four four-character boxes. Keystrokes are
 * limited to letters, digits and backspace, and focus moves to the next box as each one fills.
 * Register joins the boxes and checks the key with Crypto.IsValidKey, using the phrase overload
 * whenever a title was given. A valid key is stored and the dialog closes with OK. Demo raises
 * ApplyDemoClick with DemoFunction and closes the dialog with Cancel.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Advantech.WinCtlLib
{
	public partial class DlgRegister : System.Windows.Forms.Form
	{
		private string m_szRegistration;
                private string m_szTitle;
                private string m_szPhrase;
                public bool    DemoFunction
                {
                    get;
                    set;
                }

                public delegate void ApplyDemoClick_EventHandler( bool i_bDemo );
                public event ApplyDemoClick_EventHandler ApplyDemoClick;

                public DlgRegister()
                {
                    //
                    // Required for Windows Form Designer support
                    //
                    InitializeComponent();

                    // An empty title makes Register use the key-only check, and m_szPhrase stays
                    // null here.
                    m_szTitle        = "";
                    m_szRegistration = "";
                    DemoFunction     = false;
                }

                public DlgRegister( string i_szTitle, string i_szPhrase )
                {
                    //
                    // Required for Windows Form Designer support
                    //
                    InitializeComponent();

                    // If an empty title is passed, the phrase is ignored and the key-only check
                    // runs. DemoFunction keeps its default of false.
                    m_szTitle        = i_szTitle;
                    m_szPhrase       = i_szPhrase;
                    m_szRegistration = "";

                    this.Text = "Register " + m_szTitle;

                }
                public string Registration
                {
                    get
                    {
                        // Stays empty until a key passes validation.
                        return m_szRegistration;
                    }
                }

        private void textBoxCode_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Lower-case letters are accepted because CharacterCasing.Upper stores them as
			// capitals.
			if ((e.KeyChar>='0'&& e.KeyChar<='9')
                || (e.KeyChar>='A'&&e.KeyChar<='Z')
				|| (e.KeyChar>='a'&&e.KeyChar<='z'))
			{
				e.Handled = false;
			}
			else if (e.KeyChar==(char)Keys.Back)
			{
				e.Handled = false;
			}
			else
			{
				// Marking the key as handled discards it, so punctuation and spaces never reach
				// the box.
				e.Handled = true;
			}
		}

		private void textBoxCode_TextChanged(object sender, EventArgs e)
		{
			TextBox textbox = (TextBox)sender;
			// Four is each box's MaxLength. For example, typing the fourth character into box 2
			// sends focus to box 3, and filling box 4 sends it to Register.
			if (textbox.Text.Length==4)
			{
				if (textbox.Tag.ToString()=="1")
				{
					textBoxCode2.Focus();
				}
				else if (textbox.Tag.ToString()=="2")
				{
					textBoxCode3.Focus();
				}
				else if (textbox.Tag.ToString()=="3")
				{
					textBoxCode4.Focus();
				}
				else
				{
					buttonRegister.Focus();
				}
			}
		}

		private void buttonRegister_Click(object sender, EventArgs e)
		{
			// The key can be up to 16 characters, and partly filled boxes just make it shorter.
			string key = textBoxCode1.Text+textBoxCode2.Text+textBoxCode3.Text+textBoxCode4.Text;
			byte[] md5;
                        if( m_szTitle == "" )
                        {
                            if( Crypto.IsValidKey(key, out md5))
                            {
                                m_szRegistration = key;
                                MessageBox.Show("You have successfully registered!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                // Setting DialogResult closes the modal dialog. On failure it
                                // stays open so the user can retry.
                                DialogResult = DialogResult.OK;
                            }
                            else
                            {
                                MessageBox.Show("The registration key is invalid!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        else
                        {
                            if (Crypto.IsValidKey(m_szPhrase, key, out md5))
                            {
                                m_szRegistration = key;
                                MessageBox.Show("You have successfully registered the " + m_szTitle + "!", m_szTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                DialogResult = DialogResult.OK;
                            }
                            else
                            {
                                MessageBox.Show("The registration key is invalid!", m_szTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
		}

                private void buttonDemo_Click(object sender, EventArgs e)
                {
                    OnDemoClick();
                }

                private void OnDemoClick()
                {
                    // With no subscribers nothing happens, but the button's Cancel result still
                    // closes the dialog.
                    if( ApplyDemoClick != null )
                        ApplyDemoClick( DemoFunction);
                }

                private void DlgRegister_Load(object sender, System.EventArgs e)
                {
                    // DemoFunction must be set before the dialog is shown, because it is read only
                    // here.
                    buttonDemo.Enabled = DemoFunction;
                }
	}
}
