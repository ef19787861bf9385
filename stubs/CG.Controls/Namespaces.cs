// Stand-in for the CG.Controls libraries (outside code that can't be had here),
// written from its callers in the main form. This file holds the namespaces that
// the callers only import or use for a single enum.

namespace CG.Controls.Common
{
    /// <summary>Render style; the designer assigns it from a number, e.g. <c>(EnRenderType)999</c>.</summary>
    public enum EnRenderType
    {
        Default
    }
}

namespace CG.Controls.Theming
{
}

namespace CG.Controls.Theming.Themes
{
}

namespace CG.GUtility.IO
{
}
