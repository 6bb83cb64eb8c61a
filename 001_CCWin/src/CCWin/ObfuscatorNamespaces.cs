// Left over from the obfuscator: FrmCapture.cs imports these two namespaces and uses nothing from them.
namespace peF5b9u8FSgJwnvbRL8 { internal static class Empty { } }
namespace oPnpM6uX0wdToJiBtXo { internal static class Empty { } }
