/*
 * Asks for the 'sa' password and, only when OK or Enter is pressed, writes it into the DBAccess
 * given to the constructor and sets DialogResult.OK. Cancel or Escape gives Cancel and leaves the
 * stored password unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuestDBUtility
{
	/// <summary>
	/// Диалог ввода пароля пользователя 'sa'
	/// </summary>
	public class Form_SALogin : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		private DBAccess		DBProvider;

		public Form_SALogin( DBAccess dbProvider )
		{
			DBProvider = dbProvider;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelPassword		= new System.Windows.Forms.Label();
			this.textBoxPassword	= new System.Windows.Forms.TextBox();
			this.buttonOK			= new System.Windows.Forms.Button();
			this.buttonCancel		= new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelPassword
			// 
			this.labelPassword.Location = new System.Drawing.Point(8, 12);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(272, 16);
			this.labelPassword.TabIndex = 0;
			this.labelPassword.Text = "Пароль пользователя 'sa':";
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Location = new System.Drawing.Point(8, 32);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.PasswordChar = '*';
			this.textBoxPassword.Size = new System.Drawing.Size(272, 20);
			this.textBoxPassword.TabIndex = 1;
			this.textBoxPassword.Text = "";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(112, 64);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(80, 24);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(200, 64);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(80, 24);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Отмена";
			// 
			// Form_SALogin
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(288, 96);
			this.Controls.Add(this.labelPassword);
			this.Controls.Add(this.textBoxPassword);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_SALogin";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Настройки БД";
			this.ResumeLayout(false);
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// все последующие операции подключаются с новым паролем
			DBProvider.SAPassword = textBoxPassword.Text;
			this.DialogResult = DialogResult.OK;
		}
	}
}
