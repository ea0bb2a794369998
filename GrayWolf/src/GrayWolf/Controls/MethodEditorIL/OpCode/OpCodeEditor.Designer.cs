namespace GrayWolf.Controls.MethodEditorIL.OpCode
{
    partial class OpCodeEditor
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
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_opCode = new System.Windows.Forms.ComboBox();
            this.lb_def = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "操作码：";
            // 
            // comboBox_opCode
            // 
            this.comboBox_opCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_opCode.FormattingEnabled = true;
            this.comboBox_opCode.Location = new System.Drawing.Point(60, 3);
            this.comboBox_opCode.Name = "comboBox_opCode";
            this.comboBox_opCode.Size = new System.Drawing.Size(150, 21);
            this.comboBox_opCode.TabIndex = 1;
            this.comboBox_opCode.SelectionChangeCommitted += new System.EventHandler(this.comboBox_opCode_SelectionChangeCommitted);
            // 
            // lb_def
            // 
            this.lb_def.AutoEllipsis = true;
            this.lb_def.Location = new System.Drawing.Point(3, 30);
            this.lb_def.Name = "lb_def";
            this.lb_def.Size = new System.Drawing.Size(369, 24);
            this.lb_def.TabIndex = 2;
            // 
            // OpCodeEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lb_def);
            this.Controls.Add(this.comboBox_opCode);
            this.Controls.Add(this.label1);
            this.Name = "操作码编辑";
            this.Size = new System.Drawing.Size(375, 57);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_opCode;
        private System.Windows.Forms.Label lb_def;
    }
}
