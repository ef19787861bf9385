namespace SyroNor.DirectoryMonitor.Common
{
    public static class ProductInfo
    {
        public const string ProductName = "Directory Monitor";

        /// <summary>The maker's support address (trial requests by e-mail). The maker's real address is not known here: a placeholder under the reserved domain vendor.example, as in the first-commit mailto links.</summary>
        public const string SupportEmail = "support@vendor.example";

        /// <summary>Where a licence is bought; the licence form uses it before its built-in URLs. A placeholder, as above.</summary>
        public const string PurchaseUrl = "https://vendor.example/directory-monitor/buy";
    }
}
