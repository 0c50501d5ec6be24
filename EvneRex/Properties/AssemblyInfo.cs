using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("EvneRex")]
[assembly: AssemblyDescription("Register of people with photo and fingerprints")]
[assembly: AssemblyProduct("EvneRex")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: InternalsVisibleTo("EvneRex.Tests")]
