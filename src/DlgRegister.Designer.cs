namespace Advantech.WinCtlLib
{
    partial class DlgRegister
    {
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgRegister));
			this.buttonDemo = new System.Windows.Forms.Button();
			this.textBoxCode4 = new System.Windows.Forms.TextBox();
			this.textBoxCode3 = new System.Windows.Forms.TextBox();
			this.textBoxCode2 = new System.Windows.Forms.TextBox();
			this.textBoxCode1 = new System.Windows.Forms.TextBox();
			this.buttonRegister = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// buttonDemo
			// 
			this.buttonDemo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonDemo.Location = new System.Drawing.Point(140, 52);
			this.buttonDemo.Name = "buttonDemo";
			this.buttonDemo.Size = new System.Drawing.Size(75, 23);
			this.buttonDemo.TabIndex = 17;
			this.buttonDemo.Text = "Demo";
			this.buttonDemo.Click += new System.EventHandler(this.buttonDemo_Click);
			// 
			// textBoxCode4
			// 
			this.textBoxCode4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textBoxCode4.Location = new System.Drawing.Point(204, 12);
			this.textBoxCode4.MaxLength = 4;
			this.textBoxCode4.Name = "textBoxCode4";
			this.textBoxCode4.Size = new System.Drawing.Size(56, 22);
			this.textBoxCode4.TabIndex = 16;
			this.textBoxCode4.Tag = "4";
			this.textBoxCode4.TextChanged += new System.EventHandler(this.textBoxCode_TextChanged);
			this.textBoxCode4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCode_KeyPress);
			// 
			// textBoxCode3
			// 
			this.textBoxCode3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textBoxCode3.Location = new System.Drawing.Point(140, 12);
			this.textBoxCode3.MaxLength = 4;
			this.textBoxCode3.Name = "textBoxCode3";
			this.textBoxCode3.Size = new System.Drawing.Size(56, 22);
			this.textBoxCode3.TabIndex = 15;
			this.textBoxCode3.Tag = "3";
			this.textBoxCode3.TextChanged += new System.EventHandler(this.textBoxCode_TextChanged);
			this.textBoxCode3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCode_KeyPress);
			// 
			// textBoxCode2
			// 
			this.textBoxCode2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textBoxCode2.Location = new System.Drawing.Point(76, 12);
			this.textBoxCode2.MaxLength = 4;
			this.textBoxCode2.Name = "textBoxCode2";
			this.textBoxCode2.Size = new System.Drawing.Size(56, 22);
			this.textBoxCode2.TabIndex = 14;
			this.textBoxCode2.Tag = "2";
			this.textBoxCode2.TextChanged += new System.EventHandler(this.textBoxCode_TextChanged);
			this.textBoxCode2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCode_KeyPress);
			// 
			// textBoxCode1
			// 
			this.textBoxCode1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textBoxCode1.Location = new System.Drawing.Point(12, 12);
			this.textBoxCode1.MaxLength = 4;
			this.textBoxCode1.Name = "textBoxCode1";
			this.textBoxCode1.Size = new System.Drawing.Size(56, 22);
			this.textBoxCode1.TabIndex = 13;
			this.textBoxCode1.Tag = "1";
			this.textBoxCode1.TextChanged += new System.EventHandler(this.textBoxCode_TextChanged);
			this.textBoxCode1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCode_KeyPress);
			// 
			// buttonRegister
			// 
			this.buttonRegister.Location = new System.Drawing.Point(60, 52);
			this.buttonRegister.Name = "buttonRegister";
			this.buttonRegister.Size = new System.Drawing.Size(75, 23);
			this.buttonRegister.TabIndex = 12;
			this.buttonRegister.Text = "Register";
			this.buttonRegister.Click += new System.EventHandler(this.buttonRegister_Click);
			// 
			// DlgRegister
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(272, 94);
			this.Controls.Add(this.buttonDemo);
			this.Controls.Add(this.textBoxCode4);
			this.Controls.Add(this.textBoxCode3);
			this.Controls.Add(this.textBoxCode2);
			this.Controls.Add(this.textBoxCode1);
			this.Controls.Add(this.buttonRegister);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgRegister";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Register";
			this.Load += new System.EventHandler(this.DlgRegister_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonDemo;
        private System.Windows.Forms.TextBox textBoxCode4;
        private System.Windows.Forms.TextBox textBoxCode3;
        private System.Windows.Forms.TextBox textBoxCode2;
        private System.Windows.Forms.TextBox textBoxCode1;
        private System.Windows.Forms.Button buttonRegister;
    }
}
