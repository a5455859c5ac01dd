/*
 * Shows a dialog holding one edit box, Comment, and two buttons. When the dialog appears, keyboard
 * focus moves to the edit box. The nested TscrCommentClass lets code create the form from a class
 * reference, and its Create and CreateNew forward to the two constructors.
 */
namespace mscrcomment
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using Borland.Vcl.Forms;
	using System.ComponentModel;
	using Borland.Vcl.StdCtrls;
	using Borland.Vcl.Buttons;
	using Borland.Delphi;
	using Borland.Delphi.System;
	
	public class TscrComment : TForm
	{
		public TLabel Label1;
		public TEdit Comment;
		public TBitBtn BitBtn1;
		public TBitBtn BitBtn2;
		
		public void FormShow(System.Object Sender)
		{
			// Typing goes straight into Comment without a click first.
			Comment.SetFocus();
		}
		
		static TscrComment()
		{
			// Forces Unit's static initialisation before the form is used.
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
		
		public TscrComment(Component AOwner) : base(AOwner)
		{
		}
		
		public TscrComment(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(Borland.Vcl.Forms.wf))] Borland.Vcl.Forms.wf Kind) : base(AOwner, Dummy, Kind)
		{
		}
		
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class TscrCommentClass : TForm.Meta
		{
			public static TscrComment.TscrCommentClass ClassInstance;
			
			public TscrCommentClass()
			{
				this.FInstanceTypeHandle = typeof(TscrComment).TypeHandle;
				this.FClassParent = TForm.Meta.Instance;
			}
			
			static TscrCommentClass()
			{
				// ClassInstance is set before the form's static constructor is forced to run.
				ClassInstance = new TscrComment.TscrCommentClass();
				RuntimeHelpers.RunClassConstructor(typeof(TscrComment).TypeHandle);
			}
			
			public override object Create(System.ComponentModel.Component AOwner)
			{
				return new TscrComment(AOwner);
			}
			
			public override object CreateNew(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(Borland.Vcl.Forms.wf))] Borland.Vcl.Forms.wf Kind)
			{
				return new TscrComment(AOwner, Dummy, Kind);
			}
		}
	}
}
