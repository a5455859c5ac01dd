namespace mideoptions
{
	/// <summary>
	/// The unit's globals: the IDE options form, the preview fonts it edits (one per kind of script
	/// line, parallel to the script fonts of the main window) and the font being edited.
	/// </summary>
	public static class Unit
	{
		public static TIDEOptions IDEOptions;
		public static Borland.Vcl.Graphics.TFont pxfontComment;
		public static Borland.Vcl.Graphics.TFont pxfontStatement;
		public static Borland.Vcl.Graphics.TFont pxfontLabel;
		public static Borland.Vcl.Graphics.TFont pxfontFlowControl;
		public static Borland.Vcl.Graphics.TFont pxfontDirective;
		public static Borland.Vcl.Graphics.TFont pxfontPlugIn;
		public static Borland.Vcl.Graphics.TFont pxfontWindowsInstaller;
		public static Borland.Vcl.Graphics.TFont pxfontModifySystem;
		public static Borland.Vcl.Graphics.TFont pxfontLine;
		public static Borland.Vcl.Graphics.TFont ActiveFont;
	}
}
