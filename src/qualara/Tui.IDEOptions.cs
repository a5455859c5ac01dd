namespace qualara
{
	using System;
	using Borland.Vcl.Graphics;

	public partial class Tui : Borland.Vcl.Forms.TForm
	{
		/// <summary>
		/// Tools > Options: the IDE options form edits copies of the script fonts, the script view's
		/// font and its background; OK puts them back on the script view and repaints it.
		/// </summary>
		public void Options2Click(object Sender)
		{
			mideoptions.TIDEOptions Options = mideoptions.Unit.IDEOptions;
			TFont[] fonts = ScriptFonts();
			TFont[] copies = { mideoptions.Unit.pxfontComment, mideoptions.Unit.pxfontStatement, mideoptions.Unit.pxfontLabel, mideoptions.Unit.pxfontFlowControl, mideoptions.Unit.pxfontDirective, mideoptions.Unit.pxfontPlugIn, mideoptions.Unit.pxfontWindowsInstaller, mideoptions.Unit.pxfontModifySystem, mideoptions.Unit.pxfontLine };
			for (int i = 0; i < fonts.Length; i++)
				copies[i].Assign(fonts[i]);
			Options.Sample.Font = Script.Font;
			Options.Script.Color = Script.Color;
			if (Options.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
			{
				for (int i = 0; i < fonts.Length; i++)
					fonts[i].Assign(copies[i]);
				Script.Font = Options.Sample.Font;
				Script.Color = Options.Script.Color;
				// The canvas measures with its own font, so it takes the script view's font first.
				Script.Canvas.Font.Assign(Script.Font);
				Unit.FontWidth = Script.Canvas.TextWidth("000");
				RehashIndents();
				Script.Refresh();
			}
		}
	}
}
