/*
 * Shows the about and registration dialog, keeping registration state under
 * Software\DegiTan\Ver1.0\Registered in HKEY_LOCAL_MACHINE. About_Load reads RegKey and, if it
 * matches the accepted literal, hides the entry controls. ButtonOK_Click opens the same key, then
 * either leaves it, starts the use countdown or saves the typed key, and closes the form.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.Win32;
using System.Drawing;

namespace DegiTan
{
    public class About : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;

        public About()
		{
			InitializeComponent();
		}

        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
    private Label label2;
    private TextBox txtRegKey;
    private LinkLabel linkLabel1;
    private LinkLabel linkLabel2;
    private Label lblTouroku;

    private Label lblSharewareMessage;

    private Button ButtonOK;
		/// <summary>
		/// Designer support function. Don't change contents by editor
		/// </summary>
		private void InitializeComponent()
		{
            this.ButtonOK = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTouroku = new System.Windows.Forms.Label();
            this.txtRegKey = new System.Windows.Forms.TextBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.lblSharewareMessage = new System.Windows.Forms.Label();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // ButtonOK
            // 
            this.ButtonOK.Location = new System.Drawing.Point(284, 4);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(60, 24);
            this.ButtonOK.TabIndex = 1;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 125);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(324, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "DegiTan Copyright  2003 Sample Author Version 1.00.01";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTouroku
            // 
            this.lblTouroku.Location = new System.Drawing.Point(4, 11);
            this.lblTouroku.Name = "lblTouroku";
            this.lblTouroku.Size = new System.Drawing.Size(60, 17);
            this.lblTouroku.TabIndex = 4;
            this.lblTouroku.Text = "登録キー:";
            // 
            // txtRegKey
            // 
            this.txtRegKey.Location = new System.Drawing.Point(68, 7);
            this.txtRegKey.Name = "txtRegKey";
            this.txtRegKey.Size = new System.Drawing.Size(192, 18);
            this.txtRegKey.TabIndex = 5;
            this.txtRegKey.Text = "";
            // 
            // linkLabel1
            // 
            this.linkLabel1.Location = new System.Drawing.Point(12, 95);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(272, 22);
            this.linkLabel1.TabIndex = 6;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Tag = "http://homepage.example/";
            this.linkLabel1.Text = "TegiTanのホームページはこちら　http://homepage.example/";
            // 
            // lblSharewareMessage
            // 
            this.lblSharewareMessage.Location = new System.Drawing.Point(8, 33);
            this.lblSharewareMessage.Name = "lblSharewareMessage";
            this.lblSharewareMessage.Size = new System.Drawing.Size(336, 26);
            this.lblSharewareMessage.TabIndex = 7;
            this.lblSharewareMessage.Text = "デジタル単語帳DegiTanはシェアウェアです。継続してご使用になるには、ライセンスの購入が必要です。";
            // 
            // linkLabel2
            // 
            this.linkLabel2.Location = new System.Drawing.Point(12, 66);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(320, 21);
            this.linkLabel2.TabIndex = 8;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Tag = "http://www.vector.co.jp";
            this.linkLabel2.Text = "ライセンスの登録はシェアレジでお願いします。http://www.vector.co.jp";
            // 
            // About
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 11);
            this.ClientSize = new System.Drawing.Size(358, 143);
            this.Controls.Add(this.linkLabel2);
            this.Controls.Add(this.lblSharewareMessage);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.txtRegKey);
            this.Controls.Add(this.lblTouroku);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "About";
            this.Text = "About";
            this.Load += new System.EventHandler(this.About_Load);
            this.ResumeLayout(false);

        }
		#endregion

        protected void ButtonOK_Click(object sender, System.EventArgs e)
        {
            RegistryKey r = Registry.LocalMachine.OpenSubKey(
                @"Software\\DegiTan\\Ver1.0\\Registered");
            string path = @"Software\DegiTan\Ver1.0\Registered";

            // CreateSubKey opens the key or creates it if absent, and its result replaces the
            // earlier OpenSubKey one.
            r = Registry.LocalMachine.CreateSubKey(path);
            if (r == null)
            {
                r.SetValue("RegKey", "NotRegistered");
                r.SetValue("CountDown", "50");
                r.Close();
            }
            else
            {
                string Key = System.Convert.ToString(r.GetValue("RegKey"));

                // Convert.ToString turns a missing value into an empty string, so a first run
                // takes the empty case.
                switch (Key)
                {
                    case "REGISTRATION_KEY_PLACEHOLDER":
                        break;

                    // Example: RegKey becomes NotRegistered and CountDown "50", the message
                    // reports 50 remaining uses, then 50 - 1 = 49 is stored as "49"; later clicks
                    // fall to default.
                    case "":
                        r.SetValue("RegKey", "NotRegistered");
                        r.SetValue("CountDown", "50");
                        string cd = System.Convert.ToString(r.GetValue("CountDown"));
                        int CountDown = System.Convert.ToInt32(r.GetValue("CountDown"));
                        string oshirase = "このソフトウェアはシェアウェアです。継続してご使用になるときは登録してご使用ください。\n http://homepage.example/index.html \nあと" + cd + "回ご使用になれます。";
                        MessageBox.Show(oshirase, "Degitan", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        CountDown = CountDown - 1;
                        r.SetValue("CountDown", System.Convert.ToString(CountDown));
                        r.Close();
                        break;

                    default:
                        // An empty text box stores an empty string, sending the next click back to
                        // the empty case.
                        r.SetValue("RegKey", txtRegKey.Text.ToString());
                        r.Close();
                        break;
                }//end of switch(key)
            }//end of else 


            // Every branch ends by closing the form.
            this.Close();
        }

        private void About_Load(object sender, System.EventArgs e)
        {
            RegistryKey r = Registry.LocalMachine.OpenSubKey(
                @"Software\\DegiTan\\Ver1.0\\Registered");
            string path = @"Software\DegiTan\Ver1.0\Registered";

            r = Registry.LocalMachine.CreateSubKey(path);

            string Key = System.Convert.ToString(r.GetValue("RegKey"));

            // Only an exact, case-sensitive match counts as registered.
            if (Key == "REGISTRATION_KEY_PLACEHOLDER")
            {

                txtRegKey.Hide();
                lblTouroku.Hide();
                ButtonOK.Hide();
                lblSharewareMessage.Text = "ライセンス登録ありがとうございます。";

            }


        }//end of About_Load()

	}//end of About
}
