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
        Unknown = 0,
        // Editions and product lines the plug-ins list in SupportedProducts; they have no licence code.
        Server,
        Professional_License,
        Trial,
        Demo,
        Viewer_License,
        Document,
        Email,
        Knowledge,
        Project,
        Relay,
        WorkFlow,
        Standard,
        WithAccounting,
        WithInventory,
        WithProject,
        All,
        Free,
        PACKAGE_BETA,
        PACKAGE_PROMO,
        PACKAGE_1,
        PACKAGE_2,
        PACKAGE_3,
        Enterprise,
        Personal,
        Professional,
        Web,
        Launcher,
        CEMobileCoreProduct,
        ClientCoreProduct,
        DesktopCoreProduct,
        DesktopLiteProduct,
        ServerCoreProduct,
        ServerLiteProduct,
        Community,
        Express,
        MULTIUSER,
        ULTIMATE,
        SINGLEUSER_CAPTURE,
        Secured,
        Corporate,
        Silver,
        Others,
        Office,
        Desktop,
        HealthCare,
        HighEducation,
        K12,
        LCE,
        DesktopElite,
        DesktopEnterprise,
        DesktopUltimate
    }
}
