using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("MultiReaderSystem")]
[assembly: AssemblyCompany("Example Devices Ltd.")]
[assembly: AssemblyProduct("MultiReaderSystem")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: InternalsVisibleTo("MultiReaderSystem.Tests")]
