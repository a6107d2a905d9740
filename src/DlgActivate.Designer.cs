namespace MessageAssist
{
    partial class DlgActivate
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnActivate = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblActivationKey = new System.Windows.Forms.Label();
            this.lnkPurchase = new System.Windows.Forms.LinkLabel();
            this.imageFormHeader1 = new System.Windows.Forms.FormHeader.ImageFormHeader();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.txtKey1 = new System.Windows.Forms.TextBox();
            this.txtKey2 = new System.Windows.Forms.TextBox();
            this.txtKey3 = new System.Windows.Forms.TextBox();
            this.txtKey4 = new System.Windows.Forms.TextBox();
            this.txtKey5 = new System.Windows.Forms.TextBox();
            this.lnkProxy = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // btnActivate
            // 
            this.btnActivate.Location = new System.Drawing.Point(102, 224);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(111, 23);
            this.btnActivate.TabIndex = 13;
            this.btnActivate.Text = "Activate License";
            this.btnActivate.UseVisualStyleBackColor = true;
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(219, 224);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(77, 123);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(13, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "_";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(153, 123);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(13, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "_";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(229, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "_";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(304, 124);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(13, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "_";
            // 
            // lblActivationKey
            // 
            this.lblActivationKey.AutoSize = true;
            this.lblActivationKey.Location = new System.Drawing.Point(12, 99);
            this.lblActivationKey.Name = "lblActivationKey";
            this.lblActivationKey.Size = new System.Drawing.Size(78, 13);
            this.lblActivationKey.TabIndex = 1;
            this.lblActivationKey.Text = "Activation Key:";
            // 
            // lnkPurchase
            // 
            this.lnkPurchase.AutoSize = true;
            this.lnkPurchase.Location = new System.Drawing.Point(199, 192);
            this.lnkPurchase.Name = "lnkPurchase";
            this.lnkPurchase.Size = new System.Drawing.Size(92, 13);
            this.lnkPurchase.TabIndex = 12;
            this.lnkPurchase.TabStop = true;
            this.lnkPurchase.Text = "Purchase License";
            this.lnkPurchase.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPurchase_LinkClicked);
            // 
            // imageFormHeader1
            // 
            this.imageFormHeader1.BoundrySize = 15;
            this.imageFormHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.imageFormHeader1.Icon = null;
            this.imageFormHeader1.Image = global::MessageAssist.Properties.Resources.calendarclose;
            this.imageFormHeader1.Location = new System.Drawing.Point(0, 0);
            this.imageFormHeader1.Message = "This window will allow you to activate your license. Please copy and enter the licensing information provided to you upon purchase of your product.";
            this.imageFormHeader1.MessageFontStyle = System.Drawing.FontStyle.Regular;
            this.imageFormHeader1.Name = "imageFormHeader1";
            this.imageFormHeader1.Size = new System.Drawing.Size(396, 84);
            this.imageFormHeader1.TabIndex = 0;
            this.imageFormHeader1.TextStartPosition = new System.Drawing.Point(15, 15);
            this.imageFormHeader1.Title = "Activate License";
            this.imageFormHeader1.TitleFontStyle = System.Drawing.FontStyle.Bold;
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // txtKey1
            // 
            this.txtKey1.Location = new System.Drawing.Point(15, 126);
            this.txtKey1.Name = "txtKey1";
            this.txtKey1.Size = new System.Drawing.Size(60, 20);
            this.txtKey1.TabIndex = 2;
            this.txtKey1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKey1_KeyPress);
            // 
            // txtKey2
            // 
            this.txtKey2.Location = new System.Drawing.Point(92, 126);
            this.txtKey2.Name = "txtKey2";
            this.txtKey2.Size = new System.Drawing.Size(60, 20);
            this.txtKey2.TabIndex = 4;
            this.txtKey2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKey2_KeyPress);
            // 
            // txtKey3
            // 
            this.txtKey3.Location = new System.Drawing.Point(168, 126);
            this.txtKey3.Name = "txtKey3";
            this.txtKey3.Size = new System.Drawing.Size(60, 20);
            this.txtKey3.TabIndex = 6;
            this.txtKey3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKey3_KeyPress);
            // 
            // txtKey4
            // 
            this.txtKey4.Location = new System.Drawing.Point(243, 126);
            this.txtKey4.Name = "txtKey4";
            this.txtKey4.Size = new System.Drawing.Size(60, 20);
            this.txtKey4.TabIndex = 8;
            this.txtKey4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKey4_KeyPress);
            // 
            // txtKey5
            // 
            this.txtKey5.Location = new System.Drawing.Point(320, 126);
            this.txtKey5.Name = "txtKey5";
            this.txtKey5.Size = new System.Drawing.Size(60, 20);
            this.txtKey5.TabIndex = 10;
            this.txtKey5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKey5_KeyPress);
            // 
            // lnkProxy
            // 
            this.lnkProxy.AutoSize = true;
            this.lnkProxy.Location = new System.Drawing.Point(105, 192);
            this.lnkProxy.Name = "lnkProxy";
            this.lnkProxy.Size = new System.Drawing.Size(81, 13);
            this.lnkProxy.TabIndex = 11;
            this.lnkProxy.TabStop = true;
            this.lnkProxy.Text = "Configure Proxy";
            this.lnkProxy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkProxy_LinkClicked);
            // 
            // DlgActivate
            // 
            this.AcceptButton = this.btnActivate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(396, 259);
            this.Controls.Add(this.lnkProxy);
            this.Controls.Add(this.txtKey5);
            this.Controls.Add(this.txtKey4);
            this.Controls.Add(this.txtKey3);
            this.Controls.Add(this.txtKey2);
            this.Controls.Add(this.txtKey1);
            this.Controls.Add(this.imageFormHeader1);
            this.Controls.Add(this.lnkPurchase);
            this.Controls.Add(this.lblActivationKey);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnActivate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgActivate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Activate";
            this.Load += new System.EventHandler(this.DlgActivate_Load);
            this.Activated += new System.EventHandler(this.DlgActivate_Activated);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblActivationKey;
        private System.Windows.Forms.LinkLabel lnkPurchase;
        private System.Windows.Forms.FormHeader.ImageFormHeader imageFormHeader1;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.TextBox txtKey1;
        private System.Windows.Forms.TextBox txtKey2;
        private System.Windows.Forms.TextBox txtKey3;
        private System.Windows.Forms.TextBox txtKey4;
        private System.Windows.Forms.TextBox txtKey5;
        private System.Windows.Forms.LinkLabel lnkProxy;
    }
}
