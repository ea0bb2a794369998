namespace GrayWolf.Controls.MethodEditorIL.Operand
{
    partial class OperandEditor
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
            this.lb_operandType = new System.Windows.Forms.Label();
            this.tb_operand = new System.Windows.Forms.TextBox();
            this.bn_apply = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "操作数：";
            // 
            // lb_operandType
            // 
            this.lb_operandType.AutoSize = true;
            this.lb_operandType.Location = new System.Drawing.Point(60, 6);
            this.lb_operandType.Name = "lb_operandType";
            this.lb_operandType.Size = new System.Drawing.Size(0, 13);
            this.lb_operandType.TabIndex = 1;
            // 
            // tb_operand
            // 
            this.tb_operand.Location = new System.Drawing.Point(3, 26);
            this.tb_operand.Name = "tb_operand";
            this.tb_operand.Size = new System.Drawing.Size(310, 20);
            this.tb_operand.TabIndex = 2;
            // 
            // bn_apply
            // 
            this.bn_apply.Location = new System.Drawing.Point(319, 24);
            this.bn_apply.Name = "bn_apply";
            this.bn_apply.Size = new System.Drawing.Size(75, 23);
            this.bn_apply.TabIndex = 3;
            this.bn_apply.Text = "应用";
            this.bn_apply.UseVisualStyleBackColor = true;
            this.bn_apply.Click += new System.EventHandler(this.bn_apply_Click);
            // 
            // OperandEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bn_apply);
            this.Controls.Add(this.tb_operand);
            this.Controls.Add(this.lb_operandType);
            this.Controls.Add(this.label1);
            this.Name = "操作数编辑";
            this.Size = new System.Drawing.Size(398, 82);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lb_operandType;
        private System.Windows.Forms.TextBox tb_operand;
        private System.Windows.Forms.Button bn_apply;
    }
}
