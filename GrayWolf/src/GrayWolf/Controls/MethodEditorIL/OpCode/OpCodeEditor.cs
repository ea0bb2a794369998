/*
 * Fills a combo box with every public static opcode field of Cecil's OpCodes class, sorted by
 * name, and shows a text definition for the chosen opcode in a label. Definitions come from a
 * tab-separated resource text that is loaded once, on first lookup, into a dictionary keyed by
 * lower-case opcode name. SetOpCode selects the item matching an instruction without raising
 * OpCodeChanged, while a user's committed choice updates the label and then raises it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Mono.Cecil.Cil;

namespace GrayWolf.Controls.MethodEditorIL.OpCode {
  /// <summary>
  /// Picks an instruction's opcode from Cecil's list and shows its definition from OpCodes.txt.
  /// </summary>
  public partial class OpCodeEditor : UserControl {
    public OpCodeEditor() {
      InitializeComponent();
      List<Mono.Cecil.Cil.OpCode> opCodes = new List<Mono.Cecil.Cil.OpCode>();
      foreach (FieldInfo field in typeof(OpCodes).GetFields(BindingFlags.Public | BindingFlags.Static))
        opCodes.Add((Mono.Cecil.Cil.OpCode) field.GetValue(null));
      opCodes.Sort(new OpCodeSorter());
      foreach (Mono.Cecil.Cil.OpCode opCode in opCodes)
        this.comboBox_opCode.Items.Add(new OpCodeItem(opCode));
    }

    public Instruction MyInstruction { get; set; }

    /// <summary>
    /// The opcode chosen in the list.
    /// </summary>
    public Mono.Cecil.Cil.OpCode MyOpCode {
      // With nothing selected, SelectedItem is null and reading MyOpCode from it throws, so
      // callers need a selection first.
      get { return ((OpCodeItem) this.comboBox_opCode.SelectedItem).MyOpCode; }
    }

    /// <summary>
    /// Raised when the user picks another opcode, not when SetOpCode selects one.
    /// </summary>
    public event EventHandler OpCodeChanged;

    /// <summary>
    /// A null instruction clears the selection and label. Otherwise each item is compared with the
    /// instruction's opcode, a match is selected, and the label is refilled through GetOpCodeDef,
    /// which may load the resource on first use.
    /// </summary>
    public void SetOpCode(Instruction InstructionIN) {
      this.MyInstruction = InstructionIN;
      if (InstructionIN == null) {
        this.comboBox_opCode.SelectedIndex = -1;
        this.lb_def.Text = string.Empty;
        return;
      }
      foreach (OpCodeItem item in this.comboBox_opCode.Items) {
        if (item.MyOpCode == InstructionIN.OpCode)
          this.comboBox_opCode.SelectedItem = item;
      }
      this.lb_def.Text = this.GetOpCodeDef(InstructionIN.OpCode).ToString();
    }

    private void comboBox_opCode_SelectionChangeCommitted(object sender, EventArgs e) {
      this.lb_def.Text = this.GetOpCodeDef(this.MyOpCode).ToString();
      // The event field is null when nothing has subscribed, so it is checked before raising.
      if (this.OpCodeChanged != null)
        this.OpCodeChanged(this, EventArgs.Empty);
    }

    /// <summary>
    /// Shows an opcode in the list by its name.
    /// </summary>
    private class OpCodeItem {
      public readonly Mono.Cecil.Cil.OpCode MyOpCode;

      public OpCodeItem(Mono.Cecil.Cil.OpCode opCodeIN) {
        this.MyOpCode = opCodeIN;
      }

      /// <summary>
      /// The combo box shows this text for each item.
      /// </summary>
      public override string ToString() {
        return this.MyOpCode.Name;
      }
    }

    private Dictionary<string, OpCodeDecoder> m_OpCodeDef;
    private Dictionary<string, OpCodeDecoder> OpCodeDef {
      get {
        // On first read, each resource line is keyed by its second tab field in a SortedList, so
        // the dictionary is filled in key order. A duplicate second field or a line without a tab
        // throws.
        if (this.m_OpCodeDef == null) {
          try {
            this.m_OpCodeDef = new Dictionary<string, OpCodeDecoder>();
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            SortedList sortedList = new SortedList();
            using (StreamReader streamReader = new StreamReader(executingAssembly.GetManifestResourceStream("GrayWolf.Controls.TabPages.MethodEditorIL.OpCodeEditor.OpCodes.txt"))) {
              string str = streamReader.ReadLine();
              while (str != null) {
                try {
                  sortedList.Add(str.Split('\t')[1], str);
                }
                catch {
                  throw new Exception("Could not read line from OpCodes.txt (tab)");
                }
                str = streamReader.ReadLine();
              }
            }
            // Each decoder is stored under the lower-cased first word of its opcode field. Two
            // lines giving the same word, or a line with fewer than three fields, throw and fall
            // to the outer catch.
            foreach (string def in sortedList.Values) {
              OpCodeDecoder opCodeDec = new OpCodeDecoder(def.Split("\t".ToCharArray()));
              this.m_OpCodeDef.Add(opCodeDec.OpCode, opCodeDec);
            }
          }
          catch {
            // Not kept, so the next read tries again and reports the failure again.
            this.m_OpCodeDef = null;
            // The message lists every manifest resource name, which shows whether the expected
            // name exists; a missing resource gives a null stream, and StreamReader then throws.
            StringBuilder stringBuilder = new StringBuilder();
            foreach (string manifestResourceName in Assembly.GetExecutingAssembly().GetManifestResourceNames())
              stringBuilder.Append(manifestResourceName + Environment.NewLine);
            throw new Exception("Error accessing OpCodes.txt #d65f76g8hu9" + Environment.NewLine + stringBuilder.ToString());
          }
        }
        return this.m_OpCodeDef;
      }
    }

    public OpCodeDecoder GetOpCodeDef(Mono.Cecil.Cil.OpCode OpCodeIN) {
      // Underscores become dots for the lookup, so a_b is looked up as a.b. OpCodeDef is read
      // outside the try, so load errors reach the caller.
      if (this.OpCodeDef.ContainsKey(OpCodeIN.Name.Replace('_', '.')))
        return this.OpCodeDef[OpCodeIN.Name.Replace('_', '.')];
      OpCodeDecoder opCodeDecoder;
      try {
        // The fallback is built from the opcode's own data: Op1 0xFE and Op2 0x1 give HEX "0xFE
        // 0x01", the Code enum name becomes the lower-case OpCode, and Def is the text null.
        string[] strArray = new string[3]
        {
          "0x" + OpCodeIN.Op1.ToString("X").PadLeft(2, '0') + " 0x" + OpCodeIN.Op2.ToString("X").PadLeft(2, '0'),
          OpCodeIN.Code.ToString(),
          "null"
        };
        opCodeDecoder = new OpCodeDecoder(strArray);
      }
      catch {
        string[] strArray = new string[3]
        {
          "null",
          "null",
          "null"
        };
        opCodeDecoder = new OpCodeDecoder(strArray);
      }
      return opCodeDecoder;
    }

    public struct OpCodeDecoder {
      public string HEX;
      public string OpCode;
      public string Def;
      public string Extra;

      /// <summary>
      /// Needs at least three fields: hex, name with optional extra text, and definition. E.g.
      /// "ldc.i4 num" gives OpCode "ldc.i4" and Extra " num", keeping the leading space.
      /// </summary>
      public OpCodeDecoder(string[] v) {
        this.HEX = v[0].Trim();
        if (!v[1].Contains(" ")) {
          this.OpCode = v[1].Trim().ToLower();
          this.Extra = string.Empty;
        } else {
          this.OpCode = v[1].Trim().ToLower().Substring(0, v[1].IndexOf(' '));
          this.Extra = v[1].Trim().ToLower().Substring(v[1].IndexOf(' '));
        }
        this.Def = v[2].Trim();
      }

      public override string ToString() {
        return this.HEX + "-" + this.OpCode + "-" + this.Def;
      }
    }

    private struct OpCodeSorter : IComparer<Mono.Cecil.Cil.OpCode> {
      public int Compare(Mono.Cecil.Cil.OpCode x, Mono.Cecil.Cil.OpCode y) {
        // string.CompareTo compares by the current culture, so the list order follows it.
        return x.Name.CompareTo(y.Name);
      }
    }
  }
}
