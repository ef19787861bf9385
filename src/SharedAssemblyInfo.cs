using System.Reflection;

[assembly: AssemblyTitle("DirectoryMonitor")]
[assembly: AssemblyDescription("DirectoryMonitor")]
[assembly: AssemblyProduct("DirectoryMonitor")]

[assembly: AssemblyVersion("2.10.2.6")]
