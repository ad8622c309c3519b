namespace SimpleSave
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.openReplays = new System.Windows.Forms.Button();
            this.openMpSaves = new System.Windows.Forms.Button();
            this.openSpSaves = new System.Windows.Forms.Button();
            this.saveReplays = new System.Windows.Forms.CheckBox();
            this.saveMp = new System.Windows.Forms.CheckBox();
            this.saveSp = new System.Windows.Forms.CheckBox();
            this.stw = new System.Windows.Forms.RadioButton();
            this.napoleon = new System.Windows.Forms.RadioButton();
            this.empire = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.deleteAfter = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.button1.Location = new System.Drawing.Point(0, 260);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(284, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "go";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.start_Click);
            // 
            // openReplays
            // 
            this.openReplays.Location = new System.Drawing.Point(173, 172);
            this.openReplays.Name = "openReplays";
            this.openReplays.Size = new System.Drawing.Size(75, 23);
            this.openReplays.TabIndex = 18;
            this.openReplays.Text = "open";
            this.openReplays.UseVisualStyleBackColor = true;
            this.openReplays.Click += new System.EventHandler(this.openReplays_Click);
            // 
            // openMpSaves
            // 
            this.openMpSaves.Location = new System.Drawing.Point(173, 143);
            this.openMpSaves.Name = "openMpSaves";
            this.openMpSaves.Size = new System.Drawing.Size(75, 23);
            this.openMpSaves.TabIndex = 17;
            this.openMpSaves.Text = "open";
            this.openMpSaves.UseVisualStyleBackColor = true;
            this.openMpSaves.Click += new System.EventHandler(this.openMpSaves_Click);
            // 
            // openSpSaves
            // 
            this.openSpSaves.Location = new System.Drawing.Point(173, 114);
            this.openSpSaves.Name = "openSpSaves";
            this.openSpSaves.Size = new System.Drawing.Size(75, 23);
            this.openSpSaves.TabIndex = 16;
            this.openSpSaves.Text = "open";
            this.openSpSaves.UseVisualStyleBackColor = true;
            this.openSpSaves.Click += new System.EventHandler(this.openSpSaves_Click);
            // 
            // saveReplays
            // 
            this.saveReplays.AutoSize = true;
            this.saveReplays.Checked = true;
            this.saveReplays.CheckState = System.Windows.Forms.CheckState.Checked;
            this.saveReplays.Location = new System.Drawing.Point(35, 176);
            this.saveReplays.Name = "saveReplays";
            this.saveReplays.Size = new System.Drawing.Size(64, 17);
            this.saveReplays.TabIndex = 15;
            this.saveReplays.Text = "Replays";
            this.saveReplays.UseVisualStyleBackColor = true;
            // 
            // saveMp
            // 
            this.saveMp.AutoSize = true;
            this.saveMp.Checked = true;
            this.saveMp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.saveMp.Location = new System.Drawing.Point(35, 147);
            this.saveMp.Name = "saveMp";
            this.saveMp.Size = new System.Drawing.Size(99, 17);
            this.saveMp.TabIndex = 14;
            this.saveMp.Text = "MP savegames";
            this.saveMp.UseVisualStyleBackColor = true;
            // 
            // saveSp
            // 
            this.saveSp.AutoSize = true;
            this.saveSp.Location = new System.Drawing.Point(35, 118);
            this.saveSp.Name = "saveSp";
            this.saveSp.Size = new System.Drawing.Size(97, 17);
            this.saveSp.TabIndex = 13;
            this.saveSp.Text = "SP savegames";
            this.saveSp.UseVisualStyleBackColor = true;
            // 
            // stw
            // 
            this.stw.AutoSize = true;
            this.stw.Checked = true;
            this.stw.Location = new System.Drawing.Point(92, 28);
            this.stw.Name = "stw";
            this.stw.Size = new System.Drawing.Size(71, 17);
            this.stw.TabIndex = 19;
            this.stw.TabStop = true;
            this.stw.Text = "Shogun 2";
            this.stw.UseVisualStyleBackColor = true;
            this.stw.CheckedChanged += new System.EventHandler(this.stw_CheckedChanged);
            // 
            // napoleon
            // 
            this.napoleon.AutoSize = true;
            this.napoleon.Location = new System.Drawing.Point(92, 51);
            this.napoleon.Name = "napoleon";
            this.napoleon.Size = new System.Drawing.Size(71, 17);
            this.napoleon.TabIndex = 20;
            this.napoleon.Text = "Napoleon";
            this.napoleon.UseVisualStyleBackColor = true;
            this.napoleon.CheckedChanged += new System.EventHandler(this.napoleon_CheckedChanged);
            // 
            // empire
            // 
            this.empire.AutoSize = true;
            this.empire.Location = new System.Drawing.Point(92, 74);
            this.empire.Name = "empire";
            this.empire.Size = new System.Drawing.Size(57, 17);
            this.empire.TabIndex = 21;
            this.empire.Text = "Empire";
            this.empire.UseVisualStyleBackColor = true;
            this.empire.CheckedChanged += new System.EventHandler(this.empire_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(56, 225);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "keep up to";
            // 
            // deleteAfter
            // 
            this.deleteAfter.Location = new System.Drawing.Point(120, 222);
            this.deleteAfter.Name = "deleteAfter";
            this.deleteAfter.Size = new System.Drawing.Size(29, 20);
            this.deleteAfter.TabIndex = 23;
            this.deleteAfter.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(155, 225);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 13);
            this.label2.TabIndex = 24;
            this.label2.Text = "save games";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 283);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.deleteAfter);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.empire);
            this.Controls.Add(this.napoleon);
            this.Controls.Add(this.stw);
            this.Controls.Add(this.openReplays);
            this.Controls.Add(this.openMpSaves);
            this.Controls.Add(this.openSpSaves);
            this.Controls.Add(this.saveReplays);
            this.Controls.Add(this.saveMp);
            this.Controls.Add(this.saveSp);
            this.Controls.Add(this.button1);
            this.Name = "Form1";
            this.Text = "Backup Autosaves";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button openReplays;
        private System.Windows.Forms.Button openMpSaves;
        private System.Windows.Forms.Button openSpSaves;
        private System.Windows.Forms.CheckBox saveReplays;
        private System.Windows.Forms.CheckBox saveMp;
        private System.Windows.Forms.CheckBox saveSp;
        private System.Windows.Forms.RadioButton stw;
        private System.Windows.Forms.RadioButton napoleon;
        private System.Windows.Forms.RadioButton empire;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox deleteAfter;
        private System.Windows.Forms.Label label2;
    }
}
