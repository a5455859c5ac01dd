/*
 * Runs an about box that plays a MIDI file and hides its picture only after a fixed order of
 * clicks. FormShow builds the file's short path and stores it in Unit.Sound. It starts playback
 * through an MCI command string and resets Unit.Sequence to 0. Clicks on Label1, Label2, Label4,
 * Label3 and Label5, in that order, move the sequence from 1 up to 5. A click out of order sets it
 * to -1, which no handler leaves until the form is shown again. FormClose stops playback through
 * the same Unit.Sound path.
 */
namespace mabout
{
	using System;
	using System.ComponentModel;
	using System.Text;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using Borland.Vcl.SysUtils;
	using Borland.Vcl.Windows;
	using Borland.Vcl.MMSystem;
	using Borland.Vcl.Classes;
	using Borland.Vcl.Graphics;
	using Borland.Vcl.Controls;
	using Borland.Vcl.Forms;
	using Borland.Vcl.Dialogs;
	using Borland.Vcl.StdCtrls;
	using Borland.Vcl.Buttons;
	using Borland.Vcl.ExtCtrls;
	using mUtils;
	
	public class Tabout : TForm
	{
		public TLabel Label1;
		public TLabel Label2;
		public TBitBtn BitBtn1;
		public TLabel Label3;
		public TBevel Bevel1;
		public TLabel Label4;
		public TImage Image1;
		public TLabel Label5;
		public TImage Image;
		public TPanel Panel;
		public TLabel Label6;
		public TLabel Label7;
		public TLabel Label8;
		public TLabel Label9;
		public TLabel Label10;
		public TLabel Label11;
		public TLabel Label12;
		public TLabel Label13;
		
		public void FormShow(System.Object Sender)
		{
			StringBuilder ShortName = new StringBuilder(260);
			// The short form of the path has no spaces, which would otherwise split the MCI
			// command string built below. The buffer holds 260 characters.
			Borland.Vcl.Windows.Unit.GetShortPathName(mUtils.Unit.AssertDir(Borland.Vcl.SysUtils.Unit.ExtractFilePath(Borland.Delphi.System.Unit.ParamStr(0))) + "The ZalnoZa Sound.mid", ShortName, 260);
			Unit.Sound = ShortName.ToString();
			TObjectHelper.Free(ShortName);
			// Without the "wait" flag, MCI play returns at once, so the form stays responsive
			// while the music runs.
			Borland.Vcl.MMSystem.Unit.mciSendString("play " + Unit.Sound, null, 0, 0);
			Image.Visible = true;
			// Each showing restarts the click sequence, including after an earlier -1.
			Unit.Sequence = 0;
		}
		
		public void Label1Click(System.Object Sender)
		{
			// The value -1 is a dead end. Since it is never 0, a later Label1 click keeps it at -1
			// until FormShow runs again.
			if (Unit.Sequence == 0)
				Unit.Sequence = 1;
			else
				Unit.Sequence = -1;
		}
		
		public void Label2Click(System.Object Sender)
		{
			if (Unit.Sequence == 1)
				Unit.Sequence = 2;
			else
				Unit.Sequence = -1;
		}
		
		public void Label4Click(System.Object Sender)
		{
			if (Unit.Sequence == 2)
				Unit.Sequence = 3;
			else
				Unit.Sequence = -1;
		}
		
		public void Label3Click(System.Object Sender)
		{
			if (Unit.Sequence == 3)
				Unit.Sequence = 4;
			else
				Unit.Sequence = -1;
		}
		
		public void Label5Click(System.Object Sender)
		{
			if (Unit.Sequence == 4)
				Unit.Sequence = 5;
			else
				Unit.Sequence = -1;
		}
		
		/// <summary>
		/// At step 5 the click hides the picture and keeps the form open; otherwise it closes the
		/// form with mrOk.
		/// </summary>
		public void BitBtn1Click(System.Object Sender)
		{
			if (Unit.Sequence == 5)
			{
				// Dropping back to -1 means a second BitBtn1 click takes the else branch and
				// closes the form.
				Unit.Sequence = -1;
				Image.Visible = false;
			}
			else
				ModalResult = TModalResult.mrOk;
		}
		
		public void FormClose(System.Object Sender, ref Borland.Vcl.Forms.TCloseAction Action)
		{
			// This runs on every close, so the music stops whether the form closed through BitBtn1
			// or otherwise.
			Borland.Vcl.MMSystem.Unit.mciSendString("stop " + Unit.Sound, null, 0, 0);
		}
		
		static Tabout()
		{
			// Forces Unit's static initialisation to run before the form is used.
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
		
		public Tabout(Component AOwner) : base(AOwner)
		{
		}
		
		public Tabout(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(Borland.Vcl.Forms.wf))] Borland.Vcl.Forms.wf a) : base(AOwner, Dummy, a)
		{
		}
		
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TaboutClass : TForm.Meta
		{
			/// <summary>
			/// This is the single metaclass instance, created in the static constructor below.
			/// </summary>
			public static TaboutClass ClassInstance;
			
			public TaboutClass()
			{
				this.FInstanceTypeHandle = typeof(Tabout).TypeHandle;
				this.FClassParent = TForm.Meta.Instance;
			}
			
			static TaboutClass()
			{
				ClassInstance = new TaboutClass();
				// Creating ClassInstance first, then running Tabout's static constructor, ensures
				// Unit is initialised whenever the metaclass is touched.
				RuntimeHelpers.RunClassConstructor(typeof(Tabout).TypeHandle);
			}
			
			public override object Create(System.ComponentModel.Component AOwner)
			{
				// Forwards to the matching Tabout constructor, so a class reference can build the
				// form without naming the type.
				return new Tabout(AOwner);
			}
			
			public override object CreateNew(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(Borland.Vcl.Forms.wf))] Borland.Vcl.Forms.wf a)
			{
				return new Tabout(AOwner, Dummy, a);
			}
		}
	}
}
