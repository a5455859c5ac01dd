/*
 * Compiles the script and then builds each layout ticked on the form. If compilation reports a
 * problem, the main window's compile action takes over and the dialog is cancelled. Otherwise each
 * checked layout in turn goes through DoBuild, which copies the main window's project data into
 * the mautomate th* globals, joins every record list into thGlobal, and shows the Build form
 * modally. A build result other than mrOk stops the remaining layouts.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Vcl.Buttons;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Forms;
using Borland.Vcl.StdCtrls;

namespace mbatchbuild
{
	public class TBatchBuild : TForm
	{
		public TImage Image2;
		public TCheckBox CD;
		public TImage Image1;
		public TCheckBox SFX;
		public TImage Image4;
		public TCheckBox Web;
		public TBitBtn BitBtn1;
		public TBitBtn BitBtn2;
		public TLabel Label1;

		public void BitBtn1Click(System.Object Sender)
		{
			int i = 0;
			String LCompilerResult = default(String);
			// Any result other than -1 hands over to the main window's Compile1Click and cancels;
			// only -1 lets the builds run.
			i = mscriptexec.Unit.CompileScript(qualara.Unit.ScriptTypes, qualara.Unit.ScriptReferences, qualara.Unit.ScriptComments, qualara.Unit.GlobalLists, ref LCompilerResult);
			if (i != -1)
			{
				qualara.Unit.ui.Compile1Click(this);
				ModalResult = TModalResult.mrCancel;
			}
			else
			{
				// Layouts build in the order CD, SFX, Web. The first build whose result is not mrOk
				// stops the rest and cancels.
				if (CD.Checked)
				{
					if (DoBuild(0) != Borland.Vcl.Controls.Unit.mrOk)
					{
						ModalResult = TModalResult.mrCancel;
						return;
					}
				}
				if (SFX.Checked)
				{
					if (DoBuild(1) != Borland.Vcl.Controls.Unit.mrOk)
					{
						ModalResult = TModalResult.mrCancel;
						return;
					}
				}
				if (Web.Checked)
				{
					if (DoBuild(2) != Borland.Vcl.Controls.Unit.mrOk)
					{
						ModalResult = TModalResult.mrCancel;
						return;
					}
				}
			}
			ModalResult = TModalResult.mrOk;
		}

		/// <summary>
		/// BuildType is the layout number TBuild reads: 0 builds into "Uncompressed\", 1 into
		/// "Single\", 2 into "Web\".
		/// </summary>
		public int DoBuild(int BuildType)
		{
			mautomate.Unit.thCurrentProjectName = qualara.Unit.CurrentProjectName;
			mautomate.Unit.thProjectStruct = qualara.Unit.ProjectStruct;
			mautomate.Unit.thProjectStruct.BuildLayout = BuildType;
			// The build form reads its project data from the mautomate globals, not from the main
			// window's.
			mautomate.Unit.thScriptTypes = qualara.Unit.ScriptTypes;
			mautomate.Unit.thScriptReferences = qualara.Unit.ScriptReferences;
			mautomate.Unit.thScriptComments = qualara.Unit.ScriptComments;
			mautomate.Unit.thScriptFetches = qualara.Unit.ScriptFetches;
			mautomate.Unit.thProhibitedScriptFetches = qualara.Unit.ProhibitedScriptFetches;
			mautomate.Unit.thDialogFiles = qualara.Unit.DialogFiles;
			mautomate.Unit.thSupportFiles = qualara.Unit.SupportFiles;
			mautomate.Unit.thGlobalLists = qualara.Unit.GlobalLists;
			// A new thGlobal is made for each build and freed once the Build form returns.
			mautomate.Unit.thGlobal = new TStringList();
			int LStart = 1;
			int LStop = 0;
			int LInnerStop = 0;
			int i = 0;
			int j = 0;
			LStart = 1;
			// The stop values are raised by one so the do-while loops run i and j from 1 to Count;
			// the guards skip them when Count is 0. With three lists LStop becomes 4 and i takes
			// 1, 2, 3, and an empty inner list adds nothing.
			LStop = qualara.Unit.GlobalLists.Count;
			i = LStart;
			if (i <= LStop)
			{
				LStop++;
				do
				{
					{
						LStart = 1;
						LInnerStop = (qualara.Unit.GlobalLists[i-1] as TStringList).Count;
						j = LStart;
						if (j <= LInnerStop)
						{
							LInnerStop++;
							do
							{
								mautomate.Unit.thGlobal.Add((qualara.Unit.GlobalLists[i-1] as TStringList).get_Strings(j-1));
								j++;
							}
							while(j != LInnerStop);
						}
					}
					i++;
				}
				while(i != LStop);
			}
			// The Build form returns mrOk only when the build finished successfully.
			int Result = mbuild.Unit.Build.ShowModal();
			mautomate.Unit.thGlobal.Free();
			return Result;
		}

		public TBatchBuild(Component AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// Constructor with the extra arguments that Meta.CreateNew passes on.
		/// </summary>
		public TBatchBuild(Component AOwner, [DefaultParameterValue(0)] int Dummy,
		[In] [DefaultParameterValue(default(wf))] wf Kind) : base(AOwner, Dummy, Kind)
		{
		}

		/// <summary>
		/// Class reference that Program gives to Application.CreateForm to make the BatchBuild
		/// form.
		/// </summary>
		[System.CLSCompliantAttribute(false)]
		[ComVisible(false)]
		public class Meta : TForm.Meta
		{
			public static mbatchbuild.TBatchBuild.Meta Instance = new mbatchbuild.TBatchBuild.Meta();

			public Meta()
			{
				FInstanceTypeHandle = typeof(mbatchbuild.TBatchBuild).TypeHandle;
				FClassParent = TForm.Meta.Instance;
			}

			public override Object Create(Component AOwner)
			{
				return new TBatchBuild(AOwner);
			}

			public override Object CreateNew(Component AOwner, [DefaultParameterValue(0)] int Dummy,
			[In] [DefaultParameterValue(default(wf))] wf Kind)
			{
				return new TBatchBuild(AOwner, Dummy, Kind);
			}
		}
	}
}
