/*
 * Lets a user view and edit the attribute flags of Mono.Cecil methods, types, fields, properties
 * and events wrapped in dataUNAS_GUI.UNAS objects, and can make whole assemblies, types, methods
 * or fields public. LoadTarget stores the target, clears fireME and hands off to a per-kind
 * loader. The loader fills the checked list through Builder.loadTarget and installs a fireME
 * delegate bound to that one definition. Checking or unchecking an item sends the flag name and
 * new state to fireME on a thread-pool thread; the delegate rewrites the attributes and reloads
 * the list on the UI thread. The make-public button works down from targetObject and then reloads
 * it, so targetObject, fireME and lockDownEventsFire are the state these paths share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Threading;
using System.Windows.Forms;


namespace GrayWolf.Controls.Function
{
    public partial class FunctionEditor : UserControl
    {
        /// <summary>
        /// Until LoadTarget is called the list is empty and fireME is null, so any check made
        /// before then changes nothing.
        /// </summary>
        public FunctionEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The object last passed to LoadTarget; FirePublicer reads it to choose what to make
        /// public and passes it back to LoadTarget to refresh the view.
        /// </summary>
        object targetObject;

        /// <summary>
        /// True while a change queued by ItemCheck is still running; the worker's finally block
        /// sets it back to false.
        /// </summary>
        bool lockDownEventsFire = false;

        /// <summary>
        /// Forwards a check change to fireME as (displayed flag name, is now checked). Only one
        /// change is in flight at a time: if the flag is already set, the event is dropped, so
        /// check events raised while a change is being applied do not write to the attributes.
        /// </summary>
        private void checkedListBox_values_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (fireME != null)
            {
                // fireME doubles as the lock object, so no lock is taken when no delegate is
                // installed; LoadTarget replacing the delegate also replaces the lock object.
                lock (fireME)//Lock out of event fireing while drawing
                {
                    if (lockDownEventsFire == true)
                    {
                        return;
                    }
                    lockDownEventsFire = true;
                }
                // The write runs on a thread-pool thread, so this handler returns before the
                // attributes change; fireME marshals its own list reload back with Invoke.
                ThreadPool.QueueUserWorkItem((a) =>
                    {
                        try
                        {
                            // Tested again because LoadTarget can set fireME to null between
                            // queuing and running.
                            if (fireME != null)
                            {
                                //Fire event when something has been done
                                fireME(checkedListBox_values.Items[e.Index].ToString(), e.NewValue == CheckState.Checked);
                            }
                        }
                        finally
                        {
                            // Reset in finally so that an exception from Enum.Parse or the
                            // attribute write does not leave every later check event blocked.
                            lockDownEventsFire = false;
                        }
                    });
            }
        }

        /// <summary>
        /// Load Our Target
        /// </summary>
        /// <param name='TargetIN'>The item you want the function editor to work on</param>
        public void LoadTarget(object TargetIN)
        {
            targetObject = TargetIN;
            // Cleared first so a delegate bound to the previous definition cannot write to it
            // after the target changes. Only the method, type, field and property loaders install
            // a new one; events, assemblies, UNAS objects and unknown targets get none, so checks
            // on them write nothing.
            fireME = null;
            // The kinds are tested in this order and the first match wins; the plain UNAS case is
            // tried last.
            if (targetObject is dataUNAS_GUI.UNAS.SodoAssembly)
            {
                LoadAssembly(TargetIN as dataUNAS_GUI.UNAS.SodoAssembly);
            }
            else if (TargetIN is dataUNAS_GUI.UNAS.SodoType)
            {
                LoadType(TargetIN as dataUNAS_GUI.UNAS.SodoType);
            }
            else if (TargetIN is dataUNAS_GUI.UNAS.SodoMethod)
            {
                LoadMethod(TargetIN as dataUNAS_GUI.UNAS.SodoMethod);
            }
            else if (TargetIN is dataUNAS_GUI.UNAS.SodoField)
            {
                LoadField(TargetIN as dataUNAS_GUI.UNAS.SodoField);
            }
            else if (TargetIN is dataUNAS_GUI.UNAS.SodoEvent)
            {
                LoadEvent(TargetIN as dataUNAS_GUI.UNAS.SodoEvent);
            }
            else if (TargetIN is dataUNAS_GUI.UNAS.SodoProperty)
            {
                LoadProperty(TargetIN as dataUNAS_GUI.UNAS.SodoProperty);
            }
            else if (TargetIN is dataUNAS_GUI.UNAS)
            {
                LoadUNAS(TargetIN as dataUNAS_GUI.UNAS);
            }
            else
            {
                // Any other object, including null, shows a single "error" entry; Invoke runs the
                // change on the list's UI thread.
                checkedListBox_values.Invoke((Action)(() =>
                {
                    checkedListBox_values.Items.Clear();
                    checkedListBox_values.Items.Add("error");
                }));
            }
        }


        /// <summary>
        /// Load a method's attributes into the tool
        /// </summary>
        /// <param name='MethodIN'>The method you want to use the Function Editor on</param>
        private void LoadMethod(dataUNAS_GUI.UNAS.SodoMethod MethodIN)
        {
            // For a null method the list is cleared and the calling-convention box holds one empty
            // entry; fireME stays null from LoadTarget.
            if (MethodIN != null)
            {
                // Fills the list with every positive MethodAttributes value, checked where all of
                // its bits are set on the method.
                Builder.loadTarget<Mono.Cecil.MethodAttributes>(checkedListBox_values, MethodIN.MyMethod.Attributes);
                fireME = delegate(string target, bool set)
                {
                    // The text is an item's displayed name, which Enum.Parse turns back into the
                    // flag value.
                    Mono.Cecil.MethodAttributes a = (Mono.Cecil.MethodAttributes)Enum.Parse(typeof(Mono.Cecil.MethodAttributes), target);

                    if (set)
                    {
                        // The access field holds one level, so checking one replaces the level
                        // before it instead of ORing the two together.
                        if ((a & Mono.Cecil.MethodAttributes.MemberAccessMask) != 0)
                        {
                            // Example: a Private (0x0001) Static (0x0010) method holds 0x0011;
                            // checking Public (0x0006) clears the access field to 0x0010 and the
                            // OR below gives 0x0016.
                            MethodIN.MyMethod.Attributes &= ~Mono.Cecil.MethodAttributes.MemberAccessMask;
                        }
                        MethodIN.MyMethod.Attributes |= a;
                    }
                    else
                    {
                        // Reached on uncheck, so the flag was shown as set and XOR removes its
                        // bits: 0x0016 ^ 0x0010 (Static) gives 0x0006. Family (0x0004) also shows
                        // checked on a Public method, and unchecking it gives 0x0006 ^ 0x0004 =
                        // 0x0002.
                        MethodIN.MyMethod.Attributes ^= a;
                    }
                    // Rebuilds the list from the written attributes, so the checks of an access
                    // level replaced above are updated as well.
                    checkedListBox_values.Invoke((Action)(() =>
                    {
                        Builder.loadTarget<Mono.Cecil.MethodAttributes>(checkedListBox_values, MethodIN.MyMethod.Attributes);
                    }));
                };

                // The box holds the names set as DataSource below, so the convention is selected by
                // its name.
                comboBox_callingconvert.DataSource = Enum.GetNames(typeof(Mono.Cecil.MethodCallingConvention));
                // This is the only loader that fills the box: it lists every
                // MethodCallingConvention name and selects the current one.
                comboBox_callingconvert.SelectedItem = MethodIN.MyMethod.CallingConvention.ToString();
            }
            else
            {

                // A null method leaves one empty convention entry and an empty list.
                comboBox_callingconvert.DataSource = new string[] { "" };
                checkedListBox_values.Items.Clear();
            }

        }

        /// <summary>
        /// Assemblies have no flag list here; both controls are emptied and targetObject keeps the
        /// assembly for the make-public button.
        /// </summary>
        private void LoadAssembly(dataUNAS_GUI.UNAS.SodoAssembly assemblyIN)
        {
            if (assemblyIN != null)
            {
                targetObject = assemblyIN;
            }
            comboBox_callingconvert.DataSource = new string[] { "" };
            checkedListBox_values.Items.Clear();
        }

        /// <summary>
        /// Same as LoadAssembly for a UNAS object: nothing to edit, but it can be made public.
        /// </summary>
        private void LoadUNAS(dataUNAS_GUI.UNAS unasIN)
        {
            if (unasIN != null)
            {
                targetObject = unasIN;
            }
            comboBox_callingconvert.DataSource = new string[] { "" };
            checkedListBox_values.Items.Clear();
        }

        /// <summary>
        /// Load a Type's attributes into the tool
        /// </summary>
        /// <param name='TypeIN'>The type you want to use the Function Editor on</param>
        private void LoadType(dataUNAS_GUI.UNAS.SodoType TypeIN)
        {
            if (TypeIN != null)
            {
                Builder.loadTarget<Mono.Cecil.TypeAttributes>(checkedListBox_values, TypeIN.MyType.Attributes);
                fireME = delegate(string target, bool set)
                {
                    Mono.Cecil.TypeAttributes a = (Mono.Cecil.TypeAttributes)Enum.Parse(typeof(Mono.Cecil.TypeAttributes), target);

                    if (set)
                    {
                        // VisibilityMask holds a single visibility value (Public 0x1, NestedPublic
                        // 0x2, NestedPrivate 0x3 and so on), so checking one replaces the old
                        // value instead of merging bits with it.
                        if ((a & Mono.Cecil.TypeAttributes.VisibilityMask) != 0)
                        {
                            TypeIN.MyType.Attributes &= ~Mono.Cecil.TypeAttributes.VisibilityMask;
                        }
                        TypeIN.MyType.Attributes = TypeIN.MyType.Attributes | a;
                    }
                    else
                    {
                        // Unchecking XORs the flag out of the current attributes, as in
                        // LoadMethod.
                        TypeIN.MyType.Attributes = TypeIN.MyType.Attributes ^ a;
                    }
                    checkedListBox_values.Invoke((Action)(() =>
                    {
                        Builder.loadTarget<Mono.Cecil.TypeAttributes>(checkedListBox_values, TypeIN.MyType.Attributes);
                    }));
                };
            }
            else
            {
                comboBox_callingconvert.DataSource = new string[] { "" };
                checkedListBox_values.Items.Clear();
            }
        }

        /// <summary>
        /// Load a Field's attributes into the tool
        /// </summary>
        /// <param name='FieldIN'>The Field you want to use the Function Editor on</param>
        private void LoadField(dataUNAS_GUI.UNAS.SodoField FieldIN)
        {
            if (FieldIN != null)
            {
                Builder.loadTarget<Mono.Cecil.FieldAttributes>(checkedListBox_values, FieldIN.MyField.Attributes);
                fireME = delegate(string target, bool set)
                {
                    Mono.Cecil.FieldAttributes a = (Mono.Cecil.FieldAttributes)Enum.Parse(typeof(Mono.Cecil.FieldAttributes), target);

                    if (set)
                    {
                        // FieldAccessMask has the same 3-bit layout as method access, so checking
                        // Public (0x0006) on a Private (0x0001) field leaves an access value of
                        // 0x0006 plus its other bits.
                        if ((a & Mono.Cecil.FieldAttributes.FieldAccessMask) != 0)
                        {
                            FieldIN.MyField.Attributes &= ~Mono.Cecil.FieldAttributes.FieldAccessMask;
                        }
                        FieldIN.MyField.Attributes |= a;
                    }
                    else
                    {
                        FieldIN.MyField.Attributes ^= a;
                    }
                    checkedListBox_values.Invoke((Action)(() =>
                    {
                        Builder.loadTarget<Mono.Cecil.FieldAttributes>(checkedListBox_values, FieldIN.MyField.Attributes);
                    }));
                };
            }
            else
            {
                comboBox_callingconvert.DataSource = new string[] { "" };
            }
        }

        /// <summary>
        /// Load a Property's attributes into the tool
        /// </summary>
        /// <param name='PropertyIN'>The Property you want to use the Function Editor on</param>
        private void LoadProperty(dataUNAS_GUI.UNAS.SodoProperty PropertyIN)
        {
            if (PropertyIN != null)
            {
                Builder.loadTarget<Mono.Cecil.PropertyAttributes>(checkedListBox_values, PropertyIN.MyProperty.Attributes);
                fireME = delegate(string target, bool set)
                {
                    Mono.Cecil.PropertyAttributes a = (Mono.Cecil.PropertyAttributes)Enum.Parse(typeof(Mono.Cecil.PropertyAttributes), target);

                    if (set)
                    {
                        // Property attributes have no access field, so checking only ORs the flag
                        // in.
                        PropertyIN.MyProperty.Attributes |= a;
                    }
                    else
                    {
                        PropertyIN.MyProperty.Attributes ^= a;
                    }
                    checkedListBox_values.Invoke((Action)(() =>
                    {
                        Builder.loadTarget<Mono.Cecil.PropertyAttributes>(checkedListBox_values, PropertyIN.MyProperty.Attributes);
                    }));
                };
            }
            else
            {
                comboBox_callingconvert.DataSource = new string[] { "" };
            }

        }

        /// <summary>
        /// Load a Event's attributes into the tool
        /// </summary>
        /// <param name='EventIN'>The Event you want to use the Function Editor on</param>
        private void LoadEvent(dataUNAS_GUI.UNAS.SodoEvent EventIN)
        {
            // Events are listed but not editable: no fireME is installed, so checking items here
            // changes nothing.
            if (EventIN != null)
            {
                Builder.loadTarget<Mono.Cecil.EventAttributes>(checkedListBox_values, EventIN.MyEvent.Attributes);
            }
            else
            {
                comboBox_callingconvert.DataSource = new string[] { "" };
            }

        }



        private void checkedListBox_values_MouseEnter(object sender, EventArgs e)
        {
            // Raises this control's own MouseEnter, so handlers on the editor also run when the
            // pointer enters the list.
            OnMouseEnter(e);
        }

        /// <summary>
        /// Writes one flag change to the loaded definition and refreshes the list. Loaders set it,
        /// LoadTarget clears it, and ItemCheck also locks on it.
        /// </summary>
        Action<string, bool> fireME = null;



        private void bn_makePublic_Click(object sender, EventArgs e)
        {
            // The returned status or error text is shown in the read-only text box under the
            // button.
            tb_Publicer.Text = FirePublicer();

        }

        /// <summary>
        /// Makes the current target public, along with everything below it for assemblies, UNAS
        /// objects and types, then reloads it so the list shows the new flags. Properties, events
        /// and null give "none". Any exception becomes an error message instead of propagating.
        /// </summary>
        private string FirePublicer()
        {
            string returnMe = "";
            try
            {
                if (targetObject is dataUNAS_GUI.UNAS.SodoAssembly)
                {
                    MakeAssemblyPublic(targetObject as dataUNAS_GUI.UNAS.SodoAssembly, true);
                    returnMe = targetObject.ToString() + " is now all Public";
                }
                else if (targetObject is dataUNAS_GUI.UNAS)
                {
                    MakeAssemblyPublic(targetObject as dataUNAS_GUI.UNAS, true);
                    returnMe = targetObject.ToString() + " is now all Public";
                }
                else if (targetObject is dataUNAS_GUI.UNAS.SodoType)
                {
                    MakeTypePublic(targetObject as dataUNAS_GUI.UNAS.SodoType, true);
                    returnMe = targetObject.ToString() + " is now all Public";
                }
                else if (targetObject is dataUNAS_GUI.UNAS.SodoMethod)
                {
                    MakeMethodPublic(targetObject as dataUNAS_GUI.UNAS.SodoMethod, true);
                    returnMe = targetObject.ToString() + " is now all Public";
                }
                else if (targetObject is dataUNAS_GUI.UNAS.SodoField)
                {
                    MakeFieldPublic(targetObject as dataUNAS_GUI.UNAS.SodoField, true);
                    returnMe = targetObject.ToString() + " is now all Public";
                }
                else
                {
                    returnMe = "none";
                }
                // Reloading through LoadTarget also installs a fresh fireME for the same
                // definition.
                LoadTarget(targetObject);
                return returnMe;
            }
            catch
            {
                // Each part of the error text is appended in its own try, because targetObject may
                // be null or its ToString may throw; whatever can be read is kept.
                StringBuilder MyStr = new StringBuilder();
                MyStr.Append("ERROR - Make Publick fail on");
                try
                {
                    MyStr.Append("(ToString=" + targetObject.ToString() + ")");
                }
                catch { };
                try
                {
                    MyStr.Append("(Type=" + targetObject.GetType() + ")");
                }
                catch { };
                MyStr.Append("#87tf78ds");
                return MyStr.ToString();
            }
        }

        /// <summary>
        /// Covers only each module's top-level types; MakeTypePublic reaches nested types itself
        /// when recursive is true.
        /// </summary>
        private void MakeAssemblyPublic(dataUNAS_GUI.UNAS.SodoAssembly target, bool recursive)
        {
            foreach (Mono.Cecil.ModuleDefinition module in target.MyAssembly.Modules)
            {
                foreach (Mono.Cecil.TypeDefinition type in module.Types)
                {
                    MakeTypePublic(new dataUNAS_GUI.UNAS.SodoType(type), recursive);
                }
            }
        }

        /// <summary>
        /// Makes the UNAS object's own assembly public, then each entry of AssemblyReferenceList
        /// that is an AssemblyDefinition; entries of other kinds are skipped.
        /// </summary>
        private void MakeAssemblyPublic(dataUNAS_GUI.UNAS target, bool recursive)
        {
            foreach (Mono.Cecil.ModuleDefinition module in target.MyAssembly.MyAssembly.Modules)
            {
                foreach (Mono.Cecil.TypeDefinition type in module.Types) //the work
                {
                    MakeTypePublic(new dataUNAS_GUI.UNAS.SodoType(type), recursive);
                }
            }
            if (target.AssemblyReferenceList.Count > 0)
            {
                object[] MyReferences = target.AssemblyReferenceList.ToArray();
                foreach (object buffer in MyReferences)
                {
                    if (buffer is Mono.Cecil.AssemblyDefinition)
                    {
                        foreach (Mono.Cecil.ModuleDefinition module in ((Mono.Cecil.AssemblyDefinition)buffer).Modules)
                        {
                            foreach (Mono.Cecil.TypeDefinition type in module.Types) //the work
                            {
                                MakeTypePublic(new dataUNAS_GUI.UNAS.SodoType(type), recursive);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the visibility bits, then sets Public on a top-level type and NestedPublic on a
        /// nested one. Property and event accessors are reached through Methods, so they are
        /// handled as methods.
        /// </summary>
        private void MakeTypePublic(dataUNAS_GUI.UNAS.SodoType target, bool recursive)
        {
            // Example: a nested NestedPrivate (0x3) type becomes NestedPublic (0x2), and a
            // top-level NotPublic (0x0) type becomes Public (0x1); bits outside the mask, such as
            // Sealed, are kept.
            target.MyType.Attributes = (target.MyType.Attributes & ~Mono.Cecil.TypeAttributes.VisibilityMask) | (target.MyType.IsNested ? Mono.Cecil.TypeAttributes.NestedPublic : Mono.Cecil.TypeAttributes.Public);
            // With recursive set, every method and field is made public, and nested types are
            // handled by this same method to any depth.
            if (recursive)
            {
                foreach (Mono.Cecil.MethodDefinition MyMethod in target.MyType.Methods)
                {
                    MakeMethodPublic(new dataUNAS_GUI.UNAS.SodoMethod(MyMethod), recursive);
                }
                foreach (Mono.Cecil.FieldDefinition MyField in target.MyType.Fields)
                {
                    MakeFieldPublic(new dataUNAS_GUI.UNAS.SodoField(MyField), recursive);
                }
                foreach (Mono.Cecil.TypeDefinition MyType in target.MyType.NestedTypes)
                {
                    MakeTypePublic(new dataUNAS_GUI.UNAS.SodoType(MyType), recursive);
                }
            }
        }

        private void MakeMethodPublic(dataUNAS_GUI.UNAS.SodoMethod target, bool recursive)
        {
            //removing private
            //ADDING public
            Mono.Cecil.MethodAttributes set_A;
            // OR then XOR with Private clears bit 0x0001 whatever its old state; ORing Public
            // (0x0006) then sets the other two access bits, so the access field always ends as
            // 0x0006. Example: Family 0x0004 becomes 0x0005, then 0x0004, then 0x0006.
            set_A = target.MyMethod.Attributes | Mono.Cecil.MethodAttributes.Private;
            set_A = set_A ^ Mono.Cecil.MethodAttributes.Private;
            set_A = set_A | Mono.Cecil.MethodAttributes.Public;
            target.MyMethod.Attributes = set_A;
        }

        private void MakeFieldPublic(dataUNAS_GUI.UNAS.SodoField target, bool recursive)
        {
            //removing private
            //ADDING public
            Mono.Cecil.FieldAttributes set_A;
            // Same steps on the field access bits: Assembly (0x0003) becomes 0x0003, then 0x0002,
            // then 0x0006 (Public).
            set_A = target.MyField.Attributes | Mono.Cecil.FieldAttributes.Private;
            set_A = set_A ^ Mono.Cecil.FieldAttributes.Private;
            set_A = set_A | Mono.Cecil.FieldAttributes.Public;
            target.MyField.Attributes = set_A;
        }

        /// <summary>
        /// Toggles the check of the selected item on a click; SetItemChecked raises ItemCheck,
        /// which passes the change on to fireME.
        /// </summary>
        private void checkedListBox_values_MouseClick(object sender, MouseEventArgs e)
        {
            if (checkedListBox_values.SelectedItem != null)
                checkedListBox_values.SetItemChecked(checkedListBox_values.SelectedIndex, !checkedListBox_values.GetItemChecked(checkedListBox_values.SelectedIndex));
        }



        /// <summary>
        /// Converts between an attribute enum value and the check list: loadTarget shows a value,
        /// CheckedValues reads the checked entries back.
        /// </summary>
        private static class Builder
        {
            /// <summary>
            /// Keeps the enum value in Data for CheckedValues. ToString gives the name that is displayed and
            /// that fireME parses.
            /// </summary>
            private struct listBoxVal
            {
                //- atributes
                public object Data;

                public string name;
                /// <summary>
                /// The stripped flag name is both what the list displays and what fireME passes to
                /// Enum.Parse.
                /// </summary>
                public override string ToString()
                {
                    return name;
                }
            }

            /// <summary>
            /// Clears and refills the list on its UI thread, one entry per positive value of
            /// TAttributes, checked when all its bits are present. For a Public method (0x0006),
            /// Family (0x0004) and FamANDAssem (0x0002) are checked too, as subsets; Assembly
            /// (0x0003) is not, since 0x0006 &amp; 0x0003 is 0x0002.
            /// </summary>
            public static void loadTarget<TAttributes>(CheckedListBox listBoxIN, TAttributes attributesIN)
            {
                listBoxIN.Invoke((Action)(() =>
                    {
                        listBoxIN.Items.Clear();
                        //- get how flags are set
                        long flagsNow = Convert.ToInt64(attributesIN); //all flags set for this type


                        //- run through all our flags, (most likely every bit)
                        foreach (object flag in Enum.GetValues(typeof(TAttributes)))
                        {
                            //- get flag as long
                            long flagVal = Convert.ToInt64(flag);
                            //- if flag value is 0, skip (acess restriction value is first item in list)
                            if (flagVal <= 0)
                            {
                                // Zero and negative values are never listed, since a zero value
                                // passes the bit test for any attributes.
                                continue;
                            }
                            //- is flag set for our object
                            bool isFlagSet = (flagsNow & flagVal) == flagVal; //totaled must equal when tested
                            //- add to the display list
                            string flagName = flag.ToString();
                            // Removes these leading name groups from the displayed text, which is
                            // also the text later parsed by fireME.
                            if (flagName.Contains("CompilerControlled, "))
                            {
                                flagName = flagName.Replace("CompilerControlled, ", "");
                            }
                            if (flagName.Contains("AutoLayout, AnsiClass, NotPublic, "))
                            {
                                flagName = flagName.Replace("AutoLayout, AnsiClass, NotPublic, ", "");
                            }
                            if (flagName.Contains("AnsiClass, NotPublic, AutoLayout, "))
                            {
                                flagName = flagName.Replace("AnsiClass, NotPublic, AutoLayout, ", "");
                            }

                            // Stores the boxed enum value for CheckedValues alongside the name
                            // that is shown.
                            listBoxVal newVal = new listBoxVal()
                            {
                                Data = flag,
                                name = flagName
                            };
                            listBoxIN.Items.Add(newVal, isFlagSet);
                        }

                    }));
            }

            /// <summary>
            /// Returns the Data of each checked entry cast to TAttributes, in list order; with
            /// nothing checked it returns an empty array.
            /// </summary>
            public static TAttributes[] CheckedValues<Type, TAttributes>(CheckedListBox.CheckedItemCollection ItemList)
            {
                List<TAttributes> buildList = new List<TAttributes>();
                foreach (listBoxVal item in ItemList)
                {
                    TAttributes newVal = (TAttributes)item.Data;
                    buildList.Add(newVal);
                }
                return buildList.ToArray();
            }
        }
    }
}
