using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("RelayBoard")]
[assembly: AssemblyProduct("RelayBoard")]
[assembly: ComVisible(false)]

// FormUpdate looks for this GUID in the first line of the update file.
[assembly: Guid("3f6b2d1e-8c4a-4e7b-9a51-2d0c6e8f4b17")]

// FormUpdate looks for this version in the second line of the update file.
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]

[assembly: InternalsVisibleTo("RelayBoard.Tests")]
