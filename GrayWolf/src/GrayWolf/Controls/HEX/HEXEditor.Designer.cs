namespace GrayWolf.Controls.HEX
{
    partial class HEXEditor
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
            this.tb_view = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tb_view
            // 
            this.tb_view.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_view.Font = new System.Drawing.Font("Courier New", 9F);
            this.tb_view.Multiline = true;
            this.tb_view.ReadOnly = true;
            this.tb_view.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tb_view.WordWrap = false;
            this.tb_view.Location = new System.Drawing.Point(0, 0);
            this.tb_view.Name = "tb_view";
            this.tb_view.Size = new System.Drawing.Size(650, 498);
            this.tb_view.TabIndex = 0;
            // 
            // HEXEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tb_view);
            this.Name = "十六进制编辑器";
            this.Size = new System.Drawing.Size(650, 498);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox tb_view;
    }
}
