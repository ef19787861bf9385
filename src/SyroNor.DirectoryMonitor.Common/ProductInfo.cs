namespace SyroNor.DirectoryMonitor.Common
{
    public static class ProductInfo
    {
        public const string ProductName = "Directory Monitor";
    }
}
