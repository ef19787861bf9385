// Namespaces that built files import and that hold no type of their own.
namespace SyroNor.DirectoryMonitor.Properties
{
}
