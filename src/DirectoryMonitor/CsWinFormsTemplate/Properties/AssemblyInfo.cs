using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;

using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.UI;

// General Information about an assembly is controlled through the following
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyCompany(ProductInfo.CompanyName)]
[assembly: AssemblyCopyright(ProductInfo.Copyright)]
[assembly: AssemblyDescription(ProductInfo.ProductDescription)]
[assembly: AssemblyProduct(ProductInfo.ProductName)]
[assembly: AssemblyTitle(ProductInfo.ProductName)]
[assembly: AssemblyVersion(ProductInfo.ProductVersion)]

// Assistance with COM interop
[assembly: ComVisible(false)]

// Debugging builds
// Not use in release builds
#if DEBUG
	[assembly: AssemblyConfiguration("Debug")]
	[assembly: AssemblyTrademark("Debug")]
#else
#endif
