namespace NewF
{
    partial class MainF
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainF));
            this.Canvas = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SinUs = new System.Windows.Forms.Button();
            this.open = new System.Windows.Forms.Button();
            this.sav = new System.Windows.Forms.Button();
            this.Per = new System.Windows.Forms.Label();
            this.BT_ = new System.Windows.Forms.MaskedTextBox();
            this.AT_ = new System.Windows.Forms.MaskedTextBox();
            this.A_ = new System.Windows.Forms.Label();
            this.B_ = new System.Windows.Forms.Label();
            this.Coordinates = new System.Windows.Forms.Label();
            this.L2 = new System.Windows.Forms.Label();
            this.L3 = new System.Windows.Forms.Label();
            this.L1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.Save = new System.Windows.Forms.SaveFileDialog();
            this.openf = new System.Windows.Forms.OpenFileDialog();
            this.Exp = new System.Windows.Forms.Button();
            this.Export = new System.Windows.Forms.SaveFileDialog();
            this.Nu = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Canvas
            // 
            this.Canvas.BackColor = System.Drawing.Color.GhostWhite;
            this.Canvas.Location = new System.Drawing.Point(115, 0);
            this.Canvas.Name = "Canvas";
            this.Canvas.Size = new System.Drawing.Size(741, 308);
            this.Canvas.TabIndex = 0;
            this.Canvas.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Canvas_MouseDown);
            this.Canvas.MouseLeave += new System.EventHandler(this.Canvas_MouseLeave);
            this.Canvas.MouseHover += new System.EventHandler(this.Canvas_MouseHover);
            this.Canvas.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Canvas_MouseMove);
            this.Canvas.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Canvas_MouseUp);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Nu);
            this.panel1.Controls.Add(this.Exp);
            this.panel1.Controls.Add(this.SinUs);
            this.panel1.Controls.Add(this.open);
            this.panel1.Controls.Add(this.sav);
            this.panel1.Controls.Add(this.Per);
            this.panel1.Controls.Add(this.BT_);
            this.panel1.Controls.Add(this.AT_);
            this.panel1.Controls.Add(this.A_);
            this.panel1.Controls.Add(this.B_);
            this.panel1.Controls.Add(this.Coordinates);
            this.panel1.Controls.Add(this.L2);
            this.panel1.Controls.Add(this.L3);
            this.panel1.Controls.Add(this.L1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(115, 333);
            this.panel1.TabIndex = 1;
            // 
            // SinUs
            // 
            this.SinUs.Location = new System.Drawing.Point(12, 36);
            this.SinUs.Name = "SinUs";
            this.SinUs.Size = new System.Drawing.Size(75, 23);
            this.SinUs.TabIndex = 10;
            this.SinUs.Text = "BuildSin";
            this.SinUs.UseVisualStyleBackColor = true;
            this.SinUs.Click += new System.EventHandler(this.SinUs_Click);
            // 
            // open
            // 
            this.open.Location = new System.Drawing.Point(12, 95);
            this.open.Name = "open";
            this.open.Size = new System.Drawing.Size(75, 23);
            this.open.TabIndex = 14;
            this.open.Text = "Open";
            this.open.UseVisualStyleBackColor = true;
            this.open.Click += new System.EventHandler(this.open_Click);
            // 
            // sav
            // 
            this.sav.Location = new System.Drawing.Point(12, 65);
            this.sav.Name = "sav";
            this.sav.Size = new System.Drawing.Size(75, 23);
            this.sav.TabIndex = 13;
            this.sav.Text = "Save";
            this.sav.UseVisualStyleBackColor = true;
            this.sav.Click += new System.EventHandler(this.sav_Click);
            // 
            // Per
            // 
            this.Per.AutoSize = true;
            this.Per.Location = new System.Drawing.Point(12, 200);
            this.Per.Name = "Per";
            this.Per.Size = new System.Drawing.Size(84, 13);
            this.Per.TabIndex = 12;
            this.Per.Text = "Период=0,000п";
            // 
            // BT_
            // 
            this.BT_.Location = new System.Drawing.Point(12, 305);
            this.BT_.Mask = "00000";
            this.BT_.Name = "BT_";
            this.BT_.Size = new System.Drawing.Size(39, 20);
            this.BT_.TabIndex = 9;
            this.BT_.Text = "1000";
            this.BT_.ValidatingType = typeof(int);
            // 
            // AT_
            // 
            this.AT_.Location = new System.Drawing.Point(12, 261);
            this.AT_.Mask = "00000";
            this.AT_.Name = "AT_";
            this.AT_.Size = new System.Drawing.Size(39, 20);
            this.AT_.TabIndex = 8;
            this.AT_.Text = "0";
            this.AT_.ValidatingType = typeof(int);
            // 
            // A_
            // 
            this.A_.AutoSize = true;
            this.A_.Location = new System.Drawing.Point(12, 245);
            this.A_.Name = "A_";
            this.A_.Size = new System.Drawing.Size(13, 13);
            this.A_.TabIndex = 7;
            this.A_.Text = "a";
            // 
            // B_
            // 
            this.B_.AutoSize = true;
            this.B_.Location = new System.Drawing.Point(12, 289);
            this.B_.Name = "B_";
            this.B_.Size = new System.Drawing.Size(13, 13);
            this.B_.TabIndex = 6;
            this.B_.Text = "b";
            // 
            // Coordinates
            // 
            this.Coordinates.AutoSize = true;
            this.Coordinates.Location = new System.Drawing.Point(9, 0);
            this.Coordinates.Name = "Coordinates";
            this.Coordinates.Size = new System.Drawing.Size(0, 13);
            this.Coordinates.TabIndex = 3;
            // 
            // L2
            // 
            this.L2.AutoSize = true;
            this.L2.Location = new System.Drawing.Point(88, 158);
            this.L2.Name = "L2";
            this.L2.Size = new System.Drawing.Size(13, 13);
            this.L2.TabIndex = 2;
            this.L2.Text = "0";
            // 
            // L3
            // 
            this.L3.AutoSize = true;
            this.L3.Location = new System.Drawing.Point(88, 290);
            this.L3.Name = "L3";
            this.L3.Size = new System.Drawing.Size(25, 13);
            this.L3.TabIndex = 1;
            this.L3.Text = "256";
            // 
            // L1
            // 
            this.L1.AutoSize = true;
            this.L1.Location = new System.Drawing.Point(88, 0);
            this.L1.Name = "L1";
            this.L1.Size = new System.Drawing.Size(25, 13);
            this.L1.TabIndex = 0;
            this.L1.Text = "127";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.MainF_Load);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(115, 305);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(741, 28);
            this.panel2.TabIndex = 2;
            // 
            // Save
            // 
            this.Save.Filter = "files|*.f";
            this.Save.FileOk += new System.ComponentModel.CancelEventHandler(this.Save_FileOk);
            // 
            // openf
            // 
            this.openf.Filter = "files|*.f";
            this.openf.FileOk += new System.ComponentModel.CancelEventHandler(this.openf_FileOk);
            // 
            // Exp
            // 
            this.Exp.Location = new System.Drawing.Point(12, 124);
            this.Exp.Name = "Exp";
            this.Exp.Size = new System.Drawing.Size(75, 23);
            this.Exp.TabIndex = 15;
            this.Exp.Text = "Export";
            this.Exp.UseVisualStyleBackColor = true;
            this.Exp.Click += new System.EventHandler(this.Exp_Click);
            // 
            // Export
            // 
            this.Export.Filter = "txt|*.txt";
            this.Export.FileOk += new System.ComponentModel.CancelEventHandler(this.Export_FileOk);
            // 
            // Nu
            // 
            this.Nu.Location = new System.Drawing.Point(12, 153);
            this.Nu.Name = "Nu";
            this.Nu.Size = new System.Drawing.Size(75, 23);
            this.Nu.TabIndex = 16;
            this.Nu.Text = "Null";
            this.Nu.UseVisualStyleBackColor = true;
            this.Nu.Click += new System.EventHandler(this.Nu_Click);
            // 
            // MainF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(856, 333);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.Canvas);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainF";
            this.Resize += new System.EventHandler(this.MainF_Resize);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion
        private System.Windows.Forms.Panel Canvas;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label L2;
        private System.Windows.Forms.Label L3;
        private System.Windows.Forms.Label L1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label Coordinates;
        private System.Windows.Forms.MaskedTextBox BT_;
        private System.Windows.Forms.MaskedTextBox AT_;
        private System.Windows.Forms.Label A_;
        private System.Windows.Forms.Label B_;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button SinUs;
        private System.Windows.Forms.Label Per;
        private System.Windows.Forms.Button sav;
        private System.Windows.Forms.SaveFileDialog Save;
        private System.Windows.Forms.Button open;
        private System.Windows.Forms.OpenFileDialog openf;
        private System.Windows.Forms.Button Exp;
        private System.Windows.Forms.SaveFileDialog Export;
        private System.Windows.Forms.Button Nu;
    }
}
