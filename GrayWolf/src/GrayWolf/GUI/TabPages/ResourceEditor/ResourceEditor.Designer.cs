namespace GrayWolf.GUI.TabPages.ResourceEditor
{
    partial class ResourceEditor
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
            this.lv_view = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lv_view
            // 
            this.lv_view.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_view.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lv_view.FullRowSelect = true;
            this.lv_view.View = System.Windows.Forms.View.Details;
            this.lv_view.Location = new System.Drawing.Point(0, 0);
            this.lv_view.Name = "lv_view";
            this.lv_view.Size = new System.Drawing.Size(650, 498);
            this.lv_view.TabIndex = 0;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "名称";
            this.columnHeader1.Width = 200;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "类型";
            this.columnHeader2.Width = 200;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "大小";
            this.columnHeader3.Width = 200;
            // 
            // ResourceEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lv_view);
            this.Name = "资源编辑器";
            this.Size = new System.Drawing.Size(650, 498);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView lv_view;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
    }
}
