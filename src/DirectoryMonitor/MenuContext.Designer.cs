namespace DirectoryMonitor
{
    using System.Windows.Forms;

    public sealed partial class MenuContext
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (dc != null))
            {
                if (dg != null)
                    dg.Dispose();

                dc.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
