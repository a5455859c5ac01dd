/*
 * Dialog that lists plug-ins by reading the subkey names under a fixed registry key. Each subkey's
 * default value gives the plug-in path, and its Action, Script and Execute values are read by the
 * matching GetPlugIn helpers. FormCreate allocates four shared string lists, three in this unit's
 * Unit and one in mscriptexec, and FormDestroy frees them, so they exist only while a form
 * instance does. Each helper opens the key read-only, reads one value, then closes and frees the
 * TRegistry itself.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Borland.Delphi;
using Borland.Vcl.Forms;
using Borland.Vcl.Types;
using Borland.Vcl.Menus;
using Borland.Vcl.Classes;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Graphics;
using Borland.Vcl;
using mextend;
using mscriptexec;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Buttons;
using Borland.Vcl.Registry;

namespace mplugins
{
public class TPlugIns : TForm
{
    public TLabel Label1;
    public TListBox PlugIns;
    public TBitBtn BitBtn1;
    public TBitBtn BitBtn2;
    public TLabel Label2;
    public TLabel Label3;
    /// <summary>
    /// Reloads the list on every show, so plug-ins added to the registry since the last show
    /// appear; the temporary list is freed after its contents are copied.
    /// </summary>
    public void FormShow(
    object Sender
    )
    {
        TStringList RegList = ReadPlugListFromRegistry();
        PlugIns.Items.CommaText = RegList.CommaText;
        RegList.Free();
    }

    /// <summary>
    /// ItemIndex is -1 when nothing is selected. Otherwise the selected name is mapped to its path,
    /// which is passed with this form's window handle to Plug_AboutPlug.
    /// </summary>
    public void BitBtn1Click(
    object Sender
    )
    {
        if (PlugIns.ItemIndex != -1)
            mextend.Unit.Plug_AboutPlug(GetPlugInPathFromName(PlugIns.Items.get_Strings(PlugIns.ItemIndex)), (int)Handle);

    }

    public void FormCreate(
    object Sender
    )
    {
        Unit.PlugDLL = new TStringList();
        mscriptexec.Unit.PlugAct = new TStringList();
        Unit.PlugScript = new TStringList();
        Unit.PlugExec = new TStringList();
    }

    public void FormDestroy(
    object Sender
    )
    {
        Unit.PlugDLL.Free();
        mscriptexec.Unit.PlugAct.Free();
        Unit.PlugScript.Free();
        Unit.PlugExec.Free();
    }

    /// <summary>
    /// Returns the subkey names of the plug-ins key as a new list that the caller owns and must
    /// Free, as FormShow does.
    /// </summary>
    public TStringList ReadPlugListFromRegistry()
    {
        TRegistry reg;
        TStringList SL = new TStringList();
        reg = new TRegistry();
        reg.Access = 131097;
        reg.RootKey = 2147483650u;
        reg.OpenKeyReadOnly("SOFTWARE\\ZalnoZa\\SyteTor\\2.0\\Plug-Ins\\");
        reg.GetKeyNames(SL);
        reg.CloseKey();
        reg.Free();
        return SL;
    }

    /// <summary>
    /// Appends the plug-in name to the base key and reads the value named by an empty string, which
    /// is the subkey's default value.
    /// </summary>
    public string GetPlugInPathFromName(
    string Name
    )
    {
        TRegistry reg = new TRegistry();
        string tempString;
        reg.Access = 131097;
        reg.RootKey = 2147483650u;
        reg.OpenKeyReadOnly("SOFTWARE\\ZalnoZa\\SyteTor\\2.0\\Plug-Ins\\" + Name);
        tempString = reg.ReadString("");
        reg.CloseKey();
        reg.Free();
        return tempString;
    }

    /// <summary>
    /// Same lookup as GetPlugInPathFromName, but reads the Action value.
    /// </summary>
    public string GetPlugInActionFromName(
    string Name
    )
    {
        TRegistry reg = new TRegistry();
        string tempString;
        reg.Access = 131097;
        reg.RootKey = 2147483650u;
        reg.OpenKeyReadOnly("SOFTWARE\\ZalnoZa\\SyteTor\\2.0\\Plug-Ins\\" + Name);
        tempString = reg.ReadString("Action");
        reg.CloseKey();
        reg.Free();
        return tempString;
    }

    /// <summary>
    /// Same lookup, reading the Script value.
    /// </summary>
    public string GetPlugInScriptFromName(
    string Name
    )
    {
        TRegistry reg = new TRegistry();
        string tempString;
        reg.Access = 131097;
        reg.RootKey = 2147483650u;
        reg.OpenKeyReadOnly("SOFTWARE\\ZalnoZa\\SyteTor\\2.0\\Plug-Ins\\" + Name);
        tempString = reg.ReadString("Script");
        reg.CloseKey();
        reg.Free();
        return tempString;
    }

    /// <summary>
    /// Same lookup, reading the Execute value.
    /// </summary>
    public string GetPlugInExecFromName(
    string Name
    )
    {
        TRegistry reg = new TRegistry();
        string tempString;
        reg.Access = 131097;
        reg.RootKey = 2147483650u;
        reg.OpenKeyReadOnly("SOFTWARE\\ZalnoZa\\SyteTor\\2.0\\Plug-Ins\\" + Name);
        tempString = reg.ReadString("Execute");
        reg.CloseKey();
        reg.Free();
        return tempString;
    }

    public TPlugIns(
    Component AOwner
    ) : base(AOwner)
    {
    }

    public TPlugIns(
    Component AOwner,
    [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(default(wf))] wf wf
    ) : base(AOwner, Dummy, wf)
    {
    }

    /// <summary>
    /// Class reference whose parent is TForm's; Create and CreateNew map directly to the two
    /// constructors.
    /// </summary>
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class /* class constructor */ Meta : TForm.Meta
    {
        public static Meta Instance;
        public Meta()
        {
            FInstanceTypeHandle = typeof(TPlugIns).TypeHandle;
            FClassParent = TForm.Meta.Instance;
        }

        static Meta()
        {
            Instance = new Meta();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPlugIns).TypeHandle);
        }

        public override object Create(
        Component AOwner
        )
        {
            return new TPlugIns(AOwner);
        }

        public override object CreateNew(
        Component AOwner,
        [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(default(wf))] wf wf
        )
        {
            return new TPlugIns(AOwner, Dummy, wf);
        }

    }

}

}
