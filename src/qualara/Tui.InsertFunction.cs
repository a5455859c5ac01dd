/*
 * Builds one new script step: given the action name the user chose, it shows the matching
 * parameter form and, if that form is accepted, stores the step's parameters under a freshly
 * created GUID. Action names placed after the separator item in Actions are plug-in actions and go
 * to the plug-in's design-time call; every other name is matched against the built-in names.
 * Parameters go into shared per-kind string lists on Unit, and each record is the GUID followed by
 * that kind's fields in a fixed order. The GUID is returned as the step's key, or an empty string
 * when nothing was recorded.
 */
namespace qualara {
    public partial class Tui : Borland.Vcl.Forms.TForm {
            /// <summary>
            /// Returns the new step's GUID when a record was created, and the empty string
            /// otherwise: after a cancelled form, a plug-in result of -1, or a Kind that matches no
            /// branch. Callers can test the result for emptiness to learn whether anything was
            /// added. Six kinds carry no parameters: End, Else, Hide Dialog, Wizard Loop, Terminate
            /// Install and Reboot Computer. For these a GUID is made with no form and no list
            /// entry, so they never return empty.
            /// </summary>
            public System.String InsertFunction(System.String Kind) {
                        // NewSettings is passed by ref to the plug-in design-time call, which fills
                        // it with the plug-in's own settings string. Only the plug-in branch uses
                        // it, and the method returns GUID, not NewSettings.
                        System.String NewSettings = default;
                        // Starts empty so that every path that records nothing falls through to
                        // the final return with the empty string. Only a successful branch
                        // overwrites it with a new GUID.
                        System.String GUID = "";
                        // The position in the Actions list decides the route: any item placed
                        // after the separator item is a plug-in action. TStrings.IndexOf returns
                        // -1 for a missing string. With the separator at index 30 and Kind at 32,
                        // the plug-in branch runs. Kind at 5, or a Kind not in the list at all
                        // (-1), goes to the built-in branches. If the separator itself were
                        // absent, its index would be -1 and any listed Kind would count as a
                        // plug-in.
                        if (Actions.Items.IndexOf(Kind) > Actions.Items.IndexOf("-----------oOo-----------"))
                        {
                                    // The same index, PlugAct.IndexOf(Kind), is used to read
                                    // PlugDLL here and again to read PlugDLL and PlugExec below.
                                    // The three lists are therefore relied on to stay parallel:
                                    // the nth action name goes with the nth DLL entry and the nth
                                    // exec entry. This form's window handle is passed as an Int32,
                                    // and the third argument is an empty string for this new step.
                                    System.Int32 PluginResult = mextend.Unit.Plug_DesignTime(mplugins.Unit.PlugDLL.get_Strings(mscriptexec.Unit.PlugAct.IndexOf(Kind)), Handle.ToInt32(), "", ref NewSettings);
                                    // Any result other than -1 counts as acceptance. With -1,
                                    // nothing is added to PlugIn and GUID stays empty, so the
                                    // caller sees the same outcome as a cancelled built-in form.
                                    if (PluginResult != -1)
                                    {
                                                // The GUID is created only after the plug-in has
                                                // accepted, so a refused call uses up no key and
                                                // leaves no partial record.
                                                GUID = mUtils.Unit.CreateGUID();
                                                // Each plug-in record in PlugIn is three consecutive
                                                // entries: the GUID, the settings string the plug-in
                                                // wrote into NewSettings, and the execution entry
                                                // built on the next line. The three Adds run back to
                                                // back, so a record is never left with fewer
                                                // entries.
                                                Unit.PlugIn.Add(GUID);
                                                Unit.PlugIn.Add(NewSettings);
                                                // The execution entry joins two parts. The first is
                                                // AssertDir applied to the DLL's bare file name;
                                                // ExtractFileName drops any folder part, so a path
                                                // ending in foo.dll gives foo.dll. The second is the
                                                // PlugExec string at the same index. The PlugDLL
                                                // entry is looked up again here rather than kept
                                                // from the call above, so both reads must see the
                                                // same list contents.
                                                Unit.PlugIn.Add(mUtils.Unit.AssertDir(Borland.Vcl.SysUtils.Unit.ExtractFileName(mplugins.Unit.PlugDLL.get_Strings(mscriptexec.Unit.PlugAct.IndexOf(Kind)))) + mplugins.Unit.PlugExec.get_Strings(mscriptexec.Unit.PlugAct.IndexOf(Kind)));
                                    }
                        }
                        else
                        {
                                    // Every built-in branch below is tested on its own with no
                                    // else. Kind can equal at most one of these names, so only one
                                    // branch runs, but adding an action under a name already used
                                    // would run both dialogs. The check is CompareStrings(...) == 0, treated
                                    // here as a match on the name.
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"Comment") == 0)
                                    {
                                                // The parameter forms are single shared instances
                                                // reached through their Unit fields, so whatever was
                                                // typed for the previous step is still in them.
                                                // Clearing the text first makes each new Comment
                                                // start blank.
                                                mscrcomment.Unit.scrComment.Comment.Text = "";
                                                // Only mrOk records the step. Any other modal
                                                // result, such as closing the form, leaves GUID
                                                // empty and adds nothing to Comments.
                                                if (mscrcomment.Unit.scrComment.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                                {
                                                            // Comments records are two entries: the GUID, then
                                                            // the comment text exactly as typed. That text is an
                                                            // empty string if the user accepted a blank box.
                                                            GUID = mUtils.Unit.CreateGUID();
                                                            Unit.Comments.Add(GUID);
                                                            Unit.Comments.Add(mscrcomment.Unit.scrComment.Comment.Text);
                                                }
                                    }
                                    // The variable name and value are both cleared before the form
                                    // is shown, for the same reason as the Comment form: the form
                                    // instance is reused across inserts.
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"Set Variable") == 0)
                                    {
                                                mscrsetvariable.Unit.scrSetVariable.Variable.Text = "";
                                                mscrsetvariable.Unit.scrSetVariable.Value.Text = "";
                                                if (mscrsetvariable.Unit.scrSetVariable.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                                {
                                                            // SetVariable records are three entries in this
                                                            // order: GUID, variable name, value. Reordering
                                                            // these Adds would change the layout of every record
                                                            // added from then on, while older records keep the
                                                            // previous layout.
                                                            GUID = mUtils.Unit.CreateGUID();
                                                            Unit.SetVariable.Add(GUID);
                                                            Unit.SetVariable.Add(mscrsetvariable.Unit.scrSetVariable.Variable.Text);
                                                            Unit.SetVariable.Add(mscrsetvariable.Unit.scrSetVariable.Value.Text);
                                                }
                                    }
                                    // If and Else If share one form and one list. Both kinds write
                                    // an identical five-entry record into xIf, so nothing inside
                                    // the record says which kind it was; only the caller, which
                                    // knows Kind, can tell them apart.
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"If") == 0 || Borland.Delphi.System.Unit.CompareStrings(Kind,"Else If") == 0)
                                    {
                                                mscrif.Unit.scrIf.Variable.Text = "";
                                                // The comparison box is reset to its first entry and
                                                // the not-check is cleared, so a new condition
                                                // always starts from the same defaults whatever the
                                                // previous one was.
                                                mscrif.Unit.scrIf.Comparison.ItemIndex = 0;
                                                mscrif.Unit.scrIf.CompareWith.Text = "";
                                                mscrif.Unit.scrIf.notCheck.Checked = false;
                                                if (mscrif.Unit.scrIf.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                                {
                                                            GUID = mUtils.Unit.CreateGUID();
                                                            Unit.xIf.Add(GUID);
                                                            Unit.xIf.Add(mscrif.Unit.scrIf.Variable.Text);
                                                            // The comparison is stored as its ItemIndex
                                                            // converted to text, not as the visible wording, so
                                                            // the record depends on the order of items in the
                                                            // Comparison box. With the second entry chosen, the
                                                            // stored value is the string 1; a box with no
                                                            // selection would store -1.
                                                            Unit.xIf.Add(Borland.Vcl.SysUtils.Unit.IntToStr(mscrif.Unit.scrIf.Comparison.ItemIndex));
                                                            Unit.xIf.Add(mscrif.Unit.scrIf.CompareWith.Text);
                                                            // The record ends with the not-check flag run
                                                            // through BoolToStr, giving five entries: GUID,
                                                            // variable, comparison index, compare-with text,
                                                            // flag.
                                                            Unit.xIf.Add(mscriptexec.Unit.BoolToStr(mscrif.Unit.scrIf.notCheck.Checked));
                                                }
                                    }
                                    // End carries no parameters. It gets a GUID but no form and no
                                    // list entry, so the returned key is the only trace of the
                                    // step, and it is never empty.
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"End") == 0)
                                    {
                                                GUID = mUtils.Unit.CreateGUID();
                                    }
                                    // Else, like End, is a bare marker that needs only a key and
                                    // never shows a form.
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"Else") == 0)
                                    {
                                                GUID = mUtils.Unit.CreateGUID();
                                    }
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"MessageBox") == 0)
                                    {
                                                // The title, message memo, icon choice, button
                                                // choice and result variable are all reset. The icon
                                                // default is set through the unit-level
                                                // IconItemIndex, and Buttons starts on its second
                                                // entry.
                                                mscrmessagebox.Unit.scrMessageBox.Title.Text = "";
                                                mscrmessagebox.Unit.scrMessageBox.Message.Lines.Clear();
                                                mscrmessagebox.Unit.IconItemIndex = 0;
                                                mscrmessagebox.Unit.scrMessageBox.Buttons.ItemIndex = 1;
                                                mscrmessagebox.Unit.scrMessageBox.Variable.Text = "";
                                                if (mscrmessagebox.Unit.scrMessageBox.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                                {
                                                            GUID = mUtils.Unit.CreateGUID();
                                                            Unit.xMessageBox.Add(GUID);
                                                            Unit.xMessageBox.Add(mscrmessagebox.Unit.scrMessageBox.Title.Text);
                                                            // The multi-line message is stored as the single
                                                            // string GetMemoFlat returns for the memo, so it
                                                            // takes one entry. The record has six entries: GUID,
                                                            // title, message, icon index, button index,
                                                            // variable.
                                                            Unit.xMessageBox.Add(GetMemoFlat(mscrmessagebox.Unit.scrMessageBox.Message));
                                                            Unit.xMessageBox.Add(Borland.Vcl.SysUtils.Unit.IntToStr(mscrmessagebox.Unit.scrMessageBox.Icon.ItemIndex));
                                                            Unit.xMessageBox.Add(Borland.Vcl.SysUtils.Unit.IntToStr(mscrmessagebox.Unit.scrMessageBox.Buttons.ItemIndex));
                                                            Unit.xMessageBox.Add(mscrmessagebox.Unit.scrMessageBox.Variable.Text);
                                                }
                                    }
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"Display Dialog") == 0)
                                    {
                                                // With no dialog files there is nothing to display,
                                                // so the add-dialog form is shown first instead of
                                                // the Display Dialog form. This path always returns
                                                // from inside the branch: with the GUID from the
                                                // nested call, or empty if the add-dialog form was
                                                // not accepted.
                                                if (Unit.DialogFiles.Count == 0)
                                                {
                                                            if (madddialog.Unit.AddDialog.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                                            {
                                                                        // On OK the method calls itself with the same Kind.
                                                                        // The nested call repeats the DialogFiles.Count test
                                                                        // against whatever the add-dialog form left behind;
                                                                        // when a file exists, it shows the Display Dialog
                                                                        // form and returns that GUID.
                                                                        GUID = InsertFunction("Display Dialog");
                                                            }
                                                            // Returning here stops the outer call from falling
                                                            // through to its own Display Dialog form, which
                                                            // would otherwise be shown a second time after the
                                                            // nested call has already handled it.
                                                            return GUID;
                                                }
                                                mscrdisplaydialog.Unit.scrDisplayDialog.Dialog.Text = "";
                                                mscrdisplaydialog.Unit.scrDisplayDialog.Variable.Text = "";
                                                // Defaults: Modal checked, vTrue checked and vFalse
                                                // cleared, with the dialog name, result variable and
                                                // condition variable blank.
                                                mscrdisplaydialog.Unit.scrDisplayDialog.Modal.Checked = true;
                                                mscrdisplaydialog.Unit.scrDisplayDialog.IfVariable.Text = "";
                                                mscrdisplaydialog.Unit.scrDisplayDialog.vTrue.Checked = true;
                                                mscrdisplaydialog.Unit.scrDisplayDialog.vFalse.Checked = false;
                                                if (mscrdisplaydialog.Unit.scrDisplayDialog.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                                {
                                                            GUID = mUtils.Unit.CreateGUID();
                                                            // DisplayDialog records are seven entries: GUID,
                                                            // dialog text, variable, modal flag, condition
                                                            // variable, then the vTrue and vFalse flags. The two
                                                            // flags are stored separately even though both come
                                                            // from this one form.
                                                            Unit.DisplayDialog.Add(GUID);
                                                            Unit.DisplayDialog.Add(mscrdisplaydialog.Unit.scrDisplayDialog.Dialog.Text);
                                                            Unit.DisplayDialog.Add(mscrdisplaydialog.Unit.scrDisplayDialog.Variable.Text);
                                                            Unit.DisplayDialog.Add(mscriptexec.Unit.BoolToStr(mscrdisplaydialog.Unit.scrDisplayDialog.Modal.Checked));
                                                            Unit.DisplayDialog.Add(mscrdisplaydialog.Unit.scrDisplayDialog.IfVariable.Text);
                                                            Unit.DisplayDialog.Add(mscriptexec.Unit.BoolToStr(mscrdisplaydialog.Unit.scrDisplayDialog.vTrue.Checked));
                                                            Unit.DisplayDialog.Add(mscriptexec.Unit.BoolToStr(mscrdisplaydialog.Unit.scrDisplayDialog.vFalse.Checked));
                                                }
                                    }
                                    // Hide Dialog, Wizard Loop, Terminate Install and Reboot
                                    // Computer have no parameters, like End and Else. Each gets a
                                    // GUID and no stored record.
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"Hide Dialog") == 0)
                                    {
                                                GUID = mUtils.Unit.CreateGUID();
                                    }
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"Wizard Loop") == 0)
                                    {
                                                GUID = mUtils.Unit.CreateGUID();
                                    }
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"Terminate Install") == 0)
                                    {
                                                GUID = mUtils.Unit.CreateGUID();
                                    }
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"Reboot Computer") == 0)
                                    {
                                                GUID = mUtils.Unit.CreateGUID();
                                    }
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"Define Component") == 0)
                                    {
                                                // The name and description are cleared and Selection
                                                // starts checked for each new component definition.
                                                mscrdefinecomponent.Unit.scrDefineComponent.ComponentName.Text = "";
                                                mscrdefinecomponent.Unit.scrDefineComponent.Selection.Checked = true;
                                                mscrdefinecomponent.Unit.scrDefineComponent.Description.Lines.Clear();
                                                if (mscrdefinecomponent.Unit.scrDefineComponent.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                                {
                                                            GUID = mUtils.Unit.CreateGUID();
                                                            Unit.DefComponent.Add(GUID);
                                                            // DefComponent records are four entries: GUID, name,
                                                            // Selection flag, and the description memo flattened
                                                            // by GetMemoFlat into one entry, the same way
                                                            // MessageBox stores its memo.
                                                            Unit.DefComponent.Add(mscrdefinecomponent.Unit.scrDefineComponent.ComponentName.Text);
                                                            Unit.DefComponent.Add(mscriptexec.Unit.BoolToStr(mscrdefinecomponent.Unit.scrDefineComponent.Selection.Checked));
                                                            Unit.DefComponent.Add(GetMemoFlat(mscrdefinecomponent.Unit.scrDefineComponent.Description));
                                                }
                                    }
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"Set Component State") == 0)
                                    {
                                                // Set Component State starts with a blank name and
                                                // Selection checked, the same default as Define
                                                // Component.
                                                mscrsetcomponent.Unit.scrSetComponent.ComponentName.Text = "";
                                                mscrsetcomponent.Unit.scrSetComponent.Selection.Checked = true;
                                                if (mscrsetcomponent.Unit.scrSetComponent.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                                {
                                                            GUID = mUtils.Unit.CreateGUID();
                                                            Unit.SetComponent.Add(GUID);
                                                            // Three entries: GUID, component name, Selection
                                                            // flag.
                                                            Unit.SetComponent.Add(mscrsetcomponent.Unit.scrSetComponent.ComponentName.Text);
                                                            Unit.SetComponent.Add(mscriptexec.Unit.BoolToStr(mscrsetcomponent.Unit.scrSetComponent.Selection.Checked));
                                                }
                                    }
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"Get Component State") == 0)
                                    {
                                                // Get Component State takes a component name and the
                                                // text of State, both cleared first. The record is
                                                // GUID, name, State text.
                                                mscrgetcomponent.Unit.scrGetComponent.ComponentName.Text = "";
                                                mscrgetcomponent.Unit.scrGetComponent.State.Text = "";
                                                if (mscrgetcomponent.Unit.scrGetComponent.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                                {
                                                            GUID = mUtils.Unit.CreateGUID();
                                                            Unit.GetComponent.Add(GUID);
                                                            Unit.GetComponent.Add(mscrgetcomponent.Unit.scrGetComponent.ComponentName.Text);
                                                            Unit.GetComponent.Add(mscrgetcomponent.Unit.scrGetComponent.State.Text);
                                                }
                                    }
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"Apply Changes") == 0)
                                    {
                                                // Install starts checked and Uninstall cleared. Both
                                                // flags are stored, giving five entries: GUID,
                                                // dialog text, variable, install flag, uninstall
                                                // flag.
                                                mapplychanges.Unit.scrApplyChanges.Dialog.Text = "";
                                                mapplychanges.Unit.scrApplyChanges.Variable.Text = "";
                                                mapplychanges.Unit.scrApplyChanges.Install.Checked = true;
                                                mapplychanges.Unit.scrApplyChanges.Uninstall.Checked = false;
                                                if (mapplychanges.Unit.scrApplyChanges.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                                {
                                                            GUID = mUtils.Unit.CreateGUID();
                                                            Unit.ApplyChanges.Add(GUID);
                                                            Unit.ApplyChanges.Add(mapplychanges.Unit.scrApplyChanges.Dialog.Text);
                                                            Unit.ApplyChanges.Add(mapplychanges.Unit.scrApplyChanges.Variable.Text);
                                                            Unit.ApplyChanges.Add(mscriptexec.Unit.BoolToStr(mapplychanges.Unit.scrApplyChanges.Install.Checked));
                                                            Unit.ApplyChanges.Add(mscriptexec.Unit.BoolToStr(mapplychanges.Unit.scrApplyChanges.Uninstall.Checked));
                                                }
                                    }
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"Create Folder") == 0)
                                    {
                                                // Only a folder text is collected, so the record is
                                                // two entries: GUID and folder.
                                                mscrcreatefolder.Unit.scrCreateFolder.Folder.Text = "";
                                                if (mscrcreatefolder.Unit.scrCreateFolder.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                                {
                                                            GUID = mUtils.Unit.CreateGUID();
                                                            Unit.CreateFolder.Add(GUID);
                                                            Unit.CreateFolder.Add(mscrcreatefolder.Unit.scrCreateFolder.Folder.Text);
                                                }
                                    }
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"Convert Path") == 0)
                                    {
                                                // ShortPath starts checked, so accepting the form
                                                // without touching it records the short-path flag as
                                                // set. The record is GUID, variable, flag.
                                                mscrconvertpath.Unit.scrConvertPath.Variable.Text = "";
                                                mscrconvertpath.Unit.scrConvertPath.ShortPath.Checked = true;
                                                if (mscrconvertpath.Unit.scrConvertPath.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                                {
                                                            GUID = mUtils.Unit.CreateGUID();
                                                            Unit.ConvertPath.Add(GUID);
                                                            Unit.ConvertPath.Add(mscrconvertpath.Unit.scrConvertPath.Variable.Text);
                                                            Unit.ConvertPath.Add(mscriptexec.Unit.BoolToStr(mscrconvertpath.Unit.scrConvertPath.ShortPath.Checked));
                                                }
                                    }
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"Get Folder Location") == 0)
                                    {
                                                mscrgetfolderlocation.Unit.ScrGetFolderLocation.Variable.Text = "";
                                                // Folder is reset to its first item and AllUsers is
                                                // checked. The folder choice is stored as its index,
                                                // so a saved record depends on the item order of the
                                                // Folder box; choosing the third item saves 2.
                                                mscrgetfolderlocation.Unit.ScrGetFolderLocation.Folder.ItemIndex = 0;
                                                mscrgetfolderlocation.Unit.ScrGetFolderLocation.AllUsers.Checked = true;
                                                if (mscrgetfolderlocation.Unit.ScrGetFolderLocation.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                                {
                                                            GUID = mUtils.Unit.CreateGUID();
                                                            Unit.GetFolderLocation.Add(GUID);
                                                            Unit.GetFolderLocation.Add(mscrgetfolderlocation.Unit.ScrGetFolderLocation.Variable.Text);
                                                            Unit.GetFolderLocation.Add(Borland.Vcl.SysUtils.Unit.IntToStr(mscrgetfolderlocation.Unit.ScrGetFolderLocation.Folder.ItemIndex));
                                                            Unit.GetFolderLocation.Add(mscriptexec.Unit.BoolToStr(mscrgetfolderlocation.Unit.ScrGetFolderLocation.AllUsers.Checked));
                                                }
                                    }
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"Get System Settings") == 0)
                                    {
                                                mscrgetsystemsettings.Unit.scrGetSystemSettings.Variable.Text = "";
                                                // Capability is also stored by index. The record is
                                                // GUID, variable, capability index.
                                                mscrgetsystemsettings.Unit.scrGetSystemSettings.Capability.ItemIndex = 0;
                                                if (mscrgetsystemsettings.Unit.scrGetSystemSettings.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                                {
                                                            GUID = mUtils.Unit.CreateGUID();
                                                            Unit.GetSystemSettings.Add(GUID);
                                                            Unit.GetSystemSettings.Add(mscrgetsystemsettings.Unit.scrGetSystemSettings.Variable.Text);
                                                            Unit.GetSystemSettings.Add(Borland.Vcl.SysUtils.Unit.IntToStr(mscrgetsystemsettings.Unit.scrGetSystemSettings.Capability.ItemIndex));
                                                }
                                    }
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"Check File Version") == 0)
                                    {
                                                mscrcheckfileversion.Unit.scrCheckFileVersion.Variable.Text = "";
                                                mscrcheckfileversion.Unit.scrCheckFileVersion.File1.Text = "";
                                                // WithFile starts checked, and both file boxes and
                                                // the Text box are cleared. File2 and Text are
                                                // stored whatever WithFile is, so each record always
                                                // has six entries: GUID, variable, first file,
                                                // WithFile flag, second file, text.
                                                mscrcheckfileversion.Unit.scrCheckFileVersion.WithFile.Checked = true;
                                                mscrcheckfileversion.Unit.scrCheckFileVersion.File2.Text = "";
                                                mscrcheckfileversion.Unit.scrCheckFileVersion.Text.Text = "";
                                                if (mscrcheckfileversion.Unit.scrCheckFileVersion.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                                {
                                                            GUID = mUtils.Unit.CreateGUID();
                                                            Unit.CheckVersion.Add(GUID);
                                                            Unit.CheckVersion.Add(mscrcheckfileversion.Unit.scrCheckFileVersion.Variable.Text);
                                                            Unit.CheckVersion.Add(mscrcheckfileversion.Unit.scrCheckFileVersion.File1.Text);
                                                            Unit.CheckVersion.Add(mscriptexec.Unit.BoolToStr(mscrcheckfileversion.Unit.scrCheckFileVersion.WithFile.Checked));
                                                            Unit.CheckVersion.Add(mscrcheckfileversion.Unit.scrCheckFileVersion.File2.Text);
                                                            Unit.CheckVersion.Add(mscrcheckfileversion.Unit.scrCheckFileVersion.Text.Text);
                                                }
                                    }
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"Edit INI File") == 0)
                                    {
                                                mscreditinifile.Unit.scrEditIniFile.FilePath.Text = "";
                                                mscreditinifile.Unit.scrEditIniFile.FileName.Text = "";
                                                // Action is stored by index within a seven-entry
                                                // record: GUID, path, file name, action index,
                                                // section, key, value. Every field is saved even
                                                // when the chosen action does not use it, which
                                                // keeps the record length fixed.
                                                mscreditinifile.Unit.scrEditIniFile.Action.ItemIndex = 0;
                                                mscreditinifile.Unit.scrEditIniFile.Section.Text = "";
                                                mscreditinifile.Unit.scrEditIniFile.Key.Text = "";
                                                mscreditinifile.Unit.scrEditIniFile.Value.Text = "";
                                                if (mscreditinifile.Unit.scrEditIniFile.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                                {
                                                            GUID = mUtils.Unit.CreateGUID();
                                                            Unit.EditIni.Add(GUID);
                                                            Unit.EditIni.Add(mscreditinifile.Unit.scrEditIniFile.FilePath.Text);
                                                            Unit.EditIni.Add(mscreditinifile.Unit.scrEditIniFile.FileName.Text);
                                                            Unit.EditIni.Add(Borland.Vcl.SysUtils.Unit.IntToStr(mscreditinifile.Unit.scrEditIniFile.Action.ItemIndex));
                                                            Unit.EditIni.Add(mscreditinifile.Unit.scrEditIniFile.Section.Text);
                                                            Unit.EditIni.Add(mscreditinifile.Unit.scrEditIniFile.Key.Text);
                                                            Unit.EditIni.Add(mscreditinifile.Unit.scrEditIniFile.Value.Text);
                                                }
                                    }
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"Install Files") == 0)
                                    {
                                                // Every option box is cleared and the source and
                                                // target texts are blanked, so a new Install Files
                                                // step starts with all flags off.
                                                mscrinstallfiles.Unit.scrInstallFiles.Source.Text = "";
                                                mscrinstallfiles.Unit.scrInstallFiles.Recursive.Checked = false;
                                                mscrinstallfiles.Unit.scrInstallFiles.Target.Text = "";
                                                mscrinstallfiles.Unit.scrInstallFiles.ReadOnly.Checked = false;
                                                mscrinstallfiles.Unit.scrInstallFiles.Hidden.Checked = false;
                                                mscrinstallfiles.Unit.scrInstallFiles.System.Checked = false;
                                                mscrinstallfiles.Unit.scrInstallFiles.Vital.Checked = false;
                                                mscrinstallfiles.Unit.scrInstallFiles.Checksum.Checked = false;
                                                mscrinstallfiles.Unit.scrInstallFiles.SelfReg.Checked = false;
                                                mscrinstallfiles.Unit.scrInstallFiles.Shared.Checked = false;
                                                mscrinstallfiles.Unit.scrInstallFiles.Permanent.Checked = false;
                                                mscrinstallfiles.Unit.scrInstallFiles.Overwrite.Checked = false;
                                                if (mscrinstallfiles.Unit.scrInstallFiles.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                                {
                                                            GUID = mUtils.Unit.CreateGUID();
                                                            // InstallFiles records are thirteen entries: GUID,
                                                            // source, recursive flag, target, then nine flags.
                                                            // The flags come in this order: read-only, hidden,
                                                            // system, vital, checksum, self-registration,
                                                            // shared, permanent, overwrite. The order of these
                                                            // Adds is the record layout, so a new option must go
                                                            // in one fixed place for every record.
                                                            Unit.InstallFiles.Add(GUID);
                                                            Unit.InstallFiles.Add(mscrinstallfiles.Unit.scrInstallFiles.Source.Text);
                                                            Unit.InstallFiles.Add(mscriptexec.Unit.BoolToStr(mscrinstallfiles.Unit.scrInstallFiles.Recursive.Checked));
                                                            Unit.InstallFiles.Add(mscrinstallfiles.Unit.scrInstallFiles.Target.Text);
                                                            Unit.InstallFiles.Add(mscriptexec.Unit.BoolToStr(mscrinstallfiles.Unit.scrInstallFiles.ReadOnly.Checked));
                                                            Unit.InstallFiles.Add(mscriptexec.Unit.BoolToStr(mscrinstallfiles.Unit.scrInstallFiles.Hidden.Checked));
                                                            Unit.InstallFiles.Add(mscriptexec.Unit.BoolToStr(mscrinstallfiles.Unit.scrInstallFiles.System.Checked));
                                                            Unit.InstallFiles.Add(mscriptexec.Unit.BoolToStr(mscrinstallfiles.Unit.scrInstallFiles.Vital.Checked));
                                                            Unit.InstallFiles.Add(mscriptexec.Unit.BoolToStr(mscrinstallfiles.Unit.scrInstallFiles.Checksum.Checked));
                                                            Unit.InstallFiles.Add(mscriptexec.Unit.BoolToStr(mscrinstallfiles.Unit.scrInstallFiles.SelfReg.Checked));
                                                            Unit.InstallFiles.Add(mscriptexec.Unit.BoolToStr(mscrinstallfiles.Unit.scrInstallFiles.Shared.Checked));
                                                            Unit.InstallFiles.Add(mscriptexec.Unit.BoolToStr(mscrinstallfiles.Unit.scrInstallFiles.Permanent.Checked));
                                                            Unit.InstallFiles.Add(mscriptexec.Unit.BoolToStr(mscrinstallfiles.Unit.scrInstallFiles.Overwrite.Checked));
                                                }
                                    }
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"Does File/Folder Exist") == 0)
                                    {
                                                // CheckFile starts checked and CheckFolder cleared.
                                                // Only CheckFile's state goes into the record (GUID,
                                                // variable, path, flag), so the stored flag reads as
                                                // set when a file check was chosen and unset
                                                // otherwise.
                                                mscrfilefolderexist.Unit.scrFileFolderExist.Variable.Text = "";
                                                mscrfilefolderexist.Unit.scrFileFolderExist.Path.Text = "";
                                                mscrfilefolderexist.Unit.scrFileFolderExist.CheckFile.Checked = true;
                                                mscrfilefolderexist.Unit.scrFileFolderExist.CheckFolder.Checked = false;
                                                if (mscrfilefolderexist.Unit.scrFileFolderExist.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                                {
                                                            GUID = mUtils.Unit.CreateGUID();
                                                            Unit.DoesExist.Add(GUID);
                                                            Unit.DoesExist.Add(mscrfilefolderexist.Unit.scrFileFolderExist.Variable.Text);
                                                            Unit.DoesExist.Add(mscrfilefolderexist.Unit.scrFileFolderExist.Path.Text);
                                                            Unit.DoesExist.Add(mscriptexec.Unit.BoolToStr(mscrfilefolderexist.Unit.scrFileFolderExist.CheckFile.Checked));
                                                }
                                    }
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"Run Program") == 0)
                                    {
                                                // The program, command line and result variable are
                                                // cleared, and the hide-window and wait flags start
                                                // off.
                                                mscrrunprogram.Unit.scrRunProgram.RunProgram.Text = "";
                                                mscrrunprogram.Unit.scrRunProgram.HideWindow.Checked = false;
                                                mscrrunprogram.Unit.scrRunProgram.CommandLine.Text = "";
                                                mscrrunprogram.Unit.scrRunProgram.WaitFor.Checked = false;
                                                mscrrunprogram.Unit.scrRunProgram.Variable.Text = "";
                                                if (mscrrunprogram.Unit.scrRunProgram.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                                {
                                                            GUID = mUtils.Unit.CreateGUID();
                                                            // A record of six entries: GUID, program, hide flag,
                                                            // command line, wait flag, variable.
                                                            Unit.RunProgram.Add(GUID);
                                                            Unit.RunProgram.Add(mscrrunprogram.Unit.scrRunProgram.RunProgram.Text);
                                                            Unit.RunProgram.Add(mscriptexec.Unit.BoolToStr(mscrrunprogram.Unit.scrRunProgram.HideWindow.Checked));
                                                            Unit.RunProgram.Add(mscrrunprogram.Unit.scrRunProgram.CommandLine.Text);
                                                            Unit.RunProgram.Add(mscriptexec.Unit.BoolToStr(mscrrunprogram.Unit.scrRunProgram.WaitFor.Checked));
                                                            Unit.RunProgram.Add(mscrrunprogram.Unit.scrRunProgram.Variable.Text);
                                                }
                                    }
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"Create Shortcut") == 0)
                                    {
                                                // All eight text fields are cleared and WindowSize
                                                // is reset to its first item.
                                                mscrcreateshortcut.Unit.scrCreateShortcut.Target.Text = "";
                                                mscrcreateshortcut.Unit.scrCreateShortcut.Source.Text = "";
                                                mscrcreateshortcut.Unit.scrCreateShortcut.Location.Text = "";
                                                mscrcreateshortcut.Unit.scrCreateShortcut.Description.Text = "";
                                                mscrcreateshortcut.Unit.scrCreateShortcut.Params.Text = "";
                                                mscrcreateshortcut.Unit.scrCreateShortcut.Startup.Text = "";
                                                mscrcreateshortcut.Unit.scrCreateShortcut.IconPath.Text = "";
                                                mscrcreateshortcut.Unit.scrCreateShortcut.IconIndex.Text = "";
                                                mscrcreateshortcut.Unit.scrCreateShortcut.WindowSize.ItemIndex = 0;
                                                if (mscrcreateshortcut.Unit.scrCreateShortcut.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                                {
                                                            GUID = mUtils.Unit.CreateGUID();
                                                            // Short records are ten entries: GUID, target,
                                                            // source, location, description, params, startup
                                                            // folder, icon path, icon index, window size.
                                                            // IconIndex is kept as the raw text from its box,
                                                            // while WindowSize is converted from its ItemIndex.
                                                            Unit.Short.Add(GUID);
                                                            Unit.Short.Add(mscrcreateshortcut.Unit.scrCreateShortcut.Target.Text);
                                                            Unit.Short.Add(mscrcreateshortcut.Unit.scrCreateShortcut.Source.Text);
                                                            Unit.Short.Add(mscrcreateshortcut.Unit.scrCreateShortcut.Location.Text);
                                                            Unit.Short.Add(mscrcreateshortcut.Unit.scrCreateShortcut.Description.Text);
                                                            Unit.Short.Add(mscrcreateshortcut.Unit.scrCreateShortcut.Params.Text);
                                                            Unit.Short.Add(mscrcreateshortcut.Unit.scrCreateShortcut.Startup.Text);
                                                            Unit.Short.Add(mscrcreateshortcut.Unit.scrCreateShortcut.IconPath.Text);
                                                            Unit.Short.Add(mscrcreateshortcut.Unit.scrCreateShortcut.IconIndex.Text);
                                                            Unit.Short.Add(Borland.Vcl.SysUtils.Unit.IntToStr(mscrcreateshortcut.Unit.scrCreateShortcut.WindowSize.ItemIndex));
                                                }
                                    }
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"Read Registry") == 0)
                                    {
                                                mscrreadregistry.Unit.scrReadRegistry.Variable.Text = "";
                                                // Root is preset to the third item of its box (index
                                                // 2) and stored by index, so a record saved with the
                                                // default holds the string 2.
                                                mscrreadregistry.Unit.scrReadRegistry.Root.ItemIndex = 2;
                                                mscrreadregistry.Unit.scrReadRegistry.Key.Text = "";
                                                mscrreadregistry.Unit.scrReadRegistry.Value.Text = "";
                                                if (mscrreadregistry.Unit.scrReadRegistry.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                                {
                                                            GUID = mUtils.Unit.CreateGUID();
                                                            // ReadReg records are GUID, variable, root index,
                                                            // key, value name.
                                                            Unit.ReadReg.Add(GUID);
                                                            Unit.ReadReg.Add(mscrreadregistry.Unit.scrReadRegistry.Variable.Text);
                                                            Unit.ReadReg.Add(Borland.Vcl.SysUtils.Unit.IntToStr(mscrreadregistry.Unit.scrReadRegistry.Root.ItemIndex));
                                                            Unit.ReadReg.Add(mscrreadregistry.Unit.scrReadRegistry.Key.Text);
                                                            Unit.ReadReg.Add(mscrreadregistry.Unit.scrReadRegistry.Value.Text);
                                                }
                                    }
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"Write Registry") == 0)
                                    {
                                                // Operation starts at its first item and Root at
                                                // index 2, as in Read Registry; asString is checked
                                                // and asInteger cleared.
                                                mscrwriteregistry.Unit.scrWriteRegistry.Operation.ItemIndex = 0;
                                                mscrwriteregistry.Unit.scrWriteRegistry.Root.ItemIndex = 2;
                                                mscrwriteregistry.Unit.scrWriteRegistry.Key.Text = "";
                                                mscrwriteregistry.Unit.scrWriteRegistry.Value.Text = "";
                                                mscrwriteregistry.Unit.scrWriteRegistry.Data.Text = "";
                                                mscrwriteregistry.Unit.scrWriteRegistry.asString.Checked = true;
                                                mscrwriteregistry.Unit.scrWriteRegistry.asInteger.Checked = false;
                                                if (mscrwriteregistry.Unit.scrWriteRegistry.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                                {
                                                            GUID = mUtils.Unit.CreateGUID();
                                                            // Eight entries: GUID, operation index, root index,
                                                            // key, value, data, then the string and integer
                                                            // flags stored separately.
                                                            Unit.WriteReg.Add(GUID);
                                                            Unit.WriteReg.Add(Borland.Vcl.SysUtils.Unit.IntToStr(mscrwriteregistry.Unit.scrWriteRegistry.Operation.ItemIndex));
                                                            Unit.WriteReg.Add(Borland.Vcl.SysUtils.Unit.IntToStr(mscrwriteregistry.Unit.scrWriteRegistry.Root.ItemIndex));
                                                            Unit.WriteReg.Add(mscrwriteregistry.Unit.scrWriteRegistry.Key.Text);
                                                            Unit.WriteReg.Add(mscrwriteregistry.Unit.scrWriteRegistry.Value.Text);
                                                            Unit.WriteReg.Add(mscrwriteregistry.Unit.scrWriteRegistry.Data.Text);
                                                            Unit.WriteReg.Add(mscriptexec.Unit.BoolToStr(mscrwriteregistry.Unit.scrWriteRegistry.asString.Checked));
                                                            Unit.WriteReg.Add(mscriptexec.Unit.BoolToStr(mscrwriteregistry.Unit.scrWriteRegistry.asInteger.Checked));
                                                }
                                    }
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"Delete Files") == 0)
                                    {
                                                // Installing starts checked and Uninstalling
                                                // cleared. The record is GUID, folder, file text,
                                                // installing flag, uninstalling flag.
                                                mscrdeletefiles.Unit.scrDeleteFiles.Folder.Text = "";
                                                mscrdeletefiles.Unit.scrDeleteFiles.Files.Text = "";
                                                mscrdeletefiles.Unit.scrDeleteFiles.Installing.Checked = true;
                                                mscrdeletefiles.Unit.scrDeleteFiles.Uninstalling.Checked = false;
                                                if (mscrdeletefiles.Unit.scrDeleteFiles.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                                {
                                                            GUID = mUtils.Unit.CreateGUID();
                                                            Unit.DeleteFiles.Add(GUID);
                                                            Unit.DeleteFiles.Add(mscrdeletefiles.Unit.scrDeleteFiles.Folder.Text);
                                                            Unit.DeleteFiles.Add(mscrdeletefiles.Unit.scrDeleteFiles.Files.Text);
                                                            Unit.DeleteFiles.Add(mscriptexec.Unit.BoolToStr(mscrdeletefiles.Unit.scrDeleteFiles.Installing.Checked));
                                                            Unit.DeleteFiles.Add(mscriptexec.Unit.BoolToStr(mscrdeletefiles.Unit.scrDeleteFiles.Uninstalling.Checked));
                                                }
                                    }
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"Copy/Move Local Files") == 0)
                                    {
                                                // Copy is the default and Move is cleared, with all
                                                // four folder and file boxes blank.
                                                mscrlocalfiles.Unit.scrLocalFiles.SourceFolder.Text = "";
                                                mscrlocalfiles.Unit.scrLocalFiles.SourceFiles.Text = "";
                                                mscrlocalfiles.Unit.scrLocalFiles.TargetFolder.Text = "";
                                                mscrlocalfiles.Unit.scrLocalFiles.TargetFiles.Text = "";
                                                mscrlocalfiles.Unit.scrLocalFiles.CopyFiles.Checked = true;
                                                mscrlocalfiles.Unit.scrLocalFiles.MoveFiles.Checked = false;
                                                if (mscrlocalfiles.Unit.scrLocalFiles.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                                {
                                                            GUID = mUtils.Unit.CreateGUID();
                                                            // Seven entries: GUID, source folder, source files,
                                                            // target folder, target files, copy flag, move flag.
                                                            Unit.LocalFiles.Add(GUID);
                                                            Unit.LocalFiles.Add(mscrlocalfiles.Unit.scrLocalFiles.SourceFolder.Text);
                                                            Unit.LocalFiles.Add(mscrlocalfiles.Unit.scrLocalFiles.SourceFiles.Text);
                                                            Unit.LocalFiles.Add(mscrlocalfiles.Unit.scrLocalFiles.TargetFolder.Text);
                                                            Unit.LocalFiles.Add(mscrlocalfiles.Unit.scrLocalFiles.TargetFiles.Text);
                                                            Unit.LocalFiles.Add(mscriptexec.Unit.BoolToStr(mscrlocalfiles.Unit.scrLocalFiles.CopyFiles.Checked));
                                                            Unit.LocalFiles.Add(mscriptexec.Unit.BoolToStr(mscrlocalfiles.Unit.scrLocalFiles.MoveFiles.Checked));
                                                }
                                    }
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"Web Media Block") == 0)
                                    {
                                                mscrwebmediablock.Unit.scrWebMediaBlock.BlockName.Text = "";
                                                // The download box starts with the http scheme
                                                // prefix instead of empty, so a form accepted
                                                // without changes stores that prefix as the URL.
                                                mscrwebmediablock.Unit.scrWebMediaBlock.DownURL.Text = "http://";
                                                mscrwebmediablock.Unit.scrWebMediaBlock.Skip.Checked = false;
                                                if (mscrwebmediablock.Unit.scrWebMediaBlock.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                                {
                                                            GUID = mUtils.Unit.CreateGUID();
                                                            // MediaBlock records are GUID, block name, URL, skip
                                                            // flag.
                                                            Unit.MediaBlock.Add(GUID);
                                                            Unit.MediaBlock.Add(mscrwebmediablock.Unit.scrWebMediaBlock.BlockName.Text);
                                                            Unit.MediaBlock.Add(mscrwebmediablock.Unit.scrWebMediaBlock.DownURL.Text);
                                                            Unit.MediaBlock.Add(mscriptexec.Unit.BoolToStr(mscrwebmediablock.Unit.scrWebMediaBlock.Skip.Checked));
                                                }
                                    }
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"Label") == 0)
                                    {
                                                // Label and GoTo Label each take one text. Label
                                                // writes the GUID and the label text to eLabel.
                                                mscrlabel.Unit.scrLabel.eLabel.Text = "";
                                                if (mscrlabel.Unit.scrLabel.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                                {
                                                            GUID = mUtils.Unit.CreateGUID();
                                                            Unit.eLabel.Add(GUID);
                                                            Unit.eLabel.Add(mscrlabel.Unit.scrLabel.eLabel.Text);
                                                }
                                    }
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"GoTo Label") == 0)
                                    {
                                                // GoTo Label writes to a separate list, gLabel, so a
                                                // label definition and a jump to it never share a
                                                // record.
                                                mscrgotolabel.Unit.scrGoToLabel.gLabel.Text = "";
                                                if (mscrgotolabel.Unit.scrGoToLabel.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                                {
                                                            GUID = mUtils.Unit.CreateGUID();
                                                            Unit.gLabel.Add(GUID);
                                                            Unit.gLabel.Add(mscrgotolabel.Unit.scrGoToLabel.gLabel.Text);
                                                }
                                    }
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"Mathematics") == 0)
                                    {
                                                mscrmathematics.Unit.scrMathematics.Operand1.Text = "";
                                                mscrmathematics.Unit.scrMathematics.Operand2.Text = "";
                                                // Operation is stored by index. The record order is
                                                // GUID, first operand, second operand, operation
                                                // index, result variable, so the operands come
                                                // before the operator.
                                                mscrmathematics.Unit.scrMathematics.Operation.ItemIndex = 0;
                                                mscrmathematics.Unit.scrMathematics.Variable.Text = "";
                                                if (mscrmathematics.Unit.scrMathematics.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                                {
                                                            GUID = mUtils.Unit.CreateGUID();
                                                            Unit.Maths.Add(GUID);
                                                            Unit.Maths.Add(mscrmathematics.Unit.scrMathematics.Operand1.Text);
                                                            Unit.Maths.Add(mscrmathematics.Unit.scrMathematics.Operand2.Text);
                                                            Unit.Maths.Add(Borland.Vcl.SysUtils.Unit.IntToStr(mscrmathematics.Unit.scrMathematics.Operation.ItemIndex));
                                                            Unit.Maths.Add(mscrmathematics.Unit.scrMathematics.Variable.Text);
                                                }
                                    }
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"Read from Text File") == 0)
                                    {
                                                // Three boxes are cleared. The record is GUID, Text,
                                                // Value, Variable, in that order.
                                                mscrreadtext.Unit.scrReadText.Text.Text = "";
                                                mscrreadtext.Unit.scrReadText.Value.Text = "";
                                                mscrreadtext.Unit.scrReadText.Variable.Text = "";
                                                if (mscrreadtext.Unit.scrReadText.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                                {
                                                            GUID = mUtils.Unit.CreateGUID();
                                                            Unit.ReadText.Add(GUID);
                                                            Unit.ReadText.Add(mscrreadtext.Unit.scrReadText.Text.Text);
                                                            Unit.ReadText.Add(mscrreadtext.Unit.scrReadText.Value.Text);
                                                            Unit.ReadText.Add(mscrreadtext.Unit.scrReadText.Variable.Text);
                                                }
                                    }
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"Write to Text File") == 0)
                                    {
                                                mscrwritetext.Unit.scrWriteText.Text.Text = "";
                                                mscrwritetext.Unit.scrWriteText.Value.Text = "";
                                                // Writing defaults to the end of the file: EndFile
                                                // checked and StartFile cleared. Both flags are
                                                // stored, giving GUID, Text, Value, start flag, end
                                                // flag.
                                                mscrwritetext.Unit.scrWriteText.StartFile.Checked = false;
                                                mscrwritetext.Unit.scrWriteText.EndFile.Checked = true;
                                                if (mscrwritetext.Unit.scrWriteText.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                                {
                                                            GUID = mUtils.Unit.CreateGUID();
                                                            Unit.WriteText.Add(GUID);
                                                            Unit.WriteText.Add(mscrwritetext.Unit.scrWriteText.Text.Text);
                                                            Unit.WriteText.Add(mscrwritetext.Unit.scrWriteText.Value.Text);
                                                            Unit.WriteText.Add(mscriptexec.Unit.BoolToStr(mscrwritetext.Unit.scrWriteText.StartFile.Checked));
                                                            Unit.WriteText.Add(mscriptexec.Unit.BoolToStr(mscrwritetext.Unit.scrWriteText.EndFile.Checked));
                                                }
                                    }
                                    if (Borland.Delphi.System.Unit.CompareStrings(Kind,"Get INI File Settings") == 0)
                                    {
                                                // The variable, file name, section and key are
                                                // cleared. The GetINI record is the GUID followed by
                                                // those four in the same order.
                                                mscrgetinifile.Unit.scrGetINI.Variable.Text = "";
                                                mscrgetinifile.Unit.scrGetINI.FileName.Text = "";
                                                mscrgetinifile.Unit.scrGetINI.Section.Text = "";
                                                mscrgetinifile.Unit.scrGetINI.Key.Text = "";
                                                if (mscrgetinifile.Unit.scrGetINI.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
                                                {
                                                            GUID = mUtils.Unit.CreateGUID();
                                                            Unit.GetINI.Add(GUID);
                                                            Unit.GetINI.Add(mscrgetinifile.Unit.scrGetINI.Variable.Text);
                                                            Unit.GetINI.Add(mscrgetinifile.Unit.scrGetINI.FileName.Text);
                                                            Unit.GetINI.Add(mscrgetinifile.Unit.scrGetINI.Section.Text);
                                                            Unit.GetINI.Add(mscrgetinifile.Unit.scrGetINI.Key.Text);
                                                }
                                    }
                        }
                        // Every path reaches this return except the Display Dialog case with no
                        // dialog files. GUID holds a value only if a branch's form was accepted,
                        // the plug-in returned something other than -1, or Kind was one of the
                        // parameterless kinds.
                        return GUID;
            }
    }
}
