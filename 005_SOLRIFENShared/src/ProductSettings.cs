/*
 * The product's settings, read from the running program's appSettings by Initialize, with the
 * product's own values where a setting is absent.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;

namespace SOLRIFEN.Shared
{
    public static class ProductSettings
    {
        static ProductSettings()
        {
            Initialize();
        }

        public static void Initialize()
        {
            NameValueCollection settings = ConfigurationManager.AppSettings;
            ProductName = settings["ProductName"] ?? "SOLRIFEN";
            ProductTitle = settings["ProductTitle"] ?? ProductName;
            ProductCompany = settings["ProductCompany"] ?? ProductName;
            ProductType = (ProductType)Enum.Parse(typeof(ProductType), settings["ProductType"] ?? "Business");
            ProductUpdateURL = settings["ProductUpdateURL"] ?? "";
            ProductPluginURL = settings["ProductPluginURL"] ?? "";
            DefaultDataHostID = settings["DefaultDataHostID"] ?? "";
            GeneralExtension = settings["GeneralExtension"] ?? ".mgf";
            ImageSuffix = settings["ImageSuffix"] ?? "_c";
            HideInbuiltUser = bool.Parse(settings["HideInbuiltUser"] ?? "false");
            UseWinControls = bool.Parse(settings["UseWinControls"] ?? "true");
        }

        public static string ProductName { get; set; }
        public static string ProductTitle { get; set; }
        public static string ProductCompany { get; set; }
        public static ProductType ProductType { get; set; }
        /// <summary>Where updates are fetched from: a URL or folder ending in a separator.</summary>
        public static string ProductUpdateURL { get; set; }
        public static string ProductPluginURL { get; set; }
        /// <summary>The UniqueID of the data host used where none is chosen.</summary>
        public static string DefaultDataHostID { get; set; }
        public static string GeneralExtension { get; set; }
        public static string ImageSuffix { get; set; }
        public static bool HideInbuiltUser { get; set; }
        public static bool UseWinControls { get; set; }

        /// <summary>The one-user editions.</summary>
        public static bool IsSingleUserProductType
        {
            get { return ProductType == ProductType.Pocket || ProductType == ProductType.Personal_Plus; }
        }
    }
}
