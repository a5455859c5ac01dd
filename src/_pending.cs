// PENDING: declarations the helpers' branches replace (not to be committed to main).
namespace ZalnoZa.Codex { public static class Unit {
  public static void LoadPlugIns() {} public static void FreePlugIns() {}
  public static void CreateMergedArchive(string a, string r, string f, string p) {}
  public static int GetCompressionProfilesEx(string m, System.Text.StringBuilder b) => 0;
  public static void EditCompressionProfile(string m, string n) {} } }
namespace SevenZipLight { public delegate void TPROGRESSINDICATOR_CALLBACK(int p);
  public static class Unit { public static bool ExtractArchive(string a, int b, string c, System.IntPtr d, uint e, object f, object g, object h, TPROGRESSINDICATOR_CALLBACK i, object j, object k) => false; } }
namespace uDlgAPIIntfOp { public delegate bool TDownloadProgress(long a, long b);
  public static class Unit { public static bool DownloadFile(string u, string l, string s, string p, bool r, TDownloadProgress c) => false;
  public static void PrepDownload() {} public static void CleanDownload() {}
  public static void DropMSITable(string m, string t) {} public static void SetMSIProperty(string m, string n, string v) {} } }
