namespace A
{
    public sealed partial class IIW
    {

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (fh != null)
                {
                    if (fl != null)
                    {
                        fl.Dispose();
                    }
                    fh.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
