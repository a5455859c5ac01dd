/*
 * Opens the edit dialog for one script step and writes the edited values back into the shared
 * string lists that hold each step's settings. Each step is keyed by a Guid string stored in the
 * list for its kind, and the step's fields sit in the entries directly after that Guid, at fixed
 * offsets for each kind. Kinds listed after the separator in Actions are handed to a plugin DLL's
 * design-time routine. Built-in kinds each load a shared dialog form, show it modally, and save
 * its controls only when the user confirms. The boolean result tells the caller whether anything
 * was written.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Borland.Vcl;
using Borland.Delphi.System;
using qualara;
using mscriptexec;
using mscrif;
using mscrgotolabel;
using mscrlabel;
using mscrmessagebox;
using mscrdisplaydialog;
using mscrsetvariable;
using mscrcomment;
using mscrdefinecomponent;
using mscrsetcomponent;
using mscrgetcomponent;
using mplugins;
using mscrcreatefolder;
using mapplychanges;
using mscrconvertpath;
using mscrgetfolderlocation;
using mscrgetsystemsettings;
using mscrcheckfileversion;
using mscreditinifile;
using mscrinstallfiles;
using mscrfilefolderexist;
using mscrrunprogram;
using mscrcreateshortcut;
using mscrreadregistry;
using mscrwriteregistry;
using mscrdeletefiles;
using mscrlocalfiles;
using mscrwebmediablock;
using mscrreadtext;
using mscrwritetext;
using mscrmathematics;
using mscrgetinifile;

namespace qualara
{
public partial class Tui: Borland.Vcl.Forms.TForm
{
/// <summary>
/// Kind is the action's display name as it appears in Actions.Items, and Guid is the key of the
/// step being edited. Guid must already be present in the list that matches Kind, because every
/// read and write addresses entries relative to IndexOf(Guid). The lookup is repeated for each
/// field instead of being kept in a local variable.
/// </summary>
public bool EditFunction (string Kind, string Guid)
{
// Stays false unless the plugin call succeeds or a dialog closes with mrOk. A Kind that matches no
// branch also returns false without showing anything.
bool ResultValue = false;
// Status returned by the plugin design-time call. -1 is the only value that leaves the stored data
// unchanged.
int pluginResult;
// Starts as null and is passed by ref, so whatever the plugin assigns becomes the step's new data.
// It is stored only when pluginResult is not -1.
string pluginData = null;

// Actions.Items is split by a separator entry: kinds after it are plugin actions, and kinds before
// it are built-in. For example, with the separator at index 20, a Kind at 23 takes the plugin
// branch and a Kind at 5 goes to the built-in checks. A Kind missing from the list gives -1, which
// is never greater than the separator's index. It therefore falls through to the built-in checks,
// matches none of them, and returns false.
if (Actions.Items.IndexOf(Kind) > Actions.Items.IndexOf("-----------oOo-----------"))
{
// PlugAct and PlugDLL are parallel lists: the position of Kind in PlugAct selects the entry at the
// same position in PlugDLL. The form's window Handle is passed so the plugin can show its own UI
// over it. The current data comes from the single PlugIn entry right after the Guid, so each
// plugin step keeps exactly one data string.
pluginResult = mextend.Unit.Plug_DesignTime(mplugins.Unit.PlugDLL.get_Strings(mscriptexec.Unit.PlugAct.IndexOf(Kind)),(int)Handle,qualara.Unit.PlugIn.get_Strings(qualara.Unit.PlugIn.IndexOf(Guid) + 1),ref pluginData);
{
// Any result other than -1 counts as accepted, whether it is zero or a positive number.
if (pluginResult != -1)
{
ResultValue = true;
// Unqualified Unit inside namespace qualara resolves to qualara.Unit, so this is the same PlugIn
// list read above. The new data goes back into the slot it came from, at the Guid's index plus
// one.
Unit.PlugIn.set_Strings(Unit.PlugIn.IndexOf(Guid) + 1,pluginData);
}
}
}
else
{
// Built-in kinds are tested one after another with separate if statements rather than else-if.
// Every literal is distinct, so only one branch can match a given Kind. Each branch follows the
// same pattern: copy the stored fields into the form, call ShowModal, and on mrOk copy the
// controls back to the same offsets in the same order.
if ((Borland.Delphi.System.Unit.CompareStrings(Kind,"Comment") == 0))
{
{
// The form is a unit-level instance reused across calls, so every control it shows must be loaded
// here. A control left unset would still hold the text from the previous edit of another step.
var form = mscrcomment.Unit.scrComment;
// A comment step stores just one entry, the comment text, right after its Guid in Comments.
form.Comment.Text = Unit.Comments.get_Strings(Unit.Comments.IndexOf(Guid) + 1);
// Only mrOk saves. Any other modal result, such as closing the window, leaves the list as it was
// and ResultValue false.
if (form.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
{
ResultValue = true;
// Written to the same slot it was read from, at the Guid's index plus one.
Unit.Comments.set_Strings(Unit.Comments.IndexOf(Guid) + 1,form.Comment.Text);
}
}
}
if ((Borland.Delphi.System.Unit.CompareStrings(Kind,"Set Variable") == 0))
{
{
// Set Variable record: variable name at +1 and value at +2. For example, with the Guid at index 10
// of SetVariable, the name is entry 11 and the value is entry 12.
var form = mscrsetvariable.Unit.scrSetVariable;
form.Variable.Text = Unit.SetVariable.get_Strings(Unit.SetVariable.IndexOf(Guid) + 1);
form.Value.Text = Unit.SetVariable.get_Strings(Unit.SetVariable.IndexOf(Guid) + 2);
if (form.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
{
ResultValue = true;
Unit.SetVariable.set_Strings(Unit.SetVariable.IndexOf(Guid) + 1,form.Variable.Text);
Unit.SetVariable.set_Strings(Unit.SetVariable.IndexOf(Guid) + 2,form.Value.Text);
}
}
}
// "If" and "Else If" steps share one dialog and one list, xIf. After the Guid, the record holds
// the variable, the comparison index, the compare-with text and the negation flag.
if ((Borland.Delphi.System.Unit.CompareStrings(Kind,"If") == 0) || Borland.Delphi.System.Unit.CompareStrings(Kind,"Else If") == 0)
{
{
var form = mscrif.Unit.scrIf;
form.Variable.Text = Unit.xIf.get_Strings(Unit.xIf.IndexOf(Guid) + 1);
// The comparison is stored as the combo box's ItemIndex in decimal text, read with StrToInt and
// written with IntToStr. Each number therefore means a position in the form's Comparison items;
// for example, a saved "2" selects the third item. StrToInt raises an exception on text that is
// not a number.
form.Comparison.ItemIndex = Borland.Vcl.SysUtils.Unit.StrToInt(Unit.xIf.get_Strings(Unit.xIf.IndexOf(Guid) + 2));
form.CompareWith.Text = Unit.xIf.get_Strings(Unit.xIf.IndexOf(Guid) + 3);
// Boolean fields are read with mscriptexec's StrToBool and written with its BoolToStr. The stored
// text format is whatever that pair uses, and the same pair handles every flag in this method.
form.notCheck.Checked = mscriptexec.Unit.StrToBool(Unit.xIf.get_Strings(Unit.xIf.IndexOf(Guid) + 4));
if (form.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
{
ResultValue = true;
Unit.xIf.set_Strings(Unit.xIf.IndexOf(Guid) + 1,form.Variable.Text);
Unit.xIf.set_Strings(Unit.xIf.IndexOf(Guid) + 2,Borland.Vcl.SysUtils.Unit.IntToStr(form.Comparison.ItemIndex));
Unit.xIf.set_Strings(Unit.xIf.IndexOf(Guid) + 3,form.CompareWith.Text);
Unit.xIf.set_Strings(Unit.xIf.IndexOf(Guid) + 4,mscriptexec.Unit.BoolToStr(form.notCheck.Checked));
}
}
}
// MessageBox record: title, message, icon index, button-set index and result variable at +1
// through +5.
if ((Borland.Delphi.System.Unit.CompareStrings(Kind,"MessageBox") == 0))
{
{
var form = mscrmessagebox.Unit.scrMessageBox;
form.Title.Text = Unit.xMessageBox.get_Strings(Unit.xMessageBox.IndexOf(Guid) + 1);
// The message memo is loaded with SetMemoFlat and saved with GetMemoFlat, so the memo's content
// occupies the single list entry at +2.
SetMemoFlat(form.Message,Unit.xMessageBox.get_Strings(Unit.xMessageBox.IndexOf(Guid) + 2));
// The stored icon index is handed to the form through the unit variable IconItemIndex rather than
// set on a control here. The save step reads form.Icon.ItemIndex instead.
mscrmessagebox.Unit.IconItemIndex = Borland.Vcl.SysUtils.Unit.StrToInt(Unit.xMessageBox.get_Strings(Unit.xMessageBox.IndexOf(Guid) + 3));
form.Buttons.ItemIndex = Borland.Vcl.SysUtils.Unit.StrToInt(Unit.xMessageBox.get_Strings(Unit.xMessageBox.IndexOf(Guid) + 4));
form.Variable.Text = Unit.xMessageBox.get_Strings(Unit.xMessageBox.IndexOf(Guid) + 5);
if (form.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
{
ResultValue = true;
Unit.xMessageBox.set_Strings(Unit.xMessageBox.IndexOf(Guid) + 1,form.Title.Text);
Unit.xMessageBox.set_Strings(Unit.xMessageBox.IndexOf(Guid) + 2,GetMemoFlat(form.Message));
Unit.xMessageBox.set_Strings(Unit.xMessageBox.IndexOf(Guid) + 3,Borland.Vcl.SysUtils.Unit.IntToStr(form.Icon.ItemIndex));
Unit.xMessageBox.set_Strings(Unit.xMessageBox.IndexOf(Guid) + 4,Borland.Vcl.SysUtils.Unit.IntToStr(form.Buttons.ItemIndex));
Unit.xMessageBox.set_Strings(Unit.xMessageBox.IndexOf(Guid) + 5,form.Variable.Text);
}
}
}
// Display Dialog record: dialog name, variable, modal flag, condition variable, then the true and
// false flags at +5 and +6.
if ((Borland.Delphi.System.Unit.CompareStrings(Kind,"Display Dialog") == 0))
{
{
var form = mscrdisplaydialog.Unit.scrDisplayDialog;
// The dialog name at +1 is loaded twice: into the unit-level DialogForceValue and into the Dialog
// control. Only the control's text is saved back.
mscrdisplaydialog.Unit.DialogForceValue = Unit.DisplayDialog.get_Strings(Unit.DisplayDialog.IndexOf(Guid) + 1);
form.Dialog.Text = Unit.DisplayDialog.get_Strings(Unit.DisplayDialog.IndexOf(Guid) + 1);
form.Variable.Text = Unit.DisplayDialog.get_Strings(Unit.DisplayDialog.IndexOf(Guid) + 2);
form.Modal.Checked = mscriptexec.Unit.StrToBool(Unit.DisplayDialog.get_Strings(Unit.DisplayDialog.IndexOf(Guid) + 3));
form.IfVariable.Text = Unit.DisplayDialog.get_Strings(Unit.DisplayDialog.IndexOf(Guid) + 4);
form.vTrue.Checked = mscriptexec.Unit.StrToBool(Unit.DisplayDialog.get_Strings(Unit.DisplayDialog.IndexOf(Guid) + 5));
form.vFalse.Checked = mscriptexec.Unit.StrToBool(Unit.DisplayDialog.get_Strings(Unit.DisplayDialog.IndexOf(Guid) + 6));
if (form.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
{
ResultValue = true;
Unit.DisplayDialog.set_Strings(Unit.DisplayDialog.IndexOf(Guid) + 1,form.Dialog.Text);
Unit.DisplayDialog.set_Strings(Unit.DisplayDialog.IndexOf(Guid) + 2,form.Variable.Text);
Unit.DisplayDialog.set_Strings(Unit.DisplayDialog.IndexOf(Guid) + 3,mscriptexec.Unit.BoolToStr(form.Modal.Checked));
Unit.DisplayDialog.set_Strings(Unit.DisplayDialog.IndexOf(Guid) + 4,form.IfVariable.Text);
Unit.DisplayDialog.set_Strings(Unit.DisplayDialog.IndexOf(Guid) + 5,mscriptexec.Unit.BoolToStr(form.vTrue.Checked));
Unit.DisplayDialog.set_Strings(Unit.DisplayDialog.IndexOf(Guid) + 6,mscriptexec.Unit.BoolToStr(form.vFalse.Checked));
}
}
}
// Define Component record: component name, selection flag and a description memo, at +1 through
// +3.
if ((Borland.Delphi.System.Unit.CompareStrings(Kind,"Define Component") == 0))
{
{
var form = mscrdefinecomponent.Unit.scrDefineComponent;
form.ComponentName.Text = Unit.DefComponent.get_Strings(Unit.DefComponent.IndexOf(Guid) + 1);
form.Selection.Checked = mscriptexec.Unit.StrToBool(Unit.DefComponent.get_Strings(Unit.DefComponent.IndexOf(Guid) + 2));
// The description memo passes through SetMemoFlat and GetMemoFlat, the same pair used for the
// MessageBox message.
SetMemoFlat(form.Description,Unit.DefComponent.get_Strings(Unit.DefComponent.IndexOf(Guid) + 3));
if (form.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
{
ResultValue = true;
Unit.DefComponent.set_Strings(Unit.DefComponent.IndexOf(Guid) + 1,form.ComponentName.Text);
Unit.DefComponent.set_Strings(Unit.DefComponent.IndexOf(Guid) + 2,mscriptexec.Unit.BoolToStr(form.Selection.Checked));
Unit.DefComponent.set_Strings(Unit.DefComponent.IndexOf(Guid) + 3,GetMemoFlat(form.Description));
}
}
}
// Set Component State record: component name at +1 and the selection flag at +2.
if ((Borland.Delphi.System.Unit.CompareStrings(Kind,"Set Component State") == 0))
{
{
var form = mscrsetcomponent.Unit.scrSetComponent;
form.ComponentName.Text = Unit.SetComponent.get_Strings(Unit.SetComponent.IndexOf(Guid) + 1);
form.Selection.Checked = mscriptexec.Unit.StrToBool(Unit.SetComponent.get_Strings(Unit.SetComponent.IndexOf(Guid) + 2));
if (form.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
{
ResultValue = true;
Unit.SetComponent.set_Strings(Unit.SetComponent.IndexOf(Guid) + 1,form.ComponentName.Text);
Unit.SetComponent.set_Strings(Unit.SetComponent.IndexOf(Guid) + 2,mscriptexec.Unit.BoolToStr(form.Selection.Checked));
}
}
}
// Get Component State keeps the state at +2 as free text from the State control, not as a flag.
if ((Borland.Delphi.System.Unit.CompareStrings(Kind,"Get Component State") == 0))
{
{
var form = mscrgetcomponent.Unit.scrGetComponent;
form.ComponentName.Text = Unit.GetComponent.get_Strings(Unit.GetComponent.IndexOf(Guid) + 1);
form.State.Text = Unit.GetComponent.get_Strings(Unit.GetComponent.IndexOf(Guid) + 2);
if (form.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
{
ResultValue = true;
Unit.GetComponent.set_Strings(Unit.GetComponent.IndexOf(Guid) + 1,form.ComponentName.Text);
Unit.GetComponent.set_Strings(Unit.GetComponent.IndexOf(Guid) + 2,form.State.Text);
}
}
}
// Create Folder keeps one entry, the folder path.
if ((Borland.Delphi.System.Unit.CompareStrings(Kind,"Create Folder") == 0))
{
{
var form = mscrcreatefolder.Unit.scrCreateFolder;
form.Folder.Text = Unit.CreateFolder.get_Strings(Unit.CreateFolder.IndexOf(Guid) + 1);
if (form.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
{
ResultValue = true;
Unit.CreateFolder.set_Strings(Unit.CreateFolder.IndexOf(Guid) + 1,form.Folder.Text);
}
}
}
// Apply Changes record: dialog, variable, install flag and uninstall flag. Each flag has its own
// slot.
if ((Borland.Delphi.System.Unit.CompareStrings(Kind,"Apply Changes") == 0))
{
{
var form = mapplychanges.Unit.scrApplyChanges;
form.Dialog.Text = Unit.ApplyChanges.get_Strings(Unit.ApplyChanges.IndexOf(Guid) + 1);
form.Variable.Text = Unit.ApplyChanges.get_Strings(Unit.ApplyChanges.IndexOf(Guid) + 2);
form.Install.Checked = mscriptexec.Unit.StrToBool(Unit.ApplyChanges.get_Strings(Unit.ApplyChanges.IndexOf(Guid) + 3));
form.Uninstall.Checked = mscriptexec.Unit.StrToBool(Unit.ApplyChanges.get_Strings(Unit.ApplyChanges.IndexOf(Guid) + 4));
if (form.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
{
ResultValue = true;
Unit.ApplyChanges.set_Strings(Unit.ApplyChanges.IndexOf(Guid) + 1,form.Dialog.Text);
Unit.ApplyChanges.set_Strings(Unit.ApplyChanges.IndexOf(Guid) + 2,form.Variable.Text);
Unit.ApplyChanges.set_Strings(Unit.ApplyChanges.IndexOf(Guid) + 3,mscriptexec.Unit.BoolToStr(form.Install.Checked));
Unit.ApplyChanges.set_Strings(Unit.ApplyChanges.IndexOf(Guid) + 4,mscriptexec.Unit.BoolToStr(form.Uninstall.Checked));
}
}
}
// Convert Path keeps one flag at +2 that drives two controls. When it reads true, ShortPath is
// checked and LongPath cleared; when false, the reverse. Only ShortPath is saved, so LongPath has
// no slot of its own.
if ((Borland.Delphi.System.Unit.CompareStrings(Kind,"Convert Path") == 0))
{
{
var form = mscrconvertpath.Unit.scrConvertPath;
form.Variable.Text = Unit.ConvertPath.get_Strings(Unit.ConvertPath.IndexOf(Guid) + 1);
form.ShortPath.Checked = mscriptexec.Unit.StrToBool(Unit.ConvertPath.get_Strings(Unit.ConvertPath.IndexOf(Guid) + 2));
form.LongPath.Checked = !mscriptexec.Unit.StrToBool(Unit.ConvertPath.get_Strings(Unit.ConvertPath.IndexOf(Guid) + 2));
if (form.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
{
ResultValue = true;
Unit.ConvertPath.set_Strings(Unit.ConvertPath.IndexOf(Guid) + 1,form.Variable.Text);
Unit.ConvertPath.set_Strings(Unit.ConvertPath.IndexOf(Guid) + 2,mscriptexec.Unit.BoolToStr(form.ShortPath.Checked));
}
}
}
// Get Folder Location record: variable, folder choice as a combo index, and the AllUsers flag.
if ((Borland.Delphi.System.Unit.CompareStrings(Kind,"Get Folder Location") == 0))
{
{
var form = mscrgetfolderlocation.Unit.ScrGetFolderLocation;
form.Variable.Text = Unit.GetFolderLocation.get_Strings(Unit.GetFolderLocation.IndexOf(Guid) + 1);
form.Folder.ItemIndex = Borland.Vcl.SysUtils.Unit.StrToInt(Unit.GetFolderLocation.get_Strings(Unit.GetFolderLocation.IndexOf(Guid) + 2));
form.AllUsers.Checked = mscriptexec.Unit.StrToBool(Unit.GetFolderLocation.get_Strings(Unit.GetFolderLocation.IndexOf(Guid) + 3));
if (form.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
{
ResultValue = true;
Unit.GetFolderLocation.set_Strings(Unit.GetFolderLocation.IndexOf(Guid) + 1,form.Variable.Text);
Unit.GetFolderLocation.set_Strings(Unit.GetFolderLocation.IndexOf(Guid) + 2,Borland.Vcl.SysUtils.Unit.IntToStr(form.Folder.ItemIndex));
Unit.GetFolderLocation.set_Strings(Unit.GetFolderLocation.IndexOf(Guid) + 3,mscriptexec.Unit.BoolToStr(form.AllUsers.Checked));
}
}
}
// Get System Settings record: variable and the Capability combo index, converted through StrToInt
// and IntToStr like the other indexes.
if ((Borland.Delphi.System.Unit.CompareStrings(Kind,"Get System Settings") == 0))
{
{
var form = mscrgetsystemsettings.Unit.scrGetSystemSettings;
form.Variable.Text = Unit.GetSystemSettings.get_Strings(Unit.GetSystemSettings.IndexOf(Guid) + 1);
form.Capability.ItemIndex = Borland.Vcl.SysUtils.Unit.StrToInt(Unit.GetSystemSettings.get_Strings(Unit.GetSystemSettings.IndexOf(Guid) + 2));
if (form.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
{
ResultValue = true;
Unit.GetSystemSettings.set_Strings(Unit.GetSystemSettings.IndexOf(Guid) + 1,form.Variable.Text);
Unit.GetSystemSettings.set_Strings(Unit.GetSystemSettings.IndexOf(Guid) + 2,Borland.Vcl.SysUtils.Unit.IntToStr(form.Capability.ItemIndex));
}
}
}
// Check File Version record: variable, first file, compare mode, second file and version text. The
// flag at +3 checks WithFile when true and WithVersion when false.
if ((Borland.Delphi.System.Unit.CompareStrings(Kind,"Check File Version") == 0))
{
{
var form = mscrcheckfileversion.Unit.scrCheckFileVersion;
form.Variable.Text = Unit.CheckVersion.get_Strings(Unit.CheckVersion.IndexOf(Guid) + 1);
form.File1.Text = Unit.CheckVersion.get_Strings(Unit.CheckVersion.IndexOf(Guid) + 2);
form.WithFile.Checked = mscriptexec.Unit.StrToBool(Unit.CheckVersion.get_Strings(Unit.CheckVersion.IndexOf(Guid) + 3));
form.WithVersion.Checked = !mscriptexec.Unit.StrToBool(Unit.CheckVersion.get_Strings(Unit.CheckVersion.IndexOf(Guid) + 3));
// File2 and the version text are loaded and saved whatever the mode flag says, so both values
// survive a switch between modes.
form.File2.Text = Unit.CheckVersion.get_Strings(Unit.CheckVersion.IndexOf(Guid) + 4);
form.Text.Text = Unit.CheckVersion.get_Strings(Unit.CheckVersion.IndexOf(Guid) + 5);
if (form.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
{
ResultValue = true;
Unit.CheckVersion.set_Strings(Unit.CheckVersion.IndexOf(Guid) + 1,form.Variable.Text);
Unit.CheckVersion.set_Strings(Unit.CheckVersion.IndexOf(Guid) + 2,form.File1.Text);
Unit.CheckVersion.set_Strings(Unit.CheckVersion.IndexOf(Guid) + 3,mscriptexec.Unit.BoolToStr(form.WithFile.Checked));
Unit.CheckVersion.set_Strings(Unit.CheckVersion.IndexOf(Guid) + 4,form.File2.Text);
Unit.CheckVersion.set_Strings(Unit.CheckVersion.IndexOf(Guid) + 5,form.Text.Text);
}
}
}
// Edit INI File record: path, file name, action index, section, key and value at +1 through +6.
// Path and file name are kept in separate entries.
if ((Borland.Delphi.System.Unit.CompareStrings(Kind,"Edit INI File") == 0))
{
{
var form = mscreditinifile.Unit.scrEditIniFile;
form.FilePath.Text = Unit.EditIni.get_Strings(Unit.EditIni.IndexOf(Guid) + 1);
form.FileName.Text = Unit.EditIni.get_Strings(Unit.EditIni.IndexOf(Guid) + 2);
form.Action.ItemIndex = Borland.Vcl.SysUtils.Unit.StrToInt(Unit.EditIni.get_Strings(Unit.EditIni.IndexOf(Guid) + 3));
form.Section.Text = Unit.EditIni.get_Strings(Unit.EditIni.IndexOf(Guid) + 4);
form.Key.Text = Unit.EditIni.get_Strings(Unit.EditIni.IndexOf(Guid) + 5);
form.Value.Text = Unit.EditIni.get_Strings(Unit.EditIni.IndexOf(Guid) + 6);
if (form.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
{
ResultValue = true;
Unit.EditIni.set_Strings(Unit.EditIni.IndexOf(Guid) + 1,form.FilePath.Text);
Unit.EditIni.set_Strings(Unit.EditIni.IndexOf(Guid) + 2,form.FileName.Text);
Unit.EditIni.set_Strings(Unit.EditIni.IndexOf(Guid) + 3,Borland.Vcl.SysUtils.Unit.IntToStr(form.Action.ItemIndex));
Unit.EditIni.set_Strings(Unit.EditIni.IndexOf(Guid) + 4,form.Section.Text);
Unit.EditIni.set_Strings(Unit.EditIni.IndexOf(Guid) + 5,form.Key.Text);
Unit.EditIni.set_Strings(Unit.EditIni.IndexOf(Guid) + 6,form.Value.Text);
}
}
}
// Install Files has the longest record: source, recursive flag, target, then nine attribute flags
// from ReadOnly at +4 through Overwrite at +12. Load and save use the offsets in the same order,
// so a new option must take a new offset on both sides.
if ((Borland.Delphi.System.Unit.CompareStrings(Kind,"Install Files") == 0))
{
{
var form = mscrinstallfiles.Unit.scrInstallFiles;
form.Source.Text = Unit.InstallFiles.get_Strings(Unit.InstallFiles.IndexOf(Guid) + 1);
form.Recursive.Checked = mscriptexec.Unit.StrToBool(Unit.InstallFiles.get_Strings(Unit.InstallFiles.IndexOf(Guid) + 2));
form.Target.Text = Unit.InstallFiles.get_Strings(Unit.InstallFiles.IndexOf(Guid) + 3);
form.ReadOnly.Checked = mscriptexec.Unit.StrToBool(Unit.InstallFiles.get_Strings(Unit.InstallFiles.IndexOf(Guid) + 4));
form.Hidden.Checked = mscriptexec.Unit.StrToBool(Unit.InstallFiles.get_Strings(Unit.InstallFiles.IndexOf(Guid) + 5));
form.System.Checked = mscriptexec.Unit.StrToBool(Unit.InstallFiles.get_Strings(Unit.InstallFiles.IndexOf(Guid) + 6));
form.Vital.Checked = mscriptexec.Unit.StrToBool(Unit.InstallFiles.get_Strings(Unit.InstallFiles.IndexOf(Guid) + 7));
form.Checksum.Checked = mscriptexec.Unit.StrToBool(Unit.InstallFiles.get_Strings(Unit.InstallFiles.IndexOf(Guid) + 8));
form.SelfReg.Checked = mscriptexec.Unit.StrToBool(Unit.InstallFiles.get_Strings(Unit.InstallFiles.IndexOf(Guid) + 9));
form.Shared.Checked = mscriptexec.Unit.StrToBool(Unit.InstallFiles.get_Strings(Unit.InstallFiles.IndexOf(Guid) + 10));
form.Permanent.Checked = mscriptexec.Unit.StrToBool(Unit.InstallFiles.get_Strings(Unit.InstallFiles.IndexOf(Guid) + 11));
form.Overwrite.Checked = mscriptexec.Unit.StrToBool(Unit.InstallFiles.get_Strings(Unit.InstallFiles.IndexOf(Guid) + 12));
if (form.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
{
ResultValue = true;
Unit.InstallFiles.set_Strings(Unit.InstallFiles.IndexOf(Guid) + 1,form.Source.Text);
Unit.InstallFiles.set_Strings(Unit.InstallFiles.IndexOf(Guid) + 2,mscriptexec.Unit.BoolToStr(form.Recursive.Checked));
Unit.InstallFiles.set_Strings(Unit.InstallFiles.IndexOf(Guid) + 3,form.Target.Text);
Unit.InstallFiles.set_Strings(Unit.InstallFiles.IndexOf(Guid) + 4,mscriptexec.Unit.BoolToStr(form.ReadOnly.Checked));
Unit.InstallFiles.set_Strings(Unit.InstallFiles.IndexOf(Guid) + 5,mscriptexec.Unit.BoolToStr(form.Hidden.Checked));
Unit.InstallFiles.set_Strings(Unit.InstallFiles.IndexOf(Guid) + 6,mscriptexec.Unit.BoolToStr(form.System.Checked));
Unit.InstallFiles.set_Strings(Unit.InstallFiles.IndexOf(Guid) + 7,mscriptexec.Unit.BoolToStr(form.Vital.Checked));
Unit.InstallFiles.set_Strings(Unit.InstallFiles.IndexOf(Guid) + 8,mscriptexec.Unit.BoolToStr(form.Checksum.Checked));
Unit.InstallFiles.set_Strings(Unit.InstallFiles.IndexOf(Guid) + 9,mscriptexec.Unit.BoolToStr(form.SelfReg.Checked));
Unit.InstallFiles.set_Strings(Unit.InstallFiles.IndexOf(Guid) + 10,mscriptexec.Unit.BoolToStr(form.Shared.Checked));
Unit.InstallFiles.set_Strings(Unit.InstallFiles.IndexOf(Guid) + 11,mscriptexec.Unit.BoolToStr(form.Permanent.Checked));
Unit.InstallFiles.set_Strings(Unit.InstallFiles.IndexOf(Guid) + 12,mscriptexec.Unit.BoolToStr(form.Overwrite.Checked));
}
}
}
// Does File/Folder Exist record: variable, path, and one flag at +3 that checks CheckFile when
// true and CheckFolder when false. Only CheckFile is saved back.
if ((Borland.Delphi.System.Unit.CompareStrings(Kind,"Does File/Folder Exist") == 0))
{
{
var form = mscrfilefolderexist.Unit.scrFileFolderExist;
form.Variable.Text = Unit.DoesExist.get_Strings(Unit.DoesExist.IndexOf(Guid) + 1);
form.Path.Text = Unit.DoesExist.get_Strings(Unit.DoesExist.IndexOf(Guid) + 2);
form.CheckFile.Checked = mscriptexec.Unit.StrToBool(Unit.DoesExist.get_Strings(Unit.DoesExist.IndexOf(Guid) + 3));
form.CheckFolder.Checked = !mscriptexec.Unit.StrToBool(Unit.DoesExist.get_Strings(Unit.DoesExist.IndexOf(Guid) + 3));
if (form.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
{
ResultValue = true;
Unit.DoesExist.set_Strings(Unit.DoesExist.IndexOf(Guid) + 1,form.Variable.Text);
Unit.DoesExist.set_Strings(Unit.DoesExist.IndexOf(Guid) + 2,form.Path.Text);
Unit.DoesExist.set_Strings(Unit.DoesExist.IndexOf(Guid) + 3,mscriptexec.Unit.BoolToStr(form.CheckFile.Checked));
}
}
}
// Run Program record: program, hide-window flag, command line, wait flag and result variable at +1
// through +5.
if ((Borland.Delphi.System.Unit.CompareStrings(Kind,"Run Program") == 0))
{
{
var form = mscrrunprogram.Unit.scrRunProgram;
form.RunProgram.Text = Unit.RunProgram.get_Strings(Unit.RunProgram.IndexOf(Guid) + 1);
form.HideWindow.Checked = mscriptexec.Unit.StrToBool(Unit.RunProgram.get_Strings(Unit.RunProgram.IndexOf(Guid) + 2));
form.CommandLine.Text = Unit.RunProgram.get_Strings(Unit.RunProgram.IndexOf(Guid) + 3);
form.WaitFor.Checked = mscriptexec.Unit.StrToBool(Unit.RunProgram.get_Strings(Unit.RunProgram.IndexOf(Guid) + 4));
form.Variable.Text = Unit.RunProgram.get_Strings(Unit.RunProgram.IndexOf(Guid) + 5);
if (form.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
{
ResultValue = true;
Unit.RunProgram.set_Strings(Unit.RunProgram.IndexOf(Guid) + 1,form.RunProgram.Text);
Unit.RunProgram.set_Strings(Unit.RunProgram.IndexOf(Guid) + 2,mscriptexec.Unit.BoolToStr(form.HideWindow.Checked));
Unit.RunProgram.set_Strings(Unit.RunProgram.IndexOf(Guid) + 3,form.CommandLine.Text);
Unit.RunProgram.set_Strings(Unit.RunProgram.IndexOf(Guid) + 4,mscriptexec.Unit.BoolToStr(form.WaitFor.Checked));
Unit.RunProgram.set_Strings(Unit.RunProgram.IndexOf(Guid) + 5,form.Variable.Text);
}
}
}
// Create Shortcut uses the list Short: target, source, location, description, parameters, startup,
// icon path, icon index and window size at +1 through +9.
if ((Borland.Delphi.System.Unit.CompareStrings(Kind,"Create Shortcut") == 0))
{
{
var form = mscrcreateshortcut.Unit.scrCreateShortcut;
form.Target.Text = Unit.Short.get_Strings(Unit.Short.IndexOf(Guid) + 1);
form.Source.Text = Unit.Short.get_Strings(Unit.Short.IndexOf(Guid) + 2);
form.Location.Text = Unit.Short.get_Strings(Unit.Short.IndexOf(Guid) + 3);
form.Description.Text = Unit.Short.get_Strings(Unit.Short.IndexOf(Guid) + 4);
form.Params.Text = Unit.Short.get_Strings(Unit.Short.IndexOf(Guid) + 5);
form.Startup.Text = Unit.Short.get_Strings(Unit.Short.IndexOf(Guid) + 6);
form.IconPath.Text = Unit.Short.get_Strings(Unit.Short.IndexOf(Guid) + 7);
// The icon index is stored as the edit box's text without StrToInt, so it is saved exactly as
// typed. Only WindowSize at +9 goes through StrToInt and IntToStr.
form.IconIndex.Text = Unit.Short.get_Strings(Unit.Short.IndexOf(Guid) + 8);
form.WindowSize.ItemIndex = Borland.Vcl.SysUtils.Unit.StrToInt(Unit.Short.get_Strings(Unit.Short.IndexOf(Guid) + 9));
if (form.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
{
ResultValue = true;
Unit.Short.set_Strings(Unit.Short.IndexOf(Guid) + 1,form.Target.Text);
Unit.Short.set_Strings(Unit.Short.IndexOf(Guid) + 2,form.Source.Text);
Unit.Short.set_Strings(Unit.Short.IndexOf(Guid) + 3,form.Location.Text);
Unit.Short.set_Strings(Unit.Short.IndexOf(Guid) + 4,form.Description.Text);
Unit.Short.set_Strings(Unit.Short.IndexOf(Guid) + 5,form.Params.Text);
Unit.Short.set_Strings(Unit.Short.IndexOf(Guid) + 6,form.Startup.Text);
Unit.Short.set_Strings(Unit.Short.IndexOf(Guid) + 7,form.IconPath.Text);
Unit.Short.set_Strings(Unit.Short.IndexOf(Guid) + 8,form.IconIndex.Text);
Unit.Short.set_Strings(Unit.Short.IndexOf(Guid) + 9,Borland.Vcl.SysUtils.Unit.IntToStr(form.WindowSize.ItemIndex));
}
}
}
// Read Registry record: variable, root as a combo index, key and value at +1 through +4.
if ((Borland.Delphi.System.Unit.CompareStrings(Kind,"Read Registry") == 0))
{
{
var form = mscrreadregistry.Unit.scrReadRegistry;
form.Variable.Text = Unit.ReadReg.get_Strings(Unit.ReadReg.IndexOf(Guid) + 1);
form.Root.ItemIndex = Borland.Vcl.SysUtils.Unit.StrToInt(Unit.ReadReg.get_Strings(Unit.ReadReg.IndexOf(Guid) + 2));
form.Key.Text = Unit.ReadReg.get_Strings(Unit.ReadReg.IndexOf(Guid) + 3);
form.Value.Text = Unit.ReadReg.get_Strings(Unit.ReadReg.IndexOf(Guid) + 4);
if (form.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
{
ResultValue = true;
Unit.ReadReg.set_Strings(Unit.ReadReg.IndexOf(Guid) + 1,form.Variable.Text);
Unit.ReadReg.set_Strings(Unit.ReadReg.IndexOf(Guid) + 2,Borland.Vcl.SysUtils.Unit.IntToStr(form.Root.ItemIndex));
Unit.ReadReg.set_Strings(Unit.ReadReg.IndexOf(Guid) + 3,form.Key.Text);
Unit.ReadReg.set_Strings(Unit.ReadReg.IndexOf(Guid) + 4,form.Value.Text);
}
}
}
// Write Registry record: operation index, root index, key, value and data, then the string and
// integer type flags in their own slots at +6 and +7.
if ((Borland.Delphi.System.Unit.CompareStrings(Kind,"Write Registry") == 0))
{
{
var form = mscrwriteregistry.Unit.scrWriteRegistry;
form.Operation.ItemIndex = Borland.Vcl.SysUtils.Unit.StrToInt(Unit.WriteReg.get_Strings(Unit.WriteReg.IndexOf(Guid) + 1));
form.Root.ItemIndex = Borland.Vcl.SysUtils.Unit.StrToInt(Unit.WriteReg.get_Strings(Unit.WriteReg.IndexOf(Guid) + 2));
form.Key.Text = Unit.WriteReg.get_Strings(Unit.WriteReg.IndexOf(Guid) + 3);
form.Value.Text = Unit.WriteReg.get_Strings(Unit.WriteReg.IndexOf(Guid) + 4);
form.Data.Text = Unit.WriteReg.get_Strings(Unit.WriteReg.IndexOf(Guid) + 5);
form.asString.Checked = mscriptexec.Unit.StrToBool(Unit.WriteReg.get_Strings(Unit.WriteReg.IndexOf(Guid) + 6));
form.asInteger.Checked = mscriptexec.Unit.StrToBool(Unit.WriteReg.get_Strings(Unit.WriteReg.IndexOf(Guid) + 7));
if (form.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
{
ResultValue = true;
Unit.WriteReg.set_Strings(Unit.WriteReg.IndexOf(Guid) + 1,Borland.Vcl.SysUtils.Unit.IntToStr(form.Operation.ItemIndex));
Unit.WriteReg.set_Strings(Unit.WriteReg.IndexOf(Guid) + 2,Borland.Vcl.SysUtils.Unit.IntToStr(form.Root.ItemIndex));
Unit.WriteReg.set_Strings(Unit.WriteReg.IndexOf(Guid) + 3,form.Key.Text);
Unit.WriteReg.set_Strings(Unit.WriteReg.IndexOf(Guid) + 4,form.Value.Text);
Unit.WriteReg.set_Strings(Unit.WriteReg.IndexOf(Guid) + 5,form.Data.Text);
Unit.WriteReg.set_Strings(Unit.WriteReg.IndexOf(Guid) + 6,mscriptexec.Unit.BoolToStr(form.asString.Checked));
Unit.WriteReg.set_Strings(Unit.WriteReg.IndexOf(Guid) + 7,mscriptexec.Unit.BoolToStr(form.asInteger.Checked));
}
}
}
// Delete Files record: folder, files text, and the installing and uninstalling flags in separate
// slots.
if ((Borland.Delphi.System.Unit.CompareStrings(Kind,"Delete Files") == 0))
{
{
var form = mscrdeletefiles.Unit.scrDeleteFiles;
form.Folder.Text = Unit.DeleteFiles.get_Strings(Unit.DeleteFiles.IndexOf(Guid) + 1);
form.Files.Text = Unit.DeleteFiles.get_Strings(Unit.DeleteFiles.IndexOf(Guid) + 2);
form.Installing.Checked = mscriptexec.Unit.StrToBool(Unit.DeleteFiles.get_Strings(Unit.DeleteFiles.IndexOf(Guid) + 3));
form.Uninstalling.Checked = mscriptexec.Unit.StrToBool(Unit.DeleteFiles.get_Strings(Unit.DeleteFiles.IndexOf(Guid) + 4));
if (form.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
{
ResultValue = true;
Unit.DeleteFiles.set_Strings(Unit.DeleteFiles.IndexOf(Guid) + 1,form.Folder.Text);
Unit.DeleteFiles.set_Strings(Unit.DeleteFiles.IndexOf(Guid) + 2,form.Files.Text);
Unit.DeleteFiles.set_Strings(Unit.DeleteFiles.IndexOf(Guid) + 3,mscriptexec.Unit.BoolToStr(form.Installing.Checked));
Unit.DeleteFiles.set_Strings(Unit.DeleteFiles.IndexOf(Guid) + 4,mscriptexec.Unit.BoolToStr(form.Uninstalling.Checked));
}
}
}
// Copy/Move Local Files record: source folder and files, target folder and files, then the copy
// and move flags, each in its own slot.
if ((Borland.Delphi.System.Unit.CompareStrings(Kind,"Copy/Move Local Files") == 0))
{
{
var form = mscrlocalfiles.Unit.scrLocalFiles;
form.SourceFolder.Text = Unit.LocalFiles.get_Strings(Unit.LocalFiles.IndexOf(Guid) + 1);
form.SourceFiles.Text = Unit.LocalFiles.get_Strings(Unit.LocalFiles.IndexOf(Guid) + 2);
form.TargetFolder.Text = Unit.LocalFiles.get_Strings(Unit.LocalFiles.IndexOf(Guid) + 3);
form.TargetFiles.Text = Unit.LocalFiles.get_Strings(Unit.LocalFiles.IndexOf(Guid) + 4);
form.CopyFiles.Checked = mscriptexec.Unit.StrToBool(Unit.LocalFiles.get_Strings(Unit.LocalFiles.IndexOf(Guid) + 5));
form.MoveFiles.Checked = mscriptexec.Unit.StrToBool(Unit.LocalFiles.get_Strings(Unit.LocalFiles.IndexOf(Guid) + 6));
if (form.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
{
ResultValue = true;
Unit.LocalFiles.set_Strings(Unit.LocalFiles.IndexOf(Guid) + 1,form.SourceFolder.Text);
Unit.LocalFiles.set_Strings(Unit.LocalFiles.IndexOf(Guid) + 2,form.SourceFiles.Text);
Unit.LocalFiles.set_Strings(Unit.LocalFiles.IndexOf(Guid) + 3,form.TargetFolder.Text);
Unit.LocalFiles.set_Strings(Unit.LocalFiles.IndexOf(Guid) + 4,form.TargetFiles.Text);
Unit.LocalFiles.set_Strings(Unit.LocalFiles.IndexOf(Guid) + 5,mscriptexec.Unit.BoolToStr(form.CopyFiles.Checked));
Unit.LocalFiles.set_Strings(Unit.LocalFiles.IndexOf(Guid) + 6,mscriptexec.Unit.BoolToStr(form.MoveFiles.Checked));
}
}
}
// Web Media Block record: block name, download URL and skip flag at +1 through +3.
if ((Borland.Delphi.System.Unit.CompareStrings(Kind,"Web Media Block") == 0))
{
{
var form = mscrwebmediablock.Unit.scrWebMediaBlock;
form.BlockName.Text = Unit.MediaBlock.get_Strings(Unit.MediaBlock.IndexOf(Guid) + 1);
form.DownURL.Text = Unit.MediaBlock.get_Strings(Unit.MediaBlock.IndexOf(Guid) + 2);
form.Skip.Checked = mscriptexec.Unit.StrToBool(Unit.MediaBlock.get_Strings(Unit.MediaBlock.IndexOf(Guid) + 3));
if (form.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
{
ResultValue = true;
Unit.MediaBlock.set_Strings(Unit.MediaBlock.IndexOf(Guid) + 1,form.BlockName.Text);
Unit.MediaBlock.set_Strings(Unit.MediaBlock.IndexOf(Guid) + 2,form.DownURL.Text);
Unit.MediaBlock.set_Strings(Unit.MediaBlock.IndexOf(Guid) + 3,mscriptexec.Unit.BoolToStr(form.Skip.Checked));
}
}
}
// Label and GoTo Label each keep one text entry, in eLabel and gLabel respectively. The extra
// brace pairs only add nested scopes.
if ((Borland.Delphi.System.Unit.CompareStrings(Kind,"Label") == 0))
{
{
{
var form = mscrlabel.Unit.scrLabel;
form.eLabel.Text = Unit.eLabel.get_Strings(Unit.eLabel.IndexOf(Guid) + 1);
if (form.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
{
ResultValue = true;
Unit.eLabel.set_Strings(Unit.eLabel.IndexOf(Guid) + 1,form.eLabel.Text);
}
}
}
}
if ((Borland.Delphi.System.Unit.CompareStrings(Kind,"GoTo Label") == 0))
{
{
{
var form = mscrgotolabel.Unit.scrGoToLabel;
form.gLabel.Text = Unit.gLabel.get_Strings(Unit.gLabel.IndexOf(Guid) + 1);
if (form.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
{
ResultValue = true;
Unit.gLabel.set_Strings(Unit.gLabel.IndexOf(Guid) + 1,form.gLabel.Text);
}
}
}
}
// Mathematics record: two operands as text, the operation as a combo index at +3, and the result
// variable at +4.
if ((Borland.Delphi.System.Unit.CompareStrings(Kind,"Mathematics") == 0))
{
{
var form = mscrmathematics.Unit.scrMathematics;
form.Operand1.Text = Unit.Maths.get_Strings(Unit.Maths.IndexOf(Guid) + 1);
form.Operand2.Text = Unit.Maths.get_Strings(Unit.Maths.IndexOf(Guid) + 2);
form.Operation.ItemIndex = Borland.Vcl.SysUtils.Unit.StrToInt(Unit.Maths.get_Strings(Unit.Maths.IndexOf(Guid) + 3));
form.Variable.Text = Unit.Maths.get_Strings(Unit.Maths.IndexOf(Guid) + 4);
if (form.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
{
ResultValue = true;
Unit.Maths.set_Strings(Unit.Maths.IndexOf(Guid) + 1,form.Operand1.Text);
Unit.Maths.set_Strings(Unit.Maths.IndexOf(Guid) + 2,form.Operand2.Text);
Unit.Maths.set_Strings(Unit.Maths.IndexOf(Guid) + 3,Borland.Vcl.SysUtils.Unit.IntToStr(form.Operation.ItemIndex));
Unit.Maths.set_Strings(Unit.Maths.IndexOf(Guid) + 4,form.Variable.Text);
}
}
}
// Read from Text File record: text at +1, value at +2 and variable at +3, all kept as plain text.
if ((Borland.Delphi.System.Unit.CompareStrings(Kind,"Read from Text File") == 0))
{
{
var form = mscrreadtext.Unit.scrReadText;
form.Text.Text = Unit.ReadText.get_Strings(Unit.ReadText.IndexOf(Guid) + 1);
form.Value.Text = Unit.ReadText.get_Strings(Unit.ReadText.IndexOf(Guid) + 2);
form.Variable.Text = Unit.ReadText.get_Strings(Unit.ReadText.IndexOf(Guid) + 3);
if (form.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
{
ResultValue = true;
Unit.ReadText.set_Strings(Unit.ReadText.IndexOf(Guid) + 1,form.Text.Text);
Unit.ReadText.set_Strings(Unit.ReadText.IndexOf(Guid) + 2,form.Value.Text);
Unit.ReadText.set_Strings(Unit.ReadText.IndexOf(Guid) + 3,form.Variable.Text);
}
}
}
// Write to Text File record: text, value, then the start-of-file and end-of-file flags in separate
// slots at +3 and +4.
if ((Borland.Delphi.System.Unit.CompareStrings(Kind,"Write to Text File") == 0))
{
{
var form = mscrwritetext.Unit.scrWriteText;
form.Text.Text = Unit.WriteText.get_Strings(Unit.WriteText.IndexOf(Guid) + 1);
form.Value.Text = Unit.WriteText.get_Strings(Unit.WriteText.IndexOf(Guid) + 2);
form.StartFile.Checked = mscriptexec.Unit.StrToBool(Unit.WriteText.get_Strings(Unit.WriteText.IndexOf(Guid) + 3));
form.EndFile.Checked = mscriptexec.Unit.StrToBool(Unit.WriteText.get_Strings(Unit.WriteText.IndexOf(Guid) + 4));
if (form.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
{
ResultValue = true;
Unit.WriteText.set_Strings(Unit.WriteText.IndexOf(Guid) + 1,form.Text.Text);
Unit.WriteText.set_Strings(Unit.WriteText.IndexOf(Guid) + 2,form.Value.Text);
Unit.WriteText.set_Strings(Unit.WriteText.IndexOf(Guid) + 3,mscriptexec.Unit.BoolToStr(form.StartFile.Checked));
Unit.WriteText.set_Strings(Unit.WriteText.IndexOf(Guid) + 4,mscriptexec.Unit.BoolToStr(form.EndFile.Checked));
}
}
}
// Get INI File Settings record: variable, file name, section and key. Unlike Edit INI File, there
// is no separate path entry.
if ((Borland.Delphi.System.Unit.CompareStrings(Kind,"Get INI File Settings") == 0))
{
{
var form = mscrgetinifile.Unit.scrGetINI;
form.Variable.Text = Unit.GetINI.get_Strings(Unit.GetINI.IndexOf(Guid) + 1);
form.FileName.Text = Unit.GetINI.get_Strings(Unit.GetINI.IndexOf(Guid) + 2);
form.Section.Text = Unit.GetINI.get_Strings(Unit.GetINI.IndexOf(Guid) + 3);
form.Key.Text = Unit.GetINI.get_Strings(Unit.GetINI.IndexOf(Guid) + 4);
if (form.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
{
ResultValue = true;
Unit.GetINI.set_Strings(Unit.GetINI.IndexOf(Guid) + 1,form.Variable.Text);
Unit.GetINI.set_Strings(Unit.GetINI.IndexOf(Guid) + 2,form.FileName.Text);
Unit.GetINI.set_Strings(Unit.GetINI.IndexOf(Guid) + 3,form.Section.Text);
Unit.GetINI.set_Strings(Unit.GetINI.IndexOf(Guid) + 4,form.Key.Text);
}
}
}
}
// True means the stored record for this Guid now holds the dialog's or plugin's values. False
// means it was left untouched.
return ResultValue;
}

}
}
