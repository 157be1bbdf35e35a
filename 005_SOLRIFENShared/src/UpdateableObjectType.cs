/*
 * Tells frame methods whether the object passed is a Page or an Image.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public enum UpdateableObjectType
    {
        Page,
        Image
    }
}
