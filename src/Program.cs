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
		TApplication Application = Unit.Application;
		Application.Title = "Setup Script IDE";
		Application.CreateForm(qualara.T_1.Meta.Instance, ref qualara.Unit.ui);
		Application.CreateForm(mplugins.TPlugIns.Meta.Instance, ref mplugins.Unit.PlugIns);
		Application.CreateForm(mabout.Tabout.TaboutClass.ClassInstance, ref mabout.Unit.about);
		Application.CreateForm(madddialog.TAddDialog.Meta.Instance, ref madddialog.Unit.AddDialog);
		Application.CreateForm(mbatchbuild.T_O.Meta.Instance, ref mbatchbuild.Unit.BatchBuild);
		Application.CreateForm(mbuild.T_7.Meta.Instance, ref mbuild.Unit.Build);
		Application.CreateForm(mideoptions.T_N.Meta.Instance, ref mideoptions.Unit.IDEOptions);
		Application.CreateForm(mnewproject.TNewProject.Meta.Instance, ref mnewproject.Unit.NewProject);
		Application.CreateForm(mwizard.T_J.Meta.Instance, ref mwizard.Unit.Wizard);
		Application.CreateForm(mwizardbrowse.T_K.Meta.Instance, ref mwizardbrowse.Unit.WizardBrowse);
		Application.CreateForm(mwizardedit.T_L.Meta.Instance, ref mwizardedit.Unit.WizardEdit);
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
		moptions.Unit.Options = new moptions.T_3(Application);
		mproject.Unit.Project = new mproject.TProject(Application);
		mwatches.Unit.Watches = new mwatches.TWatches(Application);
		maddwatch.Unit.AddWatch = new maddwatch.TAddWatch(Application);
		msavelayout.Unit.SaveLayout = new msavelayout.TSaveLayout(Application);
		mdeletelayout.Unit.DeleteLayout = new mdeletelayout.TDeleteLayout(Application);
		mscrcheckfileversion.Unit.scrCheckFileVersion = new mscrcheckfileversion.T_A(Application);
		mscreditinifile.Unit.scrEditIniFile = new mscreditinifile.T_B(Application);
		mscrinstallfiles.Unit.scrInstallFiles = new mscrinstallfiles.T_C(Application);
		mscrfilefolderexist.Unit.scrFileFolderExist = new mscrfilefolderexist.T_D(Application);
		mscrreadregistry.Unit.scrReadRegistry = new mscrreadregistry.T_E(Application);
		mscrwriteregistry.Unit.scrWriteRegistry = new mscrwriteregistry.T_F(Application);
		mscrdeletefiles.Unit.scrDeleteFiles = new mscrdeletefiles.T_G(Application);
		mscrconvertpath.Unit.scrConvertPath = new mscrconvertpath.TscrConvertPath(Application);
		mscrrunprogram.Unit.scrRunProgram = new mscrrunprogram.TscrRunProgram(Application);
		mscrcreateshortcut.Unit.scrCreateShortcut = new mscrcreateshortcut.TscrCreateShortcut(Application);
		mscrdisplaydialog.Unit.scrDisplayDialog = new mscrdisplaydialog.TscrDisplayDialog(Application);
		mscrdefinecomponent.Unit.scrDefineComponent = new mscrdefinecomponent.TscrDefineComponent(Application);
		mscrsetcomponent.Unit.scrSetComponent = new mscrsetcomponent.TscrSetComponent(Application);
		mscrgetcomponent.Unit.scrGetComponent = new mscrgetcomponent.TscrGetComponent(Application);
		mscrcreatefolder.Unit.scrCreateFolder = new mscrcreatefolder.TscrCreateFolder(Application);
		mapplychanges.Unit.scrApplyChanges = new mapplychanges.TscrApplyChanges(Application);
		mscrgetfolderlocation.Unit.ScrGetFolderLocation = new mscrgetfolderlocation.TscrGetFolderLocation(Application);
		mscrgetsystemsettings.Unit.scrGetSystemSettings = new mscrgetsystemsettings.TscrGetSystemSettings(Application);
		uRetryDownload.Unit.miaProxy = new uRetryDownload.TmiaProxy(Application);
		uRetryExtract.Unit.miaExtract = new uRetryExtract.TmiaExtract(Application);
	}
}
