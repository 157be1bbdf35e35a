/*
 * Product editions with fixed numeric codes, mostly in hundreds ending in 01; Unknown is 0, so an
 * unset value reads as Unknown.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public enum ProductType
    {
        Pocket = 101,
        Personal_Plus = 201,
        Personal_Plus_Client = 202,
        Workgroup = 301,
        Small_Business = 401,
        Business = 501,
        Business_Infinity = 601,
        Online = 701,
        Online_Simple = 801,
        Developer = 901,
        Unknown = 0
    }
}
