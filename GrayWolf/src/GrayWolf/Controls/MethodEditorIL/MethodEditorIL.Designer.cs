using GrayWolf.Controls.MethodEditorIL.DataGridView_IL;
using GrayWolf.Controls.MethodEditorIL.Operand;
using GrayWolf.Controls.MethodEditorIL.OpCode;
using System.Windows.Forms;

namespace GrayWolf.Controls.MethodEditorIL
{
    partial class MethodEditorIL : UserControl
    {
        /// <summary> 
        /// 必要的设计器变量。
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.bn_new_inst = new System.Windows.Forms.Button();
            this.bn_delete = new System.Windows.Forms.Button();
            this.bn_new_inst_after = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.DGV_IL = new GrayWolf.Controls.MethodEditorIL.DataGridView_IL.DataGridView_IL();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.codeEditor1 = new WPF_CodeEditor.CodeEditor();
            this.cb_showSourceCode = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cb_IL_Edit0 = new System.Windows.Forms.CheckBox();
            this.cb_ShowIL = new System.Windows.Forms.CheckBox();
            this.cb_DarkCode = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.pg_Operand = new System.Windows.Forms.PropertyGrid();
            this.cb_sub_showIL_extra = new System.Windows.Forms.CheckBox();
            this.cb_sub_showIL = new System.Windows.Forms.CheckBox();
            this.opCodeEditor = new GrayWolf.Controls.MethodEditorIL.OpCode.OpCodeEditor();
            this.OperandEditor = new GrayWolf.Controls.MethodEditorIL.Operand.OperandEditor();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // bn_new_inst
            // 
            this.bn_new_inst.Location = new System.Drawing.Point(87, -1);
            this.bn_new_inst.Name = "bn_new_inst";
            this.bn_new_inst.Size = new System.Drawing.Size(120, 23);
            this.bn_new_inst.TabIndex = 44;
            this.bn_new_inst.Text = "插入IL线之前";
            this.bn_new_inst.UseVisualStyleBackColor = true;
            this.bn_new_inst.Click += new System.EventHandler(this.bn_new_inst_Click);
            // 
            // bn_delete
            // 
            this.bn_delete.Location = new System.Drawing.Point(331, -1);
            this.bn_delete.Name = "bn_delete";
            this.bn_delete.Size = new System.Drawing.Size(75, 23);
            this.bn_delete.TabIndex = 45;
            this.bn_delete.Text = "删除IL线";
            this.bn_delete.UseVisualStyleBackColor = true;
            this.bn_delete.Click += new System.EventHandler(this.bn_delete_Click);
            // 
            // bn_new_inst_after
            // 
            this.bn_new_inst_after.Location = new System.Drawing.Point(213, -1);
            this.bn_new_inst_after.Name = "bn_new_inst_after";
            this.bn_new_inst_after.Size = new System.Drawing.Size(112, 23);
            this.bn_new_inst_after.TabIndex = 46;
            this.bn_new_inst_after.Text = "插入IL线之后";
            this.bn_new_inst_after.UseVisualStyleBackColor = true;
            this.bn_new_inst_after.Click += new System.EventHandler(this.bn_new_inst_after_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.DGV_IL);
            this.splitContainer1.Panel1MinSize = 0;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.progressBar1);
            this.splitContainer1.Panel2.Controls.Add(this.elementHost1);
            this.splitContainer1.Panel2MinSize = 0;
            this.splitContainer1.Size = new System.Drawing.Size(650, 522);
            this.splitContainer1.SplitterDistance = 272;
            this.splitContainer1.TabIndex = 47;
            // 
            // DGV_IL
            // 
            this.DGV_IL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV_IL.Location = new System.Drawing.Point(0, 0);
            this.DGV_IL.Margin = new System.Windows.Forms.Padding(4);
            this.DGV_IL.MyMethod = null;
            this.DGV_IL.Name = "DGV_IL";
            this.DGV_IL.Size = new System.Drawing.Size(272, 522);
            this.DGV_IL.TabIndex = 0;
            this.DGV_IL.SelectionChanged += new System.EventHandler(this.DGV_IL_SelectionChanged);
            this.DGV_IL.MouseEnter += new System.EventHandler(this.DGV_IL_MouseEnter);
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(0, 195);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(373, 140);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 1;
            this.progressBar1.Visible = false;
            // 
            // elementHost1
            // 
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(374, 522);
            this.elementHost1.TabIndex = 3;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = this.codeEditor1;
            // 
            // cb_showSourceCode
            // 
            this.cb_showSourceCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_showSourceCode.AutoSize = true;
            this.cb_showSourceCode.Checked = true;
            this.cb_showSourceCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_showSourceCode.Location = new System.Drawing.Point(576, 6);
            this.cb_showSourceCode.Name = "cb_showSourceCode";
            this.cb_showSourceCode.Size = new System.Drawing.Size(70, 17);
            this.cb_showSourceCode.TabIndex = 48;
            this.cb_showSourceCode.Text = "显示 C#";
            this.cb_showSourceCode.UseVisualStyleBackColor = true;
            this.cb_showSourceCode.CheckedChanged += new System.EventHandler(this.cb_showSourceCode_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.cb_IL_Edit0);
            this.panel1.Controls.Add(this.cb_ShowIL);
            this.panel1.Controls.Add(this.cb_showSourceCode);
            this.panel1.Controls.Add(this.cb_DarkCode);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 522);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(650, 173);
            this.panel1.TabIndex = 49;
            // 
            // cb_IL_Edit0
            // 
            this.cb_IL_Edit0.AutoSize = true;
            this.cb_IL_Edit0.Location = new System.Drawing.Point(75, 6);
            this.cb_IL_Edit0.Name = "cb_IL_Edit0";
            this.cb_IL_Edit0.Size = new System.Drawing.Size(56, 17);
            this.cb_IL_Edit0.TabIndex = 53;
            this.cb_IL_Edit0.Text = "IL 编辑";
            this.cb_IL_Edit0.UseVisualStyleBackColor = true;
            this.cb_IL_Edit0.CheckedChanged += new System.EventHandler(this.cb_IL_Edit0_CheckedChanged);
            // 
            // cb_ShowIL
            // 
            this.cb_ShowIL.AutoSize = true;
            this.cb_ShowIL.Location = new System.Drawing.Point(6, 6);
            this.cb_ShowIL.Name = "cb_ShowIL";
            this.cb_ShowIL.Size = new System.Drawing.Size(65, 17);
            this.cb_ShowIL.TabIndex = 50;
            this.cb_ShowIL.Text = "显示 IL";
            this.cb_ShowIL.UseVisualStyleBackColor = true;
            this.cb_ShowIL.CheckedChanged += new System.EventHandler(this.cb_ShowIL_CheckedChanged);
            // 
            // cb_DarkCode
            // 
            this.cb_DarkCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_DarkCode.AutoSize = true;
            this.cb_DarkCode.Location = new System.Drawing.Point(503, 6);
            this.cb_DarkCode.Name = "cb_DarkCode";
            this.cb_DarkCode.Size = new System.Drawing.Size(74, 17);
            this.cb_DarkCode.TabIndex = 54;
            this.cb_DarkCode.Text = "暗码";
            this.cb_DarkCode.UseVisualStyleBackColor = true;
            this.cb_DarkCode.CheckedChanged += new System.EventHandler(this.cb_DarkCode_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.splitContainer2);
            this.panel2.Controls.Add(this.cb_sub_showIL_extra);
            this.panel2.Controls.Add(this.cb_sub_showIL);
            this.panel2.Controls.Add(this.opCodeEditor);
            this.panel2.Controls.Add(this.bn_delete);
            this.panel2.Controls.Add(this.bn_new_inst);
            this.panel2.Controls.Add(this.OperandEditor);
            this.panel2.Controls.Add(this.bn_new_inst_after);
            this.panel2.Location = new System.Drawing.Point(1, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(644, 166);
            this.panel2.TabIndex = 49;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer2.Location = new System.Drawing.Point(409, 22);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.propertyGrid1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.pg_Operand);
            this.splitContainer2.Size = new System.Drawing.Size(232, 141);
            this.splitContainer2.SplitterDistance = 108;
            this.splitContainer2.TabIndex = 53;
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.HelpVisible = false;
            this.propertyGrid1.Location = new System.Drawing.Point(0, 0);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(232, 108);
            this.propertyGrid1.TabIndex = 41;
            this.propertyGrid1.ToolbarVisible = false;
            // 
            // pg_Operand
            // 
            this.pg_Operand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pg_Operand.HelpVisible = false;
            this.pg_Operand.Location = new System.Drawing.Point(0, 0);
            this.pg_Operand.Name = "pg_Operand";
            this.pg_Operand.Size = new System.Drawing.Size(232, 29);
            this.pg_Operand.TabIndex = 14;
            this.pg_Operand.ToolbarVisible = false;
            // 
            // cb_sub_showIL_extra
            // 
            this.cb_sub_showIL_extra.AutoSize = true;
            this.cb_sub_showIL_extra.Location = new System.Drawing.Point(5, 144);
            this.cb_sub_showIL_extra.Name = "cb_sub_showIL_extra";
            this.cb_sub_showIL_extra.Size = new System.Drawing.Size(56, 17);
            this.cb_sub_showIL_extra.TabIndex = 52;
            this.cb_sub_showIL_extra.Text = "IL编辑";
            this.cb_sub_showIL_extra.UseVisualStyleBackColor = true;
            this.cb_sub_showIL_extra.CheckedChanged += new System.EventHandler(this.cb_showIL_extra_CheckedChanged);
            // 
            // cb_sub_showIL
            // 
            this.cb_sub_showIL.AutoSize = true;
            this.cb_sub_showIL.Checked = true;
            this.cb_sub_showIL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_sub_showIL.Location = new System.Drawing.Point(5, 4);
            this.cb_sub_showIL.Name = "cb_sub_showIL";
            this.cb_sub_showIL.Size = new System.Drawing.Size(65, 17);
            this.cb_sub_showIL.TabIndex = 51;
            this.cb_sub_showIL.Text = "显示IL";
            this.cb_sub_showIL.UseVisualStyleBackColor = true;
            this.cb_sub_showIL.CheckedChanged += new System.EventHandler(this.cb_sub_showIL_CheckedChanged);
            // 
            // opCodeEditor
            // 
            this.opCodeEditor.BackColor = System.Drawing.Color.Transparent;
            this.opCodeEditor.Location = new System.Drawing.Point(27, 28);
            this.opCodeEditor.Margin = new System.Windows.Forms.Padding(4);
            this.opCodeEditor.MyInstruction = null;
            this.opCodeEditor.Name = "opCodeEditor";
            this.opCodeEditor.Size = new System.Drawing.Size(375, 57);
            this.opCodeEditor.TabIndex = 42;
            this.opCodeEditor.OpCodeChanged += new System.EventHandler(this.opCodeEditor_OpCodeChanged);
            // 
            // OperandEditor
            // 
            this.OperandEditor.Location = new System.Drawing.Point(8, 88);
            this.OperandEditor.Margin = new System.Windows.Forms.Padding(4);
            this.OperandEditor.MyInstruction = null;
            this.OperandEditor.Name = "操作数编辑";
            this.OperandEditor.Size = new System.Drawing.Size(398, 82);
            this.OperandEditor.TabIndex = 43;
            this.OperandEditor.OperandChanged += new System.EventHandler(this.OperandEditor_OperandChanged);
            // 
            // MethodEditorIL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Name = "方法编辑IL";
            this.Size = new System.Drawing.Size(650, 695);
            this.Load += new System.EventHandler(this.MethodEditorIL_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        GrayWolf.Controls.MethodEditorIL.DataGridView_IL.DataGridView_IL DGV_IL;
        OpCodeEditor opCodeEditor;
        OperandEditor OperandEditor;
        private Button bn_new_inst;
        private Button bn_delete;
        private Button bn_new_inst_after;
        private SplitContainer splitContainer1;
        private WPF_CodeEditor.CodeEditor codeEditor1;
        private CheckBox cb_showSourceCode;
        private Panel panel1;
        private PropertyGrid propertyGrid1;
        private CheckBox cb_ShowIL;
        private Panel panel2;
        private CheckBox cb_sub_showIL;
        private CheckBox cb_sub_showIL_extra;
        private CheckBox cb_IL_Edit0;
        private ProgressBar progressBar1;
        private SplitContainer splitContainer2;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private PropertyGrid pg_Operand;
        private CheckBox cb_DarkCode;
    }
}
