// The program's art is not part of the source: every resource it reads is a blank placeholder of a
// plain size (icons 48x48, pictures 16x16), made here in memory; an unknown name gives null.
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace IntelligentPlanning.Properties
{
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static ResourceManager ResourceManager_0 => resourceMan ?? (resourceMan = new PlaceholderResourceManager());

        internal static CultureInfo Culture
        {
            get => resourceCulture;
            set => resourceCulture = value;
        }

        internal static Bitmap Add => (Bitmap)ResourceManager_0.GetObject("Add", resourceCulture);
        internal static Bitmap Adjust => (Bitmap)ResourceManager_0.GetObject("Adjust", resourceCulture);
        internal static Bitmap Batch => (Bitmap)ResourceManager_0.GetObject("Batch", resourceCulture);
        internal static Bitmap Bitmap_12 => (Bitmap)ResourceManager_0.GetObject("Bitmap_12", resourceCulture);
        internal static Bitmap BtnMore1 => (Bitmap)ResourceManager_0.GetObject("BtnMore1", resourceCulture);
        internal static Bitmap BtnMore2 => (Bitmap)ResourceManager_0.GetObject("BtnMore2", resourceCulture);
        internal static Bitmap CJEncrypt => (Bitmap)ResourceManager_0.GetObject("CJEncrypt", resourceCulture);
        internal static Bitmap CancelRound => (Bitmap)ResourceManager_0.GetObject("CancelRound", resourceCulture);
        internal static Bitmap ClearAll => (Bitmap)ResourceManager_0.GetObject("ClearAll", resourceCulture);
        internal static Bitmap Copy => (Bitmap)ResourceManager_0.GetObject("Copy", resourceCulture);
        internal static Bitmap CurrentExpectCXG => (Bitmap)ResourceManager_0.GetObject("CurrentExpectCXG", resourceCulture);
        internal static Icon DD48 => (Icon)ResourceManager_0.GetObject("DD48", resourceCulture);
        internal static Icon DZYL => (Icon)ResourceManager_0.GetObject("DZYL", resourceCulture);
        internal static Bitmap EditHot => (Bitmap)ResourceManager_0.GetObject("EditHot", resourceCulture);
        internal static Icon FBAO48 => (Icon)ResourceManager_0.GetObject("FBAO48", resourceCulture);
        internal static Icon FDYL => (Icon)ResourceManager_0.GetObject("FDYL", resourceCulture);
        internal static Bitmap FavoriteDefult => (Bitmap)ResourceManager_0.GetObject("FavoriteDefult", resourceCulture);
        internal static Bitmap FavoriteHot => (Bitmap)ResourceManager_0.GetObject("FavoriteHot", resourceCulture);
        internal static Bitmap Finger1 => (Bitmap)ResourceManager_0.GetObject("Finger1", resourceCulture);
        internal static Bitmap Finger2 => (Bitmap)ResourceManager_0.GetObject("Finger2", resourceCulture);
        internal static Bitmap FolderExport => (Bitmap)ResourceManager_0.GetObject("FolderExport", resourceCulture);
        internal static Bitmap FolderImport => (Bitmap)ResourceManager_0.GetObject("FolderImport", resourceCulture);
        internal static Icon GD48 => (Icon)ResourceManager_0.GetObject("GD48", resourceCulture);
        internal static Bitmap HMBG => (Bitmap)ResourceManager_0.GetObject("HMBG", resourceCulture);
        internal static Icon HRYL => (Icon)ResourceManager_0.GetObject("HRYL", resourceCulture);
        internal static Icon HRYL2 => (Icon)ResourceManager_0.GetObject("HRYL2", resourceCulture);
        internal static Icon JDYL => (Icon)ResourceManager_0.GetObject("JDYL", resourceCulture);
        internal static Icon JYYL => (Icon)ResourceManager_0.GetObject("JYYL", resourceCulture);
        internal static Icon LG48 => (Icon)ResourceManager_0.GetObject("LG48", resourceCulture);
        internal static Icon LLYL => (Icon)ResourceManager_0.GetObject("LLYL", resourceCulture);
        internal static Icon LSZX => (Icon)ResourceManager_0.GetObject("LSZX", resourceCulture);
        internal static Icon MTYL => (Icon)ResourceManager_0.GetObject("MTYL", resourceCulture);
        internal static Bitmap MathCount => (Bitmap)ResourceManager_0.GetObject("MathCount", resourceCulture);
        internal static Icon NDYL => (Icon)ResourceManager_0.GetObject("NDYL", resourceCulture);
        internal static Bitmap Notice => (Bitmap)ResourceManager_0.GetObject("Notice", resourceCulture);
        internal static Icon OLYL => (Icon)ResourceManager_0.GetObject("OLYL", resourceCulture);
        internal static Bitmap OkRound => (Bitmap)ResourceManager_0.GetObject("OkRound", resourceCulture);
        internal static Bitmap PK101 => (Bitmap)ResourceManager_0.GetObject("PK101", resourceCulture);
        internal static Bitmap PK1010 => (Bitmap)ResourceManager_0.GetObject("PK1010", resourceCulture);
        internal static Bitmap PK102 => (Bitmap)ResourceManager_0.GetObject("PK102", resourceCulture);
        internal static Bitmap PK103 => (Bitmap)ResourceManager_0.GetObject("PK103", resourceCulture);
        internal static Bitmap PK104 => (Bitmap)ResourceManager_0.GetObject("PK104", resourceCulture);
        internal static Bitmap PK105 => (Bitmap)ResourceManager_0.GetObject("PK105", resourceCulture);
        internal static Bitmap PK106 => (Bitmap)ResourceManager_0.GetObject("PK106", resourceCulture);
        internal static Bitmap PK107 => (Bitmap)ResourceManager_0.GetObject("PK107", resourceCulture);
        internal static Bitmap PK108 => (Bitmap)ResourceManager_0.GetObject("PK108", resourceCulture);
        internal static Bitmap PK109 => (Bitmap)ResourceManager_0.GetObject("PK109", resourceCulture);
        internal static Bitmap PK61 => (Bitmap)ResourceManager_0.GetObject("PK61", resourceCulture);
        internal static Bitmap PK62 => (Bitmap)ResourceManager_0.GetObject("PK62", resourceCulture);
        internal static Bitmap PK63 => (Bitmap)ResourceManager_0.GetObject("PK63", resourceCulture);
        internal static Bitmap PK64 => (Bitmap)ResourceManager_0.GetObject("PK64", resourceCulture);
        internal static Bitmap PK65 => (Bitmap)ResourceManager_0.GetObject("PK65", resourceCulture);
        internal static Bitmap PK66 => (Bitmap)ResourceManager_0.GetObject("PK66", resourceCulture);
        internal static Bitmap Paste => (Bitmap)ResourceManager_0.GetObject("Paste", resourceCulture);
        internal static Bitmap PlanEdit => (Bitmap)ResourceManager_0.GetObject("PlanEdit", resourceCulture);
        internal static Icon QY48 => (Icon)ResourceManager_0.GetObject("QY48", resourceCulture);
        internal static Bitmap Refresh => (Bitmap)ResourceManager_0.GetObject("Refresh", resourceCulture);
        internal static Bitmap Remove => (Bitmap)ResourceManager_0.GetObject("Remove", resourceCulture);
        internal static Icon SD48 => (Icon)ResourceManager_0.GetObject("SD48", resourceCulture);
        internal static Icon SHYL => (Icon)ResourceManager_0.GetObject("SHYL", resourceCulture);
        internal static Icon SJYL => (Icon)ResourceManager_0.GetObject("SJYL", resourceCulture);
        internal static Bitmap Save => (Bitmap)ResourceManager_0.GetObject("Save", resourceCulture);
        internal static Bitmap Search => (Bitmap)ResourceManager_0.GetObject("Search", resourceCulture);
        internal static Bitmap Setting => (Bitmap)ResourceManager_0.GetObject("Setting", resourceCulture);
        internal static Bitmap ShowHide => (Bitmap)ResourceManager_0.GetObject("ShowHide", resourceCulture);
        internal static Bitmap Sort => (Bitmap)ResourceManager_0.GetObject("Sort", resourceCulture);
        internal static Bitmap Stop => (Bitmap)ResourceManager_0.GetObject("Stop", resourceCulture);
        internal static Bitmap TJ360 => (Bitmap)ResourceManager_0.GetObject("TJ360", resourceCulture);
        internal static Icon TMYL => (Icon)ResourceManager_0.GetObject("TMYL", resourceCulture);
        internal static Bitmap Trend2 => (Bitmap)ResourceManager_0.GetObject("Trend2", resourceCulture);
        internal static Bitmap User => (Bitmap)ResourceManager_0.GetObject("User", resourceCulture);
        internal static Bitmap UserCXG => (Bitmap)ResourceManager_0.GetObject("UserCXG", resourceCulture);
        internal static Icon WTYL => (Icon)ResourceManager_0.GetObject("WTYL", resourceCulture);
        internal static Bitmap WindowDown => (Bitmap)ResourceManager_0.GetObject("WindowDown", resourceCulture);
        internal static Bitmap WindowUp => (Bitmap)ResourceManager_0.GetObject("WindowUp", resourceCulture);
        internal static Icon XBYL => (Icon)ResourceManager_0.GetObject("XBYL", resourceCulture);
        internal static Icon XH48 => (Icon)ResourceManager_0.GetObject("XH48", resourceCulture);
        internal static Icon XOYL => (Icon)ResourceManager_0.GetObject("XOYL", resourceCulture);
        internal static Bitmap XYPT => (Bitmap)ResourceManager_0.GetObject("XYPT", resourceCulture);
        internal static Icon YSYL => (Icon)ResourceManager_0.GetObject("YSYL", resourceCulture);
        internal static Icon YXYL => (Icon)ResourceManager_0.GetObject("YXYL", resourceCulture);
        internal static Icon ZTYL => (Icon)ResourceManager_0.GetObject("ZTYL", resourceCulture);

        private class PlaceholderResourceManager : ResourceManager
        {
            private const string IconNames = " DD48 DZYL FBAO48 FDYL GD48 HRYL HRYL2 JDYL JYYL LG48 LLYL LSZX MTYL NDYL OLYL QY48 SD48 SHYL SJYL TMYL WTYL XBYL XH48 XOYL YSYL YXYL ZTYL ";

            private const string PictureNames = " Add Adjust Batch Bitmap_12 BtnMore1 BtnMore2 CJEncrypt CancelRound ClearAll Copy CurrentExpectCXG EditHot FavoriteDefult FavoriteHot Finger1 Finger2 FolderExport FolderImport HMBG MathCount Notice OkRound PK101 PK1010 PK102 PK103 PK104 PK105 PK106 PK107 PK108 PK109 PK61 PK62 PK63 PK64 PK65 PK66 Paste PlanEdit Refresh Remove Save Search Setting ShowHide Sort Stop TJ360 Trend2 User UserCXG WindowDown WindowUp XYPT ";

            public override object GetObject(string name, CultureInfo culture)
            {
                if (IconNames.Contains(" " + name + " "))
                {
                    using (Bitmap bitmap = new Bitmap(48, 48))
                    {
                        return Icon.FromHandle(bitmap.GetHicon());
                    }
                }
                return PictureNames.Contains(" " + name + " ") ? new Bitmap(16, 16) : null;
            }

            public override object GetObject(string name) => GetObject(name, null);
        }
    }
}
