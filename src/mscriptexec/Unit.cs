namespace mscriptexec
{
	using System;
	using Borland.Vcl.Classes;

	/// <summary>
	/// The debugger's hook: called before each script line runs; false stops the run.
	/// </summary>
	public delegate bool TRunScriptCallback(int Line);

	/// <summary>
	/// The script engine: checks a script, runs it on this machine, and compiles it into a Windows
	/// Installer database.
	/// </summary>
	public static partial class Unit
	{
		/// <summary>The running script's variables: name, value, name, value ... (names upper case).</summary>
		public static TStringList Variables = new TStringList();
		/// <summary>The action name of each registered plug-in, parallel to mplugins' lists.</summary>
		public static TStringList PlugAct;
		/// <summary>Disk space of each component, filled by CompileMSI for the setup list.</summary>
		public static TStringList ComponentSpaces = new TStringList();

		public static string BoolToStr(bool Value)
		{
			return Value ? "TRUE" : "FALSE";
		}

		public static bool StrToBool(string Value)
		{
			return Borland.Delphi.System.Unit.CompareStrings(Borland.Vcl.SysUtils.Unit.UpperCase(Value), "TRUE") == 0;
		}

	}
}
