// The start of the program (the Delphi project file): creates the forms into their units' globals
// and runs the application.
using Borland.Vcl.Forms;

public static class Program
{
	[System.STAThread]
	public static void Main()
	{
		Unit.Application.Initialize();
		CreateForms();
		Unit.Application.Run();
	}

	/// <summary>
	/// Creates every form the program uses, the main window first. Forms with a class reference
	/// come through Application.CreateForm; the others by their constructor.
	/// </summary>
	public static void CreateForms()
	{
		// The local name lets the lines below read like the project file.
		TApplication Application = Unit.Application;
		// The title is set before any form exists; the build window later uses it as the caption
		// of its error message box.
		Application.Title = "Setup Script IDE";
		// In the VCL the first form made through CreateForm becomes the main window, so this line
		// must stay first. Each call writes the new form into the unit global passed by ref, e.g.
		// mbuild.Unit.Build, which TBatchBuild.DoBuild shows modally, and qualara.Unit.ui, whose
		// Compile1Click TBatchBuild calls.
		Application.CreateForm(qualara.Tui.Meta.Instance, ref qualara.Unit.ui);
		Application.CreateForm(mplugins.TPlugIns.Meta.Instance, ref mplugins.Unit.PlugIns);
		// Some units give their class reference as a nested class instance rather than
		// Meta.Instance; both are passed to CreateForm in the same way.
		Application.CreateForm(mabout.Tabout.TaboutClass.ClassInstance, ref mabout.Unit.about);
		Application.CreateForm(madddialog.TAddDialog.Meta.Instance, ref madddialog.Unit.AddDialog);
		// Every form exists before Run starts, so the batch build form can show the build form
		// without regard to their order here.
		Application.CreateForm(mbatchbuild.TBatchBuild.Meta.Instance, ref mbatchbuild.Unit.BatchBuild);
		// Reading TBuild.Meta.Instance runs Meta's static constructor, which creates Instance, so
		// the value passed here is set.
		Application.CreateForm(mbuild.TBuild.Meta.Instance, ref mbuild.Unit.Build);
		Application.CreateForm(mideoptions.TIDEOptions.Meta.Instance, ref mideoptions.Unit.IDEOptions);
		Application.CreateForm(mnewproject.TNewProject.Meta.Instance, ref mnewproject.Unit.NewProject);
		Application.CreateForm(mwizard.TWizard.Meta.Instance, ref mwizard.Unit.Wizard);
		Application.CreateForm(mwizardbrowse.TWizardBrowse.Meta.Instance, ref mwizardbrowse.Unit.WizardBrowse);
		Application.CreateForm(mwizardedit.TWizardEdit.Meta.Instance, ref mwizardedit.Unit.WizardEdit);
		Application.CreateForm(mscrcomment.TscrComment.TscrCommentClass.ClassInstance, ref mscrcomment.Unit.scrComment);
		Application.CreateForm(mscrif.TscrIf.TscrIfClass.ClassInstance, ref mscrif.Unit.scrIf);
		Application.CreateForm(mscrmessagebox.TscrMessageBox.TscrMessageBoxClass.ClassInstance, ref mscrmessagebox.Unit.scrMessageBox);
		Application.CreateForm(mscrsetvariable.TscrSetVariable.TscrSetVariableClass.ClassInstance, ref mscrsetvariable.Unit.scrSetVariable);
		Application.CreateForm(mscrgetinifile.TscrGetIniFile.Meta.Instance, ref mscrgetinifile.Unit.scrGetINI);
		Application.CreateForm(mscrgotolabel.TscrGoToLabel.Meta.Instance, ref mscrgotolabel.Unit.scrGoToLabel);
		Application.CreateForm(mscrlabel.TscrLabel.Meta.Instance, ref mscrlabel.Unit.scrLabel);
		Application.CreateForm(mscrlocalfiles.TscrLocalFiles.Meta.Instance, ref mscrlocalfiles.Unit.scrLocalFiles);
		Application.CreateForm(mscrmathematics.TscrMathematics.Meta.Instance, ref mscrmathematics.Unit.scrMathematics);
		Application.CreateForm(mscrreadtext.TscrReadText.Meta.Instance, ref mscrreadtext.Unit.scrReadText);
		Application.CreateForm(mscrwebmediablock.TscrWebMediaBlock.Meta.Instance, ref mscrwebmediablock.Unit.scrWebMediaBlock);
		Application.CreateForm(mscrwritetext.TscrWriteText.Meta.Instance, ref mscrwritetext.Unit.scrWriteText);
		// These forms are made by their constructors with Application as owner, so they are freed
		// along with it. Their globals are set here: for example, moptions.Unit.Options, whose
		// profile list the build window checks, and maddwatch.Unit.AddWatch.
		moptions.Unit.Options = new moptions.TOptions(Application);
		mproject.Unit.Project = new mproject.TProject(Application);
		mwatches.Unit.Watches = new mwatches.TWatches(Application);
		maddwatch.Unit.AddWatch = new maddwatch.TAddWatch(Application);
		msavelayout.Unit.SaveLayout = new msavelayout.TSaveLayout(Application);
		mdeletelayout.Unit.DeleteLayout = new mdeletelayout.TDeleteLayout(Application);
		mscrcheckfileversion.Unit.scrCheckFileVersion = new mscrcheckfileversion.TscrCheckFileVersion(Application);
		mscreditinifile.Unit.scrEditIniFile = new mscreditinifile.TscrEditIniFile(Application);
		mscrinstallfiles.Unit.scrInstallFiles = new mscrinstallfiles.TscrInstallFiles(Application);
		mscrfilefolderexist.Unit.scrFileFolderExist = new mscrfilefolderexist.TscrFileFolderExist(Application);
		mscrreadregistry.Unit.scrReadRegistry = new mscrreadregistry.TscrReadRegistry(Application);
		mscrwriteregistry.Unit.scrWriteRegistry = new mscrwriteregistry.TscrWriteRegistry(Application);
		mscrdeletefiles.Unit.scrDeleteFiles = new mscrdeletefiles.TscrDeleteFiles(Application);
		mscrconvertpath.Unit.scrConvertPath = new mscrconvertpath.TscrConvertPath(Application);
		mscrrunprogram.Unit.scrRunProgram = new mscrrunprogram.TscrRunProgram(Application);
		mscrcreateshortcut.Unit.scrCreateShortcut = new mscrcreateshortcut.TscrCreateShortcut(Application);
		mscrdisplaydialog.Unit.scrDisplayDialog = new mscrdisplaydialog.TscrDisplayDialog(Application);
		mscrdefinecomponent.Unit.scrDefineComponent = new mscrdefinecomponent.TscrDefineComponent(Application);
		mscrsetcomponent.Unit.scrSetComponent = new mscrsetcomponent.TscrSetComponent(Application);
		mscrgetcomponent.Unit.scrGetComponent = new mscrgetcomponent.TscrGetComponent(Application);
		mscrcreatefolder.Unit.scrCreateFolder = new mscrcreatefolder.TscrCreateFolder(Application);
		// The global's name differs from its unit's name: mapplychanges.Unit.scrApplyChanges.
		mapplychanges.Unit.scrApplyChanges = new mapplychanges.TscrApplyChanges(Application);
		mscrgetfolderlocation.Unit.ScrGetFolderLocation = new mscrgetfolderlocation.TscrGetFolderLocation(Application);
		mscrgetsystemsettings.Unit.scrGetSystemSettings = new mscrgetsystemsettings.TscrGetSystemSettings(Application);
		uRetryDownload.Unit.miaProxy = new uRetryDownload.TmiaProxy(Application);
		uRetryExtract.Unit.miaExtract = new uRetryExtract.TmiaExtract(Application);
	}
}
