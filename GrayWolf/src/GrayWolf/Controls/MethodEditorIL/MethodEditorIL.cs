/*
 * A WinForms control that shows one method's IL instructions in a grid beside a WPF view of the
 * method converted to C#, with editors for the selected instruction's opcode and operand.
 * LoadMethod pushes a method into the grid, operand editor and property grid. Edits from the
 * editors and the insert and delete buttons go back through DGV_IL, and then a source refresh is
 * queued. Refreshes run on one background thread that waits on codeUpdateSemaphore. nextMethod
 * holds only the latest pending method, so a burst of edits becomes one conversion. The checkbox
 * handlers share lockILVis so that the boxes they set in code do not run each other's logic.
 */
using static GrayWolf.Controls.dataUNAS_GUI.UNAS;
using Log;
using Mono.Cecil;
using Mono.Cecil.Cil;
using Mono.Cecil.Support;
using PlugInHost;
using System;
using System.Threading;
using System.Windows.Forms;

namespace GrayWolf.Controls.MethodEditorIL
{
   public partial class MethodEditorIL : UserControl, I_MethodExplorer
   {
      public MethodEditorIL()
      {
         InitializeComponent();
      }

      private void MethodEditorIL_Load(object sender, EventArgs e)
      {
         // The flag stays set through start-up, so the Checked assignments below do not run the
         // handlers' logic. SetCodeView runs before ShowIL because ShowIL checks whether the code
         // panel is collapsed.
         lockILVis = true;
         // in order for 'M_UI_Display_defull.plugin' to be loaded =)
         bool dumb = CodeConvert.ME.used_GetCodeCSharp;

         SetCodeView(true);
         ShowIL(true);
         SetIL_extra(false);
         cb_showSourceCode.Checked = true;
         cb_ShowIL.Checked = true;
         lockILVis = false;

         // The event can be raised off the UI thread, so the progress bar is changed through
         // Invoke. The handler is removed from the shared converter when this control is disposed.
         PlugInHost.IPlugInHost.changeState onDecode = (bool used) =>
         {
            progressBar1.Invoke(new d(() =>
            {
               progressBar1.Visible = used;
            }));
         };
         CodeConvert.ME.DecodeProcess += onDecode;
         Disposed += (s, a) => CodeConvert.ME.DecodeProcess -= onDecode;
      }

      /// <summary>
      /// Holds the loaded method; it is reset to null when LoadMethod gets null or a method without
      /// a body.
      /// </summary>
      SodoMethod _myMethodDefinition;

      public SodoMethod OnMethod
      {
         get { return _myMethodDefinition; }
      }

      string onFile = string.Empty;

      /// <summary>
      /// Starts at zero with a maximum count of one, and is released only when a pending method is
      /// posted. The same object is the lock for nextMethod and for creating the worker thread.
      /// </summary>
      SemaphoreSlim codeUpdateSemaphore = new SemaphoreSlim(0, 1);
      Thread CodeUpdateOnThread;

      /// <summary>
      /// Creates the worker thread once, with a double check under the lock. For a method with a
      /// body it fills the grid, loads the operand editor if the grid is visible, queues a code
      /// refresh if the code panel is visible, and returns. For null or a body-less method it
      /// clears the grid and the code text; in the body-less case the property grid keeps showing
      /// that method.
      /// </summary>
      public void LoadMethod(SodoMethod MethodIN)
      {
         // the first time a method is loaded we need to build some helper tools =)
         if (CodeUpdateOnThread == null)
            // we might be locking up all 8-helper threads =O
            lock (codeUpdateSemaphore)
               if (CodeUpdateOnThread == null)
                  build_CodeUpdateOnThread();

         if (MethodIN != null)
         {
            _myMethodDefinition = MethodIN;

            propertyGrid1.Invoke(new d(() =>
            {
               propertyGrid1.SelectedObject = MethodIN;
            }));

            if (MethodIN.MyMethod.Body != null)
            {
               DGV_IL.MyMethod = MethodIN;
               // update the operand editor...
               if (DGV_IL.Visible)
                  OperandEditor.LoadASM(MethodIN);
               if (splitContainer1.Panel2.Visible) UpdateSourceCodeTxt(MethodIN);
               return;
            }
         }

         _myMethodDefinition = null;
         DGV_IL.Clear();
         codeEditor1.Dispatcher.Invoke(new d(() =>
         {
            codeEditor1.Text = string.Empty;
         }));
      }


      /// <summary>
      /// Sends the selected instruction to the opcode editor, operand editor and property grid.
      /// pg_Operand shows the operand object, or nothing when no instruction is selected or it has
      /// no operand. Any failure is logged and swallowed.
      /// </summary>
      private void DGV_IL_SelectionChanged(object sender, EventArgs e)
      {
         try
         {
            this.Invoke(new d(() =>
            {
               var ins = DGV_IL.MyInstruction;
               opCodeEditor.SetOpCode(ins);
               OperandEditor.SetOperand(ins);
               propertyGrid1.SelectedObject = ins;
               if (ins != null && InstructionSupport.operand(ins) != null)
               {
                  pg_Operand.SelectedObject = InstructionSupport.operand(ins);
               }
               else
               {
                  pg_Operand.SelectedObject = null;
               }
            }));

         }
         catch { Log.Log.SendError("DGV_IL_SelectionChanged error #g43b5b"); }
      }

      /// <summary>
      /// The grid takes the new opcode first, then FireUpdate lets the operand editor react to it,
      /// and only then is the code refresh queued.
      /// </summary>
      private void opCodeEditor_OpCodeChanged(object sender, EventArgs e)
      {
         DGV_IL.ChangeOpCodeForCurrentInstruction(opCodeEditor.MyOpCode);
         OperandEditor.FireUpdate();
         UpdateSourceCodeTxt(OnMethod);
      }

      private void OperandEditor_OperandChanged(object sender, EventArgs e)
      {
         // Copies the operand held by OperandEditor's instruction into the grid's current
         // instruction.
         DGV_IL.ChangeOperandForCurrentInstruction(OperandEditor.MyInstruction.Operand);
         UpdateSourceCodeTxt(OnMethod);
      }



      // field used to track changes...
      SodoMethod nextMethod;

      // update the 'visual sourceCode' textbox...
      // ONLY upades the candidate methods...
      private void UpdateSourceCodeTxt(SodoMethod MethodIN)
      {
         // Null is ignored. Example: calls with methods A, B and C before the worker wakes: A sets
         // nextMethod and releases, while B and C only overwrite it. The worker wakes once and
         // converts C.
         if (MethodIN != null)
            lock (codeUpdateSemaphore)
            {
               if (nextMethod == null)
               {
                  nextMethod = MethodIN;
                  codeUpdateSemaphore.Release();
               }
               else
                  nextMethod = MethodIN;
            }
      }

      // build function to constantly spin for updates on the method retireving the code-writer
      private void build_CodeUpdateOnThread()
      {
         // Runs forever as a consumer: wait for a signal, take and clear nextMethod under the
         // lock, convert, then display.
         CodeUpdateOnThread = new Thread(objIN =>
         {
            while (true)
            {
               try
               {
                  codeUpdateSemaphore.Wait();

                  MethodDefinition MethodIt;

                  lock (codeUpdateSemaphore)
                  {
                     // Clearing nextMethod under the lock lets the next UpdateSourceCodeTxt
                     // release the semaphore again.
                     if (nextMethod == null)
                        continue;
                     else
                     {
                        MethodIt = nextMethod.MyMethod;
                        nextMethod = null;
                     }
                  }

                  // this is the target data-writer
                  System.IO.TextWriter dataWriter = null;

                  // update the 'cSharp code viewer' as well...
                  // if is no plugIn this should never ever work =/
                  // but any plugIn will get the code-writer as a text-level study thingy =)
                  if (CodeConvert.ME.used_GetCodeCSharp)
                  {
                     // The conversion runs on this background thread; only the text assignment is
                     // marshalled to the editor's WPF dispatcher.
                     dataWriter = CodeConvert.ME.fire_GetCodeCSharp(MethodIt);
                  }
                  else
                  {
                     dataWriter = new System.IO.StringWriter();
                     dataWriter.Write("N/A");
                  }

                  codeEditor1.Dispatcher.Invoke(new d(() =>
                  {
                     codeEditor1.Text = dataWriter.ToString();
                  }));
               }
               catch (Exception e) { Log_temp_load.SendError(e); }
            }
         });
         // A background thread does not keep the process alive once the forms close.
         CodeUpdateOnThread.IsBackground = true;
         CodeUpdateOnThread.Start();

      }

      /// <summary>
      /// Queues a refresh only when the code panel is shown and a method is loaded.
      /// </summary>
      public void UpdateMethod()
      {
         if (!splitContainer1.Panel2Collapsed && OnMethod != null)
            UpdateSourceCodeTxt(OnMethod);
      }

      private void bn_new_inst_Click(object sender, EventArgs e)
      {
         Mono.Cecil.Cil.OpCode myCustomCode = OpCodes.Nop;
         // Inserts a nop at the selected row's index, so it lands before that row.
         DGV_IL.InsertInstruction(Instruction.Create(myCustomCode), DGV_IL.SelectedRow);
         UpdateMethod();
      }

      private void DGV_IL_MouseEnter(object sender, EventArgs e)
      {
         OnMouseEnter(e);
      }

      private void bn_delete_Click(object sender, EventArgs e)
      {
         // The refresh after removal keeps the C# view in step with the grid.
         DGV_IL.RemoveInstruction(DGV_IL.SelectedRow);
         UpdateMethod();
      }

      /// <summary>
      /// Parameterless delegate used to wrap the lambdas passed to Invoke.
      /// </summary>
      private delegate void d();

      private void bn_new_inst_after_Click(object sender, EventArgs e)
      {
         Mono.Cecil.Cil.OpCode myCustomCode = OpCodes.Nop;
         // Inserts at the selected index plus one; with row 3 selected, the nop goes to index 4.
         DGV_IL.InsertInstruction(Instruction.Create(myCustomCode), DGV_IL.SelectedRow + 1);
         UpdateMethod();
      }

      /// <summary>
      /// Wraps an instruction so that its display text is the opcode name.
      /// </summary>
      private class inst
      {
         readonly Instruction myInst;

         public inst(Instruction instIN)
         {
            myInst = instIN;
         }

         public override string ToString()
         {
            return myInst.OpCode.ToString();
         }
      }

      private void cb_showSourceCode_CheckedChanged(object sender, EventArgs e)
      {
         SetCodeView(cb_showSourceCode.Checked);
         UpdateMethod();
         // The dark-text option is offered only while the code view is shown.
         cb_DarkCode.Visible = cb_showSourceCode.Checked;
      }

      void SetCodeView(bool showCodeview)
      {

         // If the IL panel is already collapsed and the code view is being hidden, cb_ShowIL is
         // checked so that its handler can reopen the IL panel and keep one panel visible.
         if (splitContainer1.Panel1Collapsed && !showCodeview)
         {
            cb_sub_showIL.Visible = showCodeview;
            cb_ShowIL.Checked = true;
         }
         else
            cb_sub_showIL.Visible = showCodeview;

         splitContainer1.Panel2Collapsed = !showCodeview;
         UpdateSourceCodeTxt(OnMethod);
      }

      /// <summary>
      /// Runs on either change of the box: it hides the IL panel and the edit panel and unchecks
      /// cb_ShowIL.
      /// </summary>
      private void cb_sub_showIL_CheckedChanged(object sender, EventArgs e)
      {
         if (lockILVis) return;

         lockILVis = true;
         SetIL_extra(false);
         ShowIL(false);
         cb_ShowIL.Checked = false;
         lockILVis = false;
      }

      private void cb_ShowIL_CheckedChanged(object sender, EventArgs e)
      {
         if (lockILVis) return;

         lockILVis = true;
         ShowIL(cb_ShowIL.Checked);
         lockILVis = false;
      }

      bool lockILVis;

      /// <summary>
      /// If the code panel is collapsed, checking cb_showSourceCode runs its handler, which
      /// lockILVis does not guard, and that reopens the code view.
      /// </summary>
      private void ShowIL(bool on)
      {
         if (splitContainer1.Panel2Collapsed)
            cb_showSourceCode.Checked = true;

         if (on)
            OperandEditor.LoadASM(OnMethod);
         splitContainer1.Panel1Collapsed = !on;

         // The box follows the editing panel, which SetIL_extra shows and hides together with
         // checking cb_IL_Edit0.
         cb_sub_showIL_extra.Checked = cb_IL_Edit0.Checked;
         // Hiding the IL panel while the code panel is collapsed would leave both hidden, so the
         // code view is reopened.
         if (!on && splitContainer1.Panel2Collapsed)
         {
            SetCodeView(true);
         }
      }

      private void cb_showIL_extra_CheckedChanged(object sender, EventArgs e)
      {
         if (lockILVis) return;

         lockILVis = true;
         SetIL_extra(cb_sub_showIL_extra.Checked);
         lockILVis = false;
      }

      /// <summary>
      /// Shows or hides the editing panel and swaps the top-row IL boxes with it, so only one set
      /// of controls is visible. The checked states are set to match.
      /// </summary>
      void SetIL_extra(bool showExtra)
      {
         panel2.Visible = showExtra;
         cb_IL_Edit0.Visible = !showExtra;
         cb_ShowIL.Visible = !showExtra;

         cb_ShowIL.Checked = !showExtra;
         cb_IL_Edit0.Checked = showExtra;

         cb_sub_showIL.Visible = cb_showSourceCode.Checked;
         cb_sub_showIL_extra.Checked = showExtra;
         cb_sub_showIL.Checked = true;
      }

      private void cb_IL_Edit0_CheckedChanged(object sender, EventArgs e)
      {
         if (lockILVis) return;
         lockILVis = true;

         SetIL_extra(cb_IL_Edit0.Checked);
         // When the IL grid is hidden, turning editing on also shows the grid, and turning it off
         // leaves the grid hidden.
         if (splitContainer1.Panel1Collapsed)
            ShowIL(cb_IL_Edit0.Checked);

         lockILVis = false;
      }

      /// <summary>
      /// Switches the code editor's text theme to match the box.
      /// </summary>
      private void cb_DarkCode_CheckedChanged(object sender, EventArgs e)
      {
         if (cb_DarkCode.Checked)
            codeEditor1.MakeTextDark();
         else codeEditor1.MakeTextLight();
      }
   }
}
