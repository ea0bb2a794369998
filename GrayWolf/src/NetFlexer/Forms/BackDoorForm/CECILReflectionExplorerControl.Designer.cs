namespace NetFlexer.Forms.BackDoorForm
{
    partial class CECILReflectionExplorerControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tabControl_Method = new System.Windows.Forms.TabControl();
            this.tabPage_Function = new System.Windows.Forms.TabPage();
            this.tabPage_IL = new System.Windows.Forms.TabPage();
            this.tabPage_HEX = new System.Windows.Forms.TabPage();
            this.tabPage_Variables = new System.Windows.Forms.TabPage();
            this.tabPage_ClassView = new System.Windows.Forms.TabPage();
            this.tabPage_classHACK = new System.Windows.Forms.TabPage();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.button_addFunction = new System.Windows.Forms.Button();
            this.tabPage_ResourceEditor = new System.Windows.Forms.TabPage();
            this.functionEditor1 = new GrayWolf.Controls.Function.FunctionEditor();
            this.methodEditor1 = new GrayWolf.Controls.MethodEditorIL.MethodEditorIL();
            this.hexEditor1 = new GrayWolf.Controls.HEX.HEXEditor();
            this.classViewer1 = new GrayWolf.Controls.TabPages.ClassViewer.ClassViewer();
            this.resourceEditor1 = new GrayWolf.GUI.TabPages.ResourceEditor.ResourceEditor();
            this.variableEditor1 = new GrayWolf.Controls.Variables.VariableEditor();
            this.tabControl_Method.SuspendLayout();
            this.tabPage_Function.SuspendLayout();
            this.tabPage_IL.SuspendLayout();
            this.tabPage_HEX.SuspendLayout();
            this.tabPage_Variables.SuspendLayout();
            this.tabPage_ClassView.SuspendLayout();
            this.tabPage_classHACK.SuspendLayout();
            this.tabPage_ResourceEditor.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl_Method
            // 
            this.tabControl_Method.Controls.Add(this.tabPage_Function);
            this.tabControl_Method.Controls.Add(this.tabPage_IL);
            this.tabControl_Method.Controls.Add(this.tabPage_HEX);
            this.tabControl_Method.Controls.Add(this.tabPage_ClassView);
            this.tabControl_Method.Controls.Add(this.tabPage_ResourceEditor);
            this.tabControl_Method.Controls.Add(this.tabPage_classHACK);
            this.tabControl_Method.Controls.Add(this.tabPage_Variables);
            this.tabControl_Method.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_Method.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl_Method.Location = new System.Drawing.Point(0, 0);
            this.tabControl_Method.Name = "tabControl_Method";
            this.tabControl_Method.SelectedIndex = 0;
            this.tabControl_Method.Size = new System.Drawing.Size(664, 537);
            this.tabControl_Method.TabIndex = 46;
            this.tabControl_Method.SelectedIndexChanged += new System.EventHandler(this.tabControl_Method_SelectedIndexChanged);
            // 
            // tabPage_Function
            // 
            this.tabPage_Function.Controls.Add(this.functionEditor1);
            this.tabPage_Function.Location = new System.Drawing.Point(4, 25);
            this.tabPage_Function.Name = "tabPage_Function";
            this.tabPage_Function.Size = new System.Drawing.Size(656, 508);
            this.tabPage_Function.TabIndex = 3;
            this.tabPage_Function.Text = "访问";
            this.tabPage_Function.UseVisualStyleBackColor = true;
            // 
            // tabPage_IL
            // 
            this.tabPage_IL.BackColor = System.Drawing.Color.Transparent;
            this.tabPage_IL.Controls.Add(this.methodEditor1);
            this.tabPage_IL.Location = new System.Drawing.Point(4, 29);
            this.tabPage_IL.Name = "tabPage_IL";
            this.tabPage_IL.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_IL.Size = new System.Drawing.Size(656, 504);
            this.tabPage_IL.TabIndex = 0;
            this.tabPage_IL.Text = "代码";
            this.tabPage_IL.UseVisualStyleBackColor = true;
            // 
            // tabPage_HEX
            // 
            this.tabPage_HEX.BackColor = System.Drawing.Color.Transparent;
            this.tabPage_HEX.Controls.Add(this.hexEditor1);
            this.tabPage_HEX.Location = new System.Drawing.Point(4, 29);
            this.tabPage_HEX.Name = "tabPage_HEX";
            this.tabPage_HEX.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_HEX.Size = new System.Drawing.Size(656, 504);
            this.tabPage_HEX.TabIndex = 1;
            this.tabPage_HEX.Text = "十六进制";
            this.tabPage_HEX.UseVisualStyleBackColor = true;
            // 
            // tabPage_Variables
            // 
            this.tabPage_Variables.Controls.Add(this.variableEditor1);
            this.tabPage_Variables.Location = new System.Drawing.Point(4, 29);
            this.tabPage_Variables.Name = "tabPage_Variables";
            this.tabPage_Variables.Size = new System.Drawing.Size(656, 504);
            this.tabPage_Variables.TabIndex = 4;
            this.tabPage_Variables.Text = "变量";
            this.tabPage_Variables.UseVisualStyleBackColor = true;
            // 
            // tabPage_ClassView
            // 
            this.tabPage_ClassView.Controls.Add(this.classViewer1);
            this.tabPage_ClassView.Location = new System.Drawing.Point(4, 29);
            this.tabPage_ClassView.Name = "tabPage_ClassView";
            this.tabPage_ClassView.Size = new System.Drawing.Size(656, 504);
            this.tabPage_ClassView.TabIndex = 5;
            this.tabPage_ClassView.Text = "类视图";
            this.tabPage_ClassView.UseVisualStyleBackColor = true;
            // 
            // tabPage_classHACK
            // 
            this.tabPage_classHACK.Controls.Add(this.richTextBox1);
            this.tabPage_classHACK.Controls.Add(this.button_addFunction);
            this.tabPage_classHACK.Location = new System.Drawing.Point(4, 29);
            this.tabPage_classHACK.Name = "tabPage_classHACK";
            this.tabPage_classHACK.Size = new System.Drawing.Size(656, 504);
            this.tabPage_classHACK.TabIndex = 6;
            this.tabPage_classHACK.Text = "类黑客";
            this.tabPage_classHACK.UseVisualStyleBackColor = true;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(4, 4);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(355, 326);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "";
            // 
            // button_addFunction
            // 
            this.button_addFunction.Location = new System.Drawing.Point(365, 88);
            this.button_addFunction.Name = "button_addFunction";
            this.button_addFunction.Size = new System.Drawing.Size(75, 39);
            this.button_addFunction.TabIndex = 0;
            this.button_addFunction.Text = "添加函数";
            this.button_addFunction.UseVisualStyleBackColor = true;
            this.button_addFunction.Click += new System.EventHandler(this.button_addFunction_Click);
            // 
            // tabPage_ResourceEditor
            // 
            this.tabPage_ResourceEditor.Controls.Add(this.resourceEditor1);
            this.tabPage_ResourceEditor.Location = new System.Drawing.Point(4, 29);
            this.tabPage_ResourceEditor.Name = "tabPage_ResourceEditor";
            this.tabPage_ResourceEditor.Size = new System.Drawing.Size(656, 504);
            this.tabPage_ResourceEditor.TabIndex = 7;
            this.tabPage_ResourceEditor.Text = "资源编辑器";
            this.tabPage_ResourceEditor.UseVisualStyleBackColor = true;
            // 
            // functionEditor1
            // 
            this.functionEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.functionEditor1.Location = new System.Drawing.Point(0, 0);
            this.functionEditor1.Margin = new System.Windows.Forms.Padding(4);
            this.functionEditor1.Name = "functionEditor1";
            this.functionEditor1.Size = new System.Drawing.Size(656, 508);
            this.functionEditor1.TabIndex = 0;
            // 
            // methodEditor1
            // 
            this.methodEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.methodEditor1.Location = new System.Drawing.Point(3, 3);
            this.methodEditor1.Margin = new System.Windows.Forms.Padding(4);
            this.methodEditor1.Name = "methodEditor1";
            this.methodEditor1.Size = new System.Drawing.Size(650, 498);
            this.methodEditor1.TabIndex = 45;
            // 
            // hexEditor1
            // 
            this.hexEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hexEditor1.Location = new System.Drawing.Point(3, 3);
            this.hexEditor1.Margin = new System.Windows.Forms.Padding(4);
            this.hexEditor1.Name = "hexEditor1";
            this.hexEditor1.Size = new System.Drawing.Size(650, 498);
            this.hexEditor1.TabIndex = 0;
            // 
            // classViewer1
            // 
            this.classViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.classViewer1.Location = new System.Drawing.Point(0, 0);
            this.classViewer1.Margin = new System.Windows.Forms.Padding(4);
            this.classViewer1.Name = "classViewer1";
            this.classViewer1.Size = new System.Drawing.Size(656, 504);
            this.classViewer1.TabIndex = 0;
            // 
            // resourceEditor1
            // 
            this.resourceEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resourceEditor1.Location = new System.Drawing.Point(0, 0);
            this.resourceEditor1.Margin = new System.Windows.Forms.Padding(4);
            this.resourceEditor1.Name = "resourceEditor1";
            this.resourceEditor1.Size = new System.Drawing.Size(656, 504);
            this.resourceEditor1.TabIndex = 0;
            // 
            // variableEditor1
            // 
            this.variableEditor1.Location = new System.Drawing.Point(0, 3);
            this.variableEditor1.Margin = new System.Windows.Forms.Padding(4);
            this.variableEditor1.Name = "variableEditor1";
            this.variableEditor1.Size = new System.Drawing.Size(583, 503);
            this.variableEditor1.TabIndex = 0;
            this.variableEditor1.Load += new System.EventHandler(this.variableEditor1_Load);
            // 
            // CECILReflectionExplorerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl_Method);
            this.Name = "CECILReflectionExplorerControl";
            this.Size = new System.Drawing.Size(664, 537);
            this.tabControl_Method.ResumeLayout(false);
            this.tabPage_Function.ResumeLayout(false);
            this.tabPage_IL.ResumeLayout(false);
            this.tabPage_HEX.ResumeLayout(false);
            this.tabPage_Variables.ResumeLayout(false);
            this.tabPage_ClassView.ResumeLayout(false);
            this.tabPage_classHACK.ResumeLayout(false);
            this.tabPage_ResourceEditor.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GrayWolf.Controls.MethodEditorIL.MethodEditorIL methodEditor1;
        private System.Windows.Forms.TabControl tabControl_Method;
        private System.Windows.Forms.TabPage tabPage_IL;
        private System.Windows.Forms.TabPage tabPage_HEX;
        private GrayWolf.Controls.HEX.HEXEditor hexEditor1;
        private System.Windows.Forms.TabPage tabPage_Function;
        private GrayWolf.Controls.Function.FunctionEditor functionEditor1;
        private System.Windows.Forms.TabPage tabPage_Variables;
        private GrayWolf.Controls.Variables.VariableEditor variableEditor1;
        private System.Windows.Forms.TabPage tabPage_ClassView;
        private GrayWolf.Controls.TabPages.ClassViewer.ClassViewer classViewer1;
        private System.Windows.Forms.TabPage tabPage_classHACK;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Button button_addFunction;
        private System.Windows.Forms.TabPage tabPage_ResourceEditor;
        private GrayWolf.GUI.TabPages.ResourceEditor.ResourceEditor resourceEditor1;
    }
}
