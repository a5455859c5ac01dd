/*
 * Turns one script command, named by its kind and Guid, into the text line shown in the script
 * view, and deletes or copies that command's stored record. Each built-in kind keeps its records
 * in its own flat string list, where a record is the Guid line followed by its fields at fixed
 * offsets, so field n of a record is read at IndexOf(Guid) + n. GetFunctionOffsets supplies the
 * list and field count for a kind, which DeleteFunction and both clipboard methods use.
 * RehashIndents then derives one indent per rendered line, and the rest of the file holds memo
 * text flattening and the form's constructors and metaclass.
 */
namespace qualara {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Vcl.Classes;
    using Borland.Vcl.Forms;
    using Borland.Vcl.StdCtrls;
    using Borland.Vcl.SysUtils;
    #pragma warning disable
    public partial class Tui : TForm {

        /// <summary>
        /// Removes a record from its kind's list: the Guid line plus the Count field lines after
        /// it.
        /// </summary>
        public void DeleteFunction(string Kind, string Guid) {
            int Offset;
            int Index;
            int Count = 0;
            TStringList List = default(TStringList);
            // List and Count come back from GetFunctionOffsets for this kind; Count is the number
            // of fields stored after the Guid.
            GetFunctionOffsets(Kind, ref List, ref Count);
            if ((object)List != null) {
                Offset = List.IndexOf(Guid);
            } else {
                Offset = 0;
            }
            // One more than the field count, so the Guid line goes too: with 2 fields, 3 lines are
            // deleted.
            Count += 1;
            // Deleting at the same Offset each time works because every deletion shifts the next
            // line of the record up into that position.
            for (Index = 1; Index <= Count; ++Index) {
                List.Delete(Offset);
            }
        }
    
        /// <summary>
        /// Builds the display line for one command; each branch reads fields relative to the Guid's
        /// position in that kind's list.
        /// </summary>
        public string RenderFunction(string Kind, string Guid) {
            string Result=null;
            string Part="";
            // Kinds listed after the separator entry in Actions are plugin actions; a kind missing
            // from Actions gives -1 and falls through to the built-in branches.
            if (this.Actions.Items.IndexOf(Kind) > this.Actions.Items.IndexOf("-----------oOo-----------")) {
                // A plugin line is the PlugScript entry at the kind's position in PlugAct; the
                // Guid is not used, so every command of one plugin kind renders the same text.
                return mplugins.Unit.PlugScript.get_Strings(mscriptexec.Unit.PlugAct.IndexOf(Kind));
            } else {
                if (System.String.CompareOrdinal(Kind, "Comment") == 0) {
                    // An empty comment renders as a single space rather than "// ".
                    if (System.String.IsNullOrEmpty(Unit.Comments.get_Strings(Unit.Comments.IndexOf(Guid) + 1))) {
                        Result = " ";
                    } else {
                        Result = "// " + Unit.Comments.get_Strings(Unit.Comments.IndexOf(Guid) + 1);
                    }
                }
                // Field 1 is the variable name and field 2 the value: a record Guid, "X", "5"
                // renders "SET VARIABLE X TO 5".
                if (System.String.CompareOrdinal(Kind, "Set Variable") == 0) {
                    Result = "SET VARIABLE " + Unit.SetVariable.get_Strings(Unit.SetVariable.IndexOf(Guid) + 1) + " TO " + Unit.SetVariable.get_Strings(Unit.SetVariable.IndexOf(Guid) + 2);
                }
                // Fields: 1 variable, 2 comparison index, 3 value, 4 negation flag.
                if (System.String.CompareOrdinal(Kind, "If") == 0 || System.String.CompareOrdinal(Kind, "Else If") == 0) {
                    // Field 2 holds the comparison as an integer index. Any value outside 0..2
                    // leaves Part empty, so the operator word is simply omitted.
                    switch (Borland.Vcl.SysUtils.Unit.StrToInt(Unit.xIf.get_Strings(Unit.xIf.IndexOf(Guid) + 2))) {
                        case 0:
                            // equals
                            Part = "Equals";
                            break;
                        case 1:
                            // contains
                            Part = "Contains";
                            break;
                        case 2:
                            // greater than
                            Part = "Greater Than";
                            break;
                    }
                    // Negation puts "not " before the operator word, so variable "A", comparison
                    // 1, value "abc" and a true flag render "IF VARIABLE A not Contains abc".
                    if (mscriptexec.Unit.StrToBool(Unit.xIf.get_Strings(Unit.xIf.IndexOf(Guid) + 4))) {
                        Part = "not " + Part;
                    }
                    Result = "IF VARIABLE " + Unit.xIf.get_Strings(Unit.xIf.IndexOf(Guid) + 1) + " " + Part + " " + Unit.xIf.get_Strings(Unit.xIf.IndexOf(Guid) + 3);
                    // "ELSE IF" does not begin with "IF", so RehashIndents opens no new indent
                    // level for it.
                    if (System.String.CompareOrdinal(Kind, "Else If") == 0) {
                        Result = "ELSE " + Result;
                    }
                }
                if (System.String.CompareOrdinal(Kind, "End") == 0) {
                    Result = "END";
                }
                if (System.String.CompareOrdinal(Kind, "Else") == 0) {
                    Result = "ELSE";
                }
                if (System.String.CompareOrdinal(Kind, "MessageBox") == 0) {
                    Result = "MESSAGEBOX: " + Unit.xMessageBox.get_Strings(Unit.xMessageBox.IndexOf(Guid) + 1) + ", " + Unit.xMessageBox.get_Strings(Unit.xMessageBox.IndexOf(Guid) + 2);
                }
                // Field 1 is the dialog; fields 4 and 5 add a condition only when field 4 holds a
                // variable name.
                if (System.String.CompareOrdinal(Kind, "Display Dialog") == 0) {
                    Result = "DISPLAY DIALOG: " + Unit.DisplayDialog.get_Strings(Unit.DisplayDialog.IndexOf(Guid) + 1);
                    if (!System.String.IsNullOrEmpty(Unit.DisplayDialog.get_Strings(Unit.DisplayDialog.IndexOf(Guid) + 4))) {
                        Result = Result + " (if variable " + Unit.DisplayDialog.get_Strings(Unit.DisplayDialog.IndexOf(Guid) + 4) + " is " + Unit.DisplayDialog.get_Strings(Unit.DisplayDialog.IndexOf(Guid) + 5) + ")";
                    }
                }
                if (System.String.CompareOrdinal(Kind, "Hide Dialog") == 0) {
                    Result = "HIDE DIALOG";
                }
                if (System.String.CompareOrdinal(Kind, "Wizard Loop") == 0) {
                    Result = "WIZARD LOOP";
                }
                if (System.String.CompareOrdinal(Kind, "Terminate Install") == 0) {
                    Result = "TERMINATE INSTALLATION";
                }
                if (System.String.CompareOrdinal(Kind, "Reboot Computer") == 0) {
                    Result = "REBOOT COMPUTER";
                }
                if (System.String.CompareOrdinal(Kind, "Apply Changes") == 0) {
                    // Field 3 picks install or uninstall; field 2, when not empty, names the
                    // variable that receives the result.
                    if (mscriptexec.Unit.StrToBool(Unit.ApplyChanges.get_Strings(Unit.ApplyChanges.IndexOf(Guid) + 3))) {
                        Result = "APPLY INSTALL";
                    } else {
                        Result = "APPLY UNINSTALL";
                    }
                    // Part is reset here because this branch appends it whether or not field 2 is
                    // set.
                    Part = "";
                    if (!System.String.IsNullOrEmpty(Unit.ApplyChanges.get_Strings(Unit.ApplyChanges.IndexOf(Guid) + 2))) {
                        Part = " (get result into variable " + Unit.ApplyChanges.get_Strings(Unit.ApplyChanges.IndexOf(Guid) + 2) + " )";
                    }
                    Result = Result + Part;
                }
                if (System.String.CompareOrdinal(Kind, "Define Component") == 0) {
                    Result = "DEFINE COMPONENT: " + Unit.DefComponent.get_Strings(Unit.DefComponent.IndexOf(Guid) + 1);
                }
                if (System.String.CompareOrdinal(Kind, "Set Component State") == 0) {
                    // Field 2 picks select or deselect; field 1 is the component.
                    if (mscriptexec.Unit.StrToBool(Unit.SetComponent.get_Strings(Unit.SetComponent.IndexOf(Guid) + 2))) {
                        Part = "SELECT";
                    } else {
                        Part = "DESELECT";
                    }
                    Result = Part + " COMPONENT: " + Unit.SetComponent.get_Strings(Unit.SetComponent.IndexOf(Guid) + 1);
                }
                if (System.String.CompareOrdinal(Kind, "Get Component State") == 0) {
                    // Field 1 is the component and field 2 the variable.
                    Result = "GET COMPONENT " + Unit.GetComponent.get_Strings(Unit.GetComponent.IndexOf(Guid) + 1) + " SELECTION into VARIABLE " + Unit.GetComponent.get_Strings(Unit.GetComponent.IndexOf(Guid) + 2);
                }
                if (System.String.CompareOrdinal(Kind, "Create Folder") == 0) {
                    Result = "CREATE FOLDER " + Unit.CreateFolder.get_Strings(Unit.CreateFolder.IndexOf(Guid) + 1);
                }
                if (System.String.CompareOrdinal(Kind, "Convert Path") == 0) {
                    // Field 2 picks short or long path; the result keeps a trailing space after
                    // field 1.
                    if (mscriptexec.Unit.StrToBool(Unit.ConvertPath.get_Strings(Unit.ConvertPath.IndexOf(Guid) + 2))) {
                        Part = "CONVERT TO SHORT PATH: ";
                    } else {
                        Part = "CONVERT TO LONG PATH: ";
                    }
                    Result = Part + Unit.ConvertPath.get_Strings(Unit.ConvertPath.IndexOf(Guid) + 1) + " ";
                }
                if (System.String.CompareOrdinal(Kind, "Get Folder Location") == 0) {
                    if (mscriptexec.Unit.StrToBool(Unit.GetFolderLocation.get_Strings(Unit.GetFolderLocation.IndexOf(Guid) + 3))) {
                        Part = "GET COMMON FOLDER LOCATION ";
                    } else {
                        Part = "GET FOLDER LOCATION ";
                    }
                    // Field 2 is an index into the Folder box items of the folder-location dialog,
                    // so the name shown follows that box's order; field 3 picks the common form
                    // and field 1 is the target variable.
                    Result = Part + mscrgetfolderlocation.Unit.ScrGetFolderLocation.Folder.Items.get_Strings(Borland.Vcl.SysUtils.Unit.StrToInt(Unit.GetFolderLocation.get_Strings(Unit.GetFolderLocation.IndexOf(Guid) + 2))) + " into " + Unit.GetFolderLocation.get_Strings(Unit.GetFolderLocation.IndexOf(Guid) + 1);
                }
                if (System.String.CompareOrdinal(Kind, "Get System Settings") == 0) {
                    // As with folder locations, field 2 indexes the Capability box items of the
                    // system-settings dialog and field 1 is the target variable.
                    Result = "GET SYSTEM SETTING " + mscrgetsystemsettings.Unit.scrGetSystemSettings.Capability.Items.get_Strings(Borland.Vcl.SysUtils.Unit.StrToInt(Unit.GetSystemSettings.get_Strings(Unit.GetSystemSettings.IndexOf(Guid) + 2))) + " into " + Unit.GetSystemSettings.get_Strings(Unit.GetSystemSettings.IndexOf(Guid) + 1);
                }
                if (System.String.CompareOrdinal(Kind, "Check File Version") == 0) {
                    // Field 2 is the file and field 1 the variable, the reverse of their order in
                    // the text.
                    Result = "CHECK FILE VERSION " + Unit.CheckVersion.get_Strings(Unit.CheckVersion.IndexOf(Guid) + 2) + " into VARIABLE " + Unit.CheckVersion.get_Strings(Unit.CheckVersion.IndexOf(Guid) + 1);
                }
                if (System.String.CompareOrdinal(Kind, "Edit INI File") == 0) {
                    // Fields 1 and 2 are joined by a backslash, then field 4 is the section, 5 the
                    // key and 6 the value; field 3 is not shown.
                    Result = "EDIT INI FILE " + Unit.EditIni.get_Strings(Unit.EditIni.IndexOf(Guid) + 1) + "\\" + Unit.EditIni.get_Strings(Unit.EditIni.IndexOf(Guid) + 2) + ", [" + Unit.EditIni.get_Strings(Unit.EditIni.IndexOf(Guid) + 4) + "] " + Unit.EditIni.get_Strings(Unit.EditIni.IndexOf(Guid) + 5) + "=" + Unit.EditIni.get_Strings(Unit.EditIni.IndexOf(Guid) + 6);
                }
                if (System.String.CompareOrdinal(Kind, "Install Files") == 0) {
                    // Field 1 is the source and field 3 the destination; fields 10, 11 and 12 are
                    // the three option flags.
                    Result = "INSTALL FILES " + Unit.InstallFiles.get_Strings(Unit.InstallFiles.IndexOf(Guid) + 1) + " to " + Unit.InstallFiles.get_Strings(Unit.InstallFiles.IndexOf(Guid) + 3);
                    if (mscriptexec.Unit.StrToBool(Unit.InstallFiles.get_Strings(Unit.InstallFiles.IndexOf(Guid) + 10)) || mscriptexec.Unit.StrToBool(Unit.InstallFiles.get_Strings(Unit.InstallFiles.IndexOf(Guid) + 11)) || mscriptexec.Unit.StrToBool(Unit.InstallFiles.get_Strings(Unit.InstallFiles.IndexOf(Guid) + 12))) {
                        Result = Result + " (";
                        if (mscriptexec.Unit.StrToBool(Unit.InstallFiles.get_Strings(Unit.InstallFiles.IndexOf(Guid) + 10))) {
                            Result = Result + "Shared, ";
                        }
                        if (mscriptexec.Unit.StrToBool(Unit.InstallFiles.get_Strings(Unit.InstallFiles.IndexOf(Guid) + 11))) {
                            Result = Result + "Permanent, ";
                        }
                        if (mscriptexec.Unit.StrToBool(Unit.InstallFiles.get_Strings(Unit.InstallFiles.IndexOf(Guid) + 12))) {
                            Result = Result + "Never Overwrite, ";
                        }
                        // Each option adds a trailing ", ", so the last two characters are cut:
                        // Shared and Never Overwrite give " (Shared, Never Overwrite)". The block
                        // is only entered when at least one flag is set, so the cut never runs on
                        // the bare " (".
                        Result = Result.Remove(Result.Length - 2, 2);
                        Result = Result + ")";
                    }
                }
                if (System.String.CompareOrdinal(Kind, "Does File/Folder Exist") == 0) {
                    // Field 3 picks file or folder, field 2 is the path and field 1 the result
                    // variable.
                    if (mscriptexec.Unit.StrToBool(Unit.DoesExist.get_Strings(Unit.DoesExist.IndexOf(Guid) + 3))) {
                        Result = "DOES FILE EXIST ";
                    } else {
                        Result = "DOES FOLDER EXIST ";
                    }
                    Result = Result + Unit.DoesExist.get_Strings(Unit.DoesExist.IndexOf(Guid) + 2) + " (get result into variable " + Unit.DoesExist.get_Strings(Unit.DoesExist.IndexOf(Guid) + 1) + ")";
                }
                if (System.String.CompareOrdinal(Kind, "Run Program") == 0) {
                    // Field 1 is the program and field 3 its arguments; field 4 adds "(WAIT)".
                    Result = "RUN PROGRAM " + Unit.RunProgram.get_Strings(Unit.RunProgram.IndexOf(Guid) + 1) + " " + Unit.RunProgram.get_Strings(Unit.RunProgram.IndexOf(Guid) + 3);
                    if (mscriptexec.Unit.StrToBool(Unit.RunProgram.get_Strings(Unit.RunProgram.IndexOf(Guid) + 4))) {
                        Result = Result + " (WAIT)";
                    }
                }
                if (System.String.CompareOrdinal(Kind, "Create Shortcut") == 0) {
                    // Field 3 and field 2 are joined by a backslash before "to", and field 1
                    // follows it.
                    Result = "CREATE SHORTCUT " + Unit.Short.get_Strings(Unit.Short.IndexOf(Guid) + 3) + "\\" + Unit.Short.get_Strings(Unit.Short.IndexOf(Guid) + 2) + " to " + Unit.Short.get_Strings(Unit.Short.IndexOf(Guid) + 1);
                }
                if (System.String.CompareOrdinal(Kind, "Read Registry") == 0) {
                    // Field 2 stores the root key as an index 0..4. Any other value leaves Part
                    // empty, or holding whatever an earlier branch put there.
                    switch (Borland.Vcl.SysUtils.Unit.StrToInt(Unit.ReadReg.get_Strings(Unit.ReadReg.IndexOf(Guid) + 2))) {
                        case 0:
                            // HKCR
                            Part = "HKCR";
                            break;
                        case 1:
                            // HKCU
                            Part = "HKCU";
                            break;
                        case 2:
                            // HKLM
                            Part = "HKLM";
                            break;
                        case 3:
                            // HKU
                            Part = "HKU";
                            break;
                        case 4:
                            // HKCC
                            Part = "HKCC";
                            break;
                    }
                    Result = "READ REGISTRY KEY " + Part + "\\" + Unit.ReadReg.get_Strings(Unit.ReadReg.IndexOf(Guid) + 3) + "\\" + Unit.ReadReg.get_Strings(Unit.ReadReg.IndexOf(Guid) + 4) + " into " + Unit.ReadReg.get_Strings(Unit.ReadReg.IndexOf(Guid) + 1);
                }
                if (System.String.CompareOrdinal(Kind, "Write Registry") == 0) {
                    // Same root-key mapping as Read Registry; after the key path from fields 3 and
                    // 4 comes field 5.
                    switch (Borland.Vcl.SysUtils.Unit.StrToInt(Unit.WriteReg.get_Strings(Unit.WriteReg.IndexOf(Guid) + 2))) {
                        case 0:
                            // HKCR
                            Part = "HKCR";
                            break;
                        case 1:
                            // HKCU
                            Part = "HKCU";
                            break;
                        case 2:
                            // HKLM
                            Part = "HKLM";
                            break;
                        case 3:
                            // HKU
                            Part = "HKU";
                            break;
                        case 4:
                            // HKCC
                            Part = "HKCC";
                            break;
                    }
                    Result = "WRITE REGISTRY KEY " + Part + "\\" + Unit.WriteReg.get_Strings(Unit.WriteReg.IndexOf(Guid) + 3) + "\\" + Unit.WriteReg.get_Strings(Unit.WriteReg.IndexOf(Guid) + 4) + ", " + Unit.WriteReg.get_Strings(Unit.WriteReg.IndexOf(Guid) + 5);
                }
                if (System.String.CompareOrdinal(Kind, "Delete Files") == 0) {
                    // Fields 1 and 2 joined by a backslash.
                    Result = "DELETE FILES " + Unit.DeleteFiles.get_Strings(Unit.DeleteFiles.IndexOf(Guid) + 1) + "\\" + Unit.DeleteFiles.get_Strings(Unit.DeleteFiles.IndexOf(Guid) + 2);
                }
                if (System.String.CompareOrdinal(Kind, "Copy/Move Local Files") == 0) {
                    // Field 5 true renders COPY, false MOVE; source is fields 1 and 2, destination
                    // fields 3 and 4, each pair joined by a backslash.
                    if (mscriptexec.Unit.StrToBool(Unit.LocalFiles.get_Strings(Unit.LocalFiles.IndexOf(Guid) + 5))) {
                        Result = "COPY";
                    } else {
                        Result = "MOVE";
                    }
                    Result = Result + " LOCAL FILES " + Unit.LocalFiles.get_Strings(Unit.LocalFiles.IndexOf(Guid) + 1) + "\\" + Unit.LocalFiles.get_Strings(Unit.LocalFiles.IndexOf(Guid) + 2) + " to " + Unit.LocalFiles.get_Strings(Unit.LocalFiles.IndexOf(Guid) + 3) + "\\" + Unit.LocalFiles.get_Strings(Unit.LocalFiles.IndexOf(Guid) + 4);
                }
                if (System.String.CompareOrdinal(Kind, "Web Media Block") == 0) {
                    // An empty field 1 renders "[OFFLINE CONTENT]"; otherwise field 1 is named and
                    // field 3 may add the build exclusion, and the closing bracket is added in
                    // both cases.
                    if (System.String.IsNullOrEmpty(Unit.MediaBlock.get_Strings(Unit.MediaBlock.IndexOf(Guid) + 1))) {
                        Result = "[OFFLINE CONTENT";
                    } else {
                        Result = "[DEFINE WEB MEDIA " + Unit.MediaBlock.get_Strings(Unit.MediaBlock.IndexOf(Guid) + 1);
                        if (mscriptexec.Unit.StrToBool(Unit.MediaBlock.get_Strings(Unit.MediaBlock.IndexOf(Guid) + 3))) {
                            Result = Result + ", EXCLUDE FROM BUILD";
                        }
                    }
                    Result = Result + "]";
                }
                if (System.String.CompareOrdinal(Kind, "Label") == 0) {
                    Result = "LABEL: " + Unit.eLabel.get_Strings(Unit.eLabel.IndexOf(Guid) + 1);
                }
                if (System.String.CompareOrdinal(Kind, "GoTo Label") == 0) {
                    Result = "GOTO LABEL: " + Unit.gLabel.get_Strings(Unit.gLabel.IndexOf(Guid) + 1);
                }
                if (System.String.CompareOrdinal(Kind, "Mathematics") == 0) {
                    // Field 4 is the target, field 1 the left operand, field 3 the operator index
                    // and field 2 the right operand: "C", "A", 0, "B" gives "C = A + B". An index
                    // outside 0..3 leaves two spaces between the operands.
                    Result = Unit.Maths.get_Strings(Unit.Maths.IndexOf(Guid) + 4) + " = " + Unit.Maths.get_Strings(Unit.Maths.IndexOf(Guid) + 1) + " ";
                    switch (Borland.Vcl.SysUtils.Unit.StrToInt(Unit.Maths.get_Strings(Unit.Maths.IndexOf(Guid) + 3))) {
                        case 0:
                            // +
                            Result = Result + '+';
                            break;
                        case 1:
                            // -
                            Result = Result + '-';
                            break;
                        case 2:
                            // *
                            Result = Result + '*';
                            break;
                        case 3:
                            // /
                            Result = Result + '/';
                            break;
                    }
                    Result = Result + " " + Unit.Maths.get_Strings(Unit.Maths.IndexOf(Guid) + 2);
                }
                if (System.String.CompareOrdinal(Kind, "Read from Text File") == 0) {
                    // Field 1 is the file and field 2 the variable; field 3, when set, names the
                    // variable that gets the end-of-file state.
                    Result = "READ FROM TEXT FILE " + Unit.ReadText.get_Strings(Unit.ReadText.IndexOf(Guid) + 1) + " into VARIABLE " + Unit.ReadText.get_Strings(Unit.ReadText.IndexOf(Guid) + 2);
                    if (!System.String.IsNullOrEmpty(Unit.ReadText.get_Strings(Unit.ReadText.IndexOf(Guid) + 3))) {
                        Result = Result + " (get EOF into " + Unit.ReadText.get_Strings(Unit.ReadText.IndexOf(Guid) + 3) + ")";
                    }
                }
                if (System.String.CompareOrdinal(Kind, "Write to Text File") == 0) {
                    Result = "WRITE INTO TEXT FILE " + Unit.WriteText.get_Strings(Unit.WriteText.IndexOf(Guid) + 1) + " from VALUE " + Unit.WriteText.get_Strings(Unit.WriteText.IndexOf(Guid) + 2) + " (";
                    // Field 3 true writes at the start of the file, false at the end.
                    if (mscriptexec.Unit.StrToBool(Unit.WriteText.get_Strings(Unit.WriteText.IndexOf(Guid) + 3))) {
                        Result = Result + "at start of file";
                    } else {
                        Result = Result + "at end of file";
                    }
                    Result = Result + ")";
                }
                if (System.String.CompareOrdinal(Kind, "Get INI File Settings") == 0) {
                    // Field 2 is the file, 3 the section, 4 the key and field 1 the target
                    // variable.
                    Result = "GET INI " + Unit.GetINI.get_Strings(Unit.GetINI.IndexOf(Guid) + 2) + ", [" + Unit.GetINI.get_Strings(Unit.GetINI.IndexOf(Guid) + 3) + "] " + Unit.GetINI.get_Strings(Unit.GetINI.IndexOf(Guid) + 4) + " VALUE into VARIABLE " + Unit.GetINI.get_Strings(Unit.GetINI.IndexOf(Guid) + 1);
                }
            }

            // Stays null when Kind matches no built-in branch and is not a plugin kind.
            return Result;
        }
    
        /// <summary>
        /// Appends the Count fields after the Guid to AppendToList, in field order; the Guid line
        /// itself is not appended.
        /// </summary>
        public void RenderFunctionToClipboard(string Kind, string Guid, TStrings AppendToList) {
            int Index;
            TStringList List = default(TStringList);
            int Count = 0;
            GetFunctionOffsets(Kind, ref List, ref Count);
            for (Index = 1; Index <= Count; ++Index) {
                // IndexOf(Guid) is looked up again on each pass, which returns the same position
                // as nothing is removed.
                AppendToList.Add(List.get_Strings(List.IndexOf(Guid) + Index));
            }
        }

        /// <summary>
        /// Appends a record to its kind's list from Items, where the Guid must be followed by its
        /// fields; returns how many field lines were taken.
        /// </summary>
        public int RenderFunctionFromClipboard(string Kind, string Guid, TStrings Items) {
            int Index;
            TStringList List = default(TStringList);
            int Count = 0;
            
            GetFunctionOffsets(Kind, ref List, ref Count);
            if ((object)List != null) {
                // The Guid goes in first so the fields that follow keep their offsets from it.
                List.Add(Guid);
            }
            for (Index = 1; Index <= Count; ++Index) {
                // Fields are read from the lines after the Guid's position in Items, not from the
                // start of Items.
                List.Add(Items.get_Strings(Items.IndexOf(Guid) + Index));
            }
            // A Count of -1 from GetFunctionOffsets runs no loop passes and is reported to the
            // caller as 0 lines taken.
            if (Count == -1) {
                Count = 0;
            }
            return Count;
        }

        /// <summary>
        /// Rebuilds IndentHash with one pixel indent per script line, at the same index as the line
        /// in Script.Items.
        /// </summary>
        public void RehashIndents() {
            int Index=0;
            int Indent=0;
            // The base indent is two steps; a step is FontWidth, which LoadUISettings measures as
            // the width of "000" in the script font.
            Indent = Unit.FontWidth * 2;
            Unit.IndentHash.Clear();
            var LineCount = this.Script.Items.Count;
            for (Index = 1; Index <= LineCount; ++Index) {
                // WRITE THE INDENT
                if (Borland.Delphi.System.Unit.Pos("END", this.Script.Items.get_Strings(Index - 1)) == 1) {
                    if (Indent > Unit.FontWidth * 2) {
                        Indent -= Unit.FontWidth;
                    }
                }
                // The indent is stored as text, one entry per line, so IndentHash stays parallel
                // to Script.Items.
                Unit.IndentHash.Add(Borland.Vcl.SysUtils.Unit.IntToStr(Indent));
                // IF and WIZARD LOOP lines themselves keep the current indent; only the lines
                // after them move one step right. For "IF ...", "SET ...", "END" the indents are
                // 2, 3 and 2 steps. ELSE lines get no change, so they sit at the inner level.
                if (Borland.Delphi.System.Unit.Pos("IF", this.Script.Items.get_Strings(Index - 1)) == 1 || Borland.Delphi.System.Unit.Pos("WIZARD LOOP", this.Script.Items.get_Strings(Index - 1)) == 1) {
                    Indent += Unit.FontWidth;
                }
            }
            // Runs after every line has its indent, as the scroll bar is set from the script view
            // as it now stands.
            qualara.Unit.SetHorizontalScrollBar(this.Script);
        
        }
    
        /// <summary>
        /// Converts a TStrings format of a TMemo into single $NEWLINE$ separated lines.
        /// To reverse, use SetMemoFlat.
        /// </summary>
        public string GetMemoFlat(TMemo Memo) {
            // Only CR LF pairs are replaced; a lone LF or CR stays in the result. "a\r\nb" becomes
            // "a$NEWLINE$b", keeping a multi-line memo on one stored line.
            return Borland.Vcl.SysUtils.Unit.StringReplace(Memo.Text, "\r\n", "$NEWLINE$", TReplaceFlags.rfReplaceAll);
        }


        /// <summary>
        /// Converts $NEWLINE$-separated text back into line breaks
        /// and loads it into the memo.
        /// </summary>
        public void SetMemoFlat(TMemo Memo, string Flat) {
            // Text that already held the literal marker before flattening also comes back as a
            // line break, so the round trip is not exact for it.
            Flat = Borland.Vcl.SysUtils.Unit.StringReplace(Flat, "$NEWLINE$", "\r\n", TReplaceFlags.rfReplaceAll);
            Memo.Text = Flat;
        }
        /// <summary>
        /// Plain form constructor; it only passes the owner to TForm.
        /// </summary>
        public Tui(System.ComponentModel.Component AOwner) : base(AOwner) {
        }

        /// <summary>
        /// Constructor used by CreateNew, passing Dummy and Flags through to TForm.
        /// </summary>
        public Tui(System.ComponentModel.Component AOwner, [Optional][DefaultParameterValue(0)] int Dummy, [Optional][DefaultParameterValue(default(wf))] [In] wf Flags) : base(AOwner, Dummy, Flags) {
        }
        /// <summary>
        /// Runs the Unit class constructor first, so the unit-level lists and fonts the form
        /// methods use are initialised before any Tui is made.
        /// </summary>
        static Tui() {
            RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class Meta : TForm.Meta {
            /// <summary>
            /// The one shared metaclass object, set by the static constructor below.
            /// </summary>
            public static Tui.Meta Instance;
            public Meta() {
                // Links this metaclass to Tui's type and to TForm's metaclass as its parent.
                FInstanceTypeHandle = typeof(Tui).TypeHandle;
                FClassParent = TForm.Meta.Instance;
            }
            static Meta() {
                Instance = new Tui.Meta();
                // The single instance is created before Tui is initialised.
                RuntimeHelpers.RunClassConstructor(typeof(Tui).TypeHandle);
            }
            /// <summary>
            /// Builds the form through the one-argument constructor.
            /// </summary>
            public override object Create(System.ComponentModel.Component AOwner) {
                return new Tui(AOwner);
            }
            /// <summary>
            /// Builds the form through the constructor that takes Dummy and Flags.
            /// </summary>
            public override object CreateNew(System.ComponentModel.Component AOwner, [Optional][DefaultParameterValue(0)] int Dummy, [Optional][DefaultParameterValue(default(wf))] [In] wf Flags) {
                return new Tui(AOwner, Dummy, Flags);
            }
        }
    }
    #pragma warning restore
}
