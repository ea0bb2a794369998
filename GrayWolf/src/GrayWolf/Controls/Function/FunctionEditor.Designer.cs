namespace GrayWolf.Controls.Function
{
    partial class FunctionEditor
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
            this.checkedListBox_values = new System.Windows.Forms.CheckedListBox();
            this.comboBox_callingconvert = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.bn_makePublic = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tb_Publicer = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkedListBox_values
            // 
            this.checkedListBox_values.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkedListBox_values.FormattingEnabled = true;
            this.checkedListBox_values.HorizontalScrollbar = true;
            this.checkedListBox_values.Location = new System.Drawing.Point(0, 0);
            this.checkedListBox_values.Name = "checkedListBox_values";
            this.checkedListBox_values.Size = new System.Drawing.Size(174, 650);
            this.checkedListBox_values.TabIndex = 1;
            this.checkedListBox_values.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox_values_ItemCheck);
            this.checkedListBox_values.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkedListBox_values_MouseClick);
            this.checkedListBox_values.MouseEnter += new System.EventHandler(this.checkedListBox_values_MouseEnter);
            // 
            // comboBox_callingconvert
            // 
            this.comboBox_callingconvert.FormattingEnabled = true;
            this.comboBox_callingconvert.Location = new System.Drawing.Point(180, 33);
            this.comboBox_callingconvert.Name = "comboBox_callingconvert";
            this.comboBox_callingconvert.Size = new System.Drawing.Size(121, 21);
            this.comboBox_callingconvert.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(180, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "调用约定：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "使一切公共";
            // 
            // bn_makePublic
            // 
            this.bn_makePublic.Location = new System.Drawing.Point(23, 32);
            this.bn_makePublic.Name = "bn_makePublic";
            this.bn_makePublic.Size = new System.Drawing.Size(75, 23);
            this.bn_makePublic.TabIndex = 5;
            this.bn_makePublic.Text = "公共 ER";
            this.bn_makePublic.UseVisualStyleBackColor = true;
            this.bn_makePublic.Click += new System.EventHandler(this.bn_makePublic_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tb_Publicer);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.bn_makePublic);
            this.groupBox1.Location = new System.Drawing.Point(180, 106);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(432, 119);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "组框1";
            // 
            // tb_Publicer
            // 
            this.tb_Publicer.BackColor = System.Drawing.SystemColors.Control;
            this.tb_Publicer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_Publicer.Enabled = false;
            this.tb_Publicer.Location = new System.Drawing.Point(15, 61);
            this.tb_Publicer.Multiline = true;
            this.tb_Publicer.Name = "tb_Publicer";
            this.tb_Publicer.Size = new System.Drawing.Size(411, 52);
            this.tb_Publicer.TabIndex = 7;
            this.tb_Publicer.Text = "..........................";
            // 
            // FunctionEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox_callingconvert);
            this.Controls.Add(this.checkedListBox_values);
            this.Name = "函数编辑器";
            this.Size = new System.Drawing.Size(650, 650);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckedListBox checkedListBox_values;
        private System.Windows.Forms.ComboBox comboBox_callingconvert;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button bn_makePublic;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tb_Publicer;
    }
}
