/*
 * Saves the editor's selected object to disk through save dialogs. FireSave dispatches on the
 * object's runtime type: a UNAS or SodoAssembly is unwrapped to its Mono.Cecil AssemblyDefinition.
 * A SodoMethod lets the user choose between exporting its containing assembly or writing the
 * method's converted C# text. Every assembly path ends in the private AssemblyDefinition overload,
 * which asks for a file name and passes the assembly to baseSupport.SaveASM. Failures are reported
 * through Log.Log.SendError instead of being thrown to the caller.
 */
using System;
using System.IO;
using GrayWolf.Controls.dataUNAS_GUI;
using System.Windows.Forms;
using Mono.Cecil;
using Mono.Cecil.Cil;
using Mono.Support;
using Log;
using PlugInHost;


namespace GrayWolf.Support
{
	public class SaveSupport
	{
		/// <summary>
		/// onFile is only carried along for error text; the written path always comes from a save
		/// dialog.
		/// </summary>
		public static void FireSave(Object selectedObject, string onFile)
		{
			try
			{
				if (selectedObject == null)
				{
					Log.Log.SendError("Save Fail #k-0v898fd", false, true);
					return;
				}
				else if (selectedObject is UNAS)
				{
					Save((selectedObject as UNAS).MyAssembly, onFile);
				}
				else if (selectedObject is UNAS.SodoAssembly)
				{
					Save(selectedObject as UNAS.SodoAssembly, onFile);
				}
				else if (selectedObject is UNAS.SodoMethod)
				{
					// Yes exports the containing assembly, No writes C# text, and Cancel matches
					// no case, so nothing is saved.
					DialogResult dialogResult = MessageBox.Show("Export Main EXE/DLL", "Export Main Node", MessageBoxButtons.YesNoCancel);
					switch (dialogResult)
					{
						case DialogResult.No:
							SaveTargetCode(selectedObject as UNAS.SodoMethod);
							break;
						case DialogResult.Yes:
						case DialogResult.OK:
							Save(selectedObject as UNAS.SodoMethod, onFile);
							break;
					}
				}
				else 
				{
					Log.Log.SendError("Save File---Shit and FAN #87fgd87vf", false, false);
				}
			}
			catch
			{
				Log.Log.SendError("Save Fail #0v898fd", false, true);
				return;
			}
		}

		public static void Save(UNAS.SodoMethod myMethodIN, string onFile)
		{
			if (myMethodIN == null)
				return;
			// Goes from the method through its module to the owning assembly, so the whole
			// assembly is saved, not just this method.
			Save(myMethodIN.MyMethod.Module.Assembly, onFile);
		}

		public static void Save(UNAS.SodoAssembly assemblyIN, string onFile)
		{
			if (assemblyIN == null)
				return;
			Save(assemblyIN.MyAssembly, onFile);
		}

		static void Save(AssemblyDefinition assemblyIN, string onFile)
		{
			if (assemblyIN == null)
				return;

			SaveFileDialog sfileDialog = new SaveFileDialog();
			sfileDialog.InitialDirectory = Environment.CurrentDirectory;
			// The first filter entry is the dialog's default, so assemblies without an entry point
			// default to .dll and those with one default to .exe.
			if (assemblyIN.EntryPoint == null)
			{
				sfileDialog.Filter = "*.DLL|*.dll|EXE (*.exe)|*.exe";
			}
			else
			{
				sfileDialog.Filter = "EXE (*.exe)|*.exe|*.DLL|*.dll";
			}
			sfileDialog.FileName = assemblyIN.Name.Name + "-Edit";
			if (sfileDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					baseSupport.SaveASM(sfileDialog.FileName, assemblyIN);
				}
				catch
				{
					Log.Log.SendError(string.Concat("unable to save this assembly: ", onFile), false, true);
				}
			}
		}

		public static void SaveTargetCode(UNAS.SodoMethod methodIN)
		{
			if (methodIN == null)
				return;
			SaveFileDialog stargetDialog = new SaveFileDialog();
			stargetDialog.Filter = "Assembly files (*.cs)|*.cs";
			stargetDialog.InitialDirectory = Environment.CurrentDirectory;
			stargetDialog.FileName = methodIN.MyMethod.Name + ".cs";
			if (stargetDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{

					// FileMode.Create truncates an existing file. The file is closed even when the
					// conversion throws.
					using (FileStream stream = File.Open(stargetDialog.FileName, FileMode.Create))
					{
						TextWriter writer = new StreamWriter(stream);
						TextWriter codeWriter = null;
						// Without the conversion hook, the file is still created and holds the
						// text N/A.
						if (CodeConvert.ME.used_GetCodeCSharp)
						{
							codeWriter = CodeConvert.ME.fire_GetCodeCSharp(methodIN.MyMethod);
						}
						else
						{
							codeWriter = new StringWriter();
							codeWriter.Write("N/A");
						}
						// Write(object) writes codeWriter.ToString(), which for a StringWriter is
						// its buffered text. Close flushes it before the using block disposes the
						// stream.
						writer.Write(codeWriter);
						writer.Close();
					}
				}
				catch
				{
					Log.Log.SendError(string.Concat("unable to save this method: ", stargetDialog.FileName), false, true);
				}
			}
		}
	}
}
