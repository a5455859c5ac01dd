library mIDEPlug;

uses
  SysUtils, PlugIntf in '2copy\PlugIntf.pas';

function Dup(const S: string): PAnsiChar;
begin
  Result := StrNew(PAnsiChar(UTF8Encode(S)));
end;

function PlugDesignTime(Parent: Integer; Settings: PAnsiChar; var NewSettings: PAnsiChar): Integer; cdecl;
begin
  // TO-DO: show a dialog that edits the settings
  NewSettings := Dup(Settings);
  Result := 0;
end;

function PlugRunTime(Parent: Integer; Variables, Settings: PAnsiChar; Progress: TPlugProgress;
  var NewVariables: PAnsiChar): Integer; cdecl;
begin
  // TO-DO: do the action's work, reporting progress, and change the variables it sets
  Progress(100, 'Done');
  NewVariables := Dup(Variables);
  Result := 0;
end;

function PlugAbout(Parent: Integer): PAnsiChar; cdecl;
begin
  Result := 'TO-DO: describe the plug-in';
end;

procedure PlugFree(P: PAnsiChar); cdecl;
begin
  StrDispose(P);
end;

exports
  PlugDesignTime, PlugRunTime, PlugAbout, PlugFree;

end.
