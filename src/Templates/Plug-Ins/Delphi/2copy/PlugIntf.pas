unit PlugIntf;

{ What a plug-in library exports. Strings are UTF-8 and end with #0; the variables are lines,
  a name and its value in turn. Every string the library hands out is freed with PlugFree. }

interface

type
  TPlugProgress = procedure(Percent: Integer; Text: PAnsiChar); cdecl;

{ PlugDesignTime edits an action's settings ('' for a new action): 0 with NewSettings set, or -1
  when cancelled. PlugRunTime runs the action and hands back all the variables. PlugAbout
  describes the library. }

implementation

end.
