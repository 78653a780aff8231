namespace DockSample
{
    partial class frmCube2Sphere
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtUP = new System.Windows.Forms.TextBox();
            this.txtBottom = new System.Windows.Forms.TextBox();
            this.txtLeft = new System.Windows.Forms.TextBox();
            this.txtRight = new System.Windows.Forms.TextBox();
            this.txtFront = new System.Windows.Forms.TextBox();
            this.txtBack = new System.Windows.Forms.TextBox();
            this.cmdUP = new System.Windows.Forms.Button();
            this.cmdBottom = new System.Windows.Forms.Button();
            this.cmdLeft = new System.Windows.Forms.Button();
            this.cmdRight = new System.Windows.Forms.Button();
            this.cmdFront = new System.Windows.Forms.Button();
            this.cmdBack = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "上";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "下";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 86);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "左";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 115);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "右";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 144);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "前";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 173);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "后";
            // 
            // txtUP
            // 
            this.txtUP.Enabled = false;
            this.txtUP.Location = new System.Drawing.Point(35, 22);
            this.txtUP.Name = "txtUP";
            this.txtUP.Size = new System.Drawing.Size(201, 21);
            this.txtUP.TabIndex = 6;
            // 
            // txtBottom
            // 
            this.txtBottom.Enabled = false;
            this.txtBottom.Location = new System.Drawing.Point(35, 51);
            this.txtBottom.Name = "txtBottom";
            this.txtBottom.Size = new System.Drawing.Size(201, 21);
            this.txtBottom.TabIndex = 7;
            // 
            // txtLeft
            // 
            this.txtLeft.Enabled = false;
            this.txtLeft.Location = new System.Drawing.Point(35, 80);
            this.txtLeft.Name = "txtLeft";
            this.txtLeft.Size = new System.Drawing.Size(201, 21);
            this.txtLeft.TabIndex = 8;
            // 
            // txtRight
            // 
            this.txtRight.Enabled = false;
            this.txtRight.Location = new System.Drawing.Point(35, 109);
            this.txtRight.Name = "txtRight";
            this.txtRight.Size = new System.Drawing.Size(201, 21);
            this.txtRight.TabIndex = 9;
            // 
            // txtFront
            // 
            this.txtFront.Enabled = false;
            this.txtFront.Location = new System.Drawing.Point(35, 138);
            this.txtFront.Name = "txtFront";
            this.txtFront.Size = new System.Drawing.Size(201, 21);
            this.txtFront.TabIndex = 10;
            // 
            // txtBack
            // 
            this.txtBack.Enabled = false;
            this.txtBack.Location = new System.Drawing.Point(35, 167);
            this.txtBack.Name = "txtBack";
            this.txtBack.Size = new System.Drawing.Size(201, 21);
            this.txtBack.TabIndex = 11;
            // 
            // cmdUP
            // 
            this.cmdUP.Location = new System.Drawing.Point(242, 21);
            this.cmdUP.Name = "cmdUP";
            this.cmdUP.Size = new System.Drawing.Size(75, 23);
            this.cmdUP.TabIndex = 12;
            this.cmdUP.Text = "打开...";
            this.cmdUP.UseVisualStyleBackColor = true;
            this.cmdUP.Click += new System.EventHandler(this.cmdUP_Click);
            // 
            // cmdBottom
            // 
            this.cmdBottom.Location = new System.Drawing.Point(242, 50);
            this.cmdBottom.Name = "cmdBottom";
            this.cmdBottom.Size = new System.Drawing.Size(75, 23);
            this.cmdBottom.TabIndex = 13;
            this.cmdBottom.Text = "打开...";
            this.cmdBottom.UseVisualStyleBackColor = true;
            this.cmdBottom.Click += new System.EventHandler(this.cmdBottom_Click);
            // 
            // cmdLeft
            // 
            this.cmdLeft.Location = new System.Drawing.Point(242, 79);
            this.cmdLeft.Name = "cmdLeft";
            this.cmdLeft.Size = new System.Drawing.Size(75, 23);
            this.cmdLeft.TabIndex = 14;
            this.cmdLeft.Text = "打开...";
            this.cmdLeft.UseVisualStyleBackColor = true;
            this.cmdLeft.Click += new System.EventHandler(this.cmdLeft_Click);
            // 
            // cmdRight
            // 
            this.cmdRight.Location = new System.Drawing.Point(242, 108);
            this.cmdRight.Name = "cmdRight";
            this.cmdRight.Size = new System.Drawing.Size(75, 23);
            this.cmdRight.TabIndex = 15;
            this.cmdRight.Text = "打开...";
            this.cmdRight.UseVisualStyleBackColor = true;
            this.cmdRight.Click += new System.EventHandler(this.cmdRight_Click);
            // 
            // cmdFront
            // 
            this.cmdFront.Location = new System.Drawing.Point(242, 137);
            this.cmdFront.Name = "cmdFront";
            this.cmdFront.Size = new System.Drawing.Size(75, 23);
            this.cmdFront.TabIndex = 16;
            this.cmdFront.Text = "打开...";
            this.cmdFront.UseVisualStyleBackColor = true;
            this.cmdFront.Click += new System.EventHandler(this.cmdFront_Click);
            // 
            // cmdBack
            // 
            this.cmdBack.Location = new System.Drawing.Point(242, 166);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Size = new System.Drawing.Size(75, 23);
            this.cmdBack.TabIndex = 17;
            this.cmdBack.Text = "打开...";
            this.cmdBack.UseVisualStyleBackColor = true;
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(84, 206);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(65, 23);
            this.cmdOK.TabIndex = 18;
            this.cmdOK.Text = "开始转换";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(189, 206);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(65, 23);
            this.cmdCancel.TabIndex = 19;
            this.cmdCancel.Text = "取 消";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // frmCube2Sphere
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(329, 241);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdBack);
            this.Controls.Add(this.cmdFront);
            this.Controls.Add(this.cmdRight);
            this.Controls.Add(this.cmdLeft);
            this.Controls.Add(this.cmdBottom);
            this.Controls.Add(this.cmdUP);
            this.Controls.Add(this.txtBack);
            this.Controls.Add(this.txtFront);
            this.Controls.Add(this.txtRight);
            this.Controls.Add(this.txtLeft);
            this.Controls.Add(this.txtBottom);
            this.Controls.Add(this.txtUP);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCube2Sphere";
            this.ShowInTaskbar = false;
            this.Text = "立方体转换球型全景图";
            this.Load += new System.EventHandler(this.frmCube2Sphere_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtUP;
        private System.Windows.Forms.TextBox txtBottom;
        private System.Windows.Forms.TextBox txtLeft;
        private System.Windows.Forms.TextBox txtRight;
        private System.Windows.Forms.TextBox txtFront;
        private System.Windows.Forms.TextBox txtBack;
        private System.Windows.Forms.Button cmdUP;
        private System.Windows.Forms.Button cmdBottom;
        private System.Windows.Forms.Button cmdLeft;
        private System.Windows.Forms.Button cmdRight;
        private System.Windows.Forms.Button cmdFront;
        private System.Windows.Forms.Button cmdBack;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
    }
}
