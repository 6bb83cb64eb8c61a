/*
 * Gives typed access to the assembly's embedded resources. Each property or method looks up one
 * named entry through a single ResourceManager: bitmaps go through GetBitmap's cast and strings
 * through GetString. Every lookup passes the shared Culture. The class caches nothing but the
 * manager itself, so each accessor call asks the manager again.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace CCWin.Properties
{
    /// <summary>
    /// 强类型资源类，读取 Resources.resx。
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Created on first use by ResourceManager and kept for every later lookup.
        /// </summary>
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    // The base name must match the embedded resource's full name, namespace
                    // included; if it does not, lookups throw MissingManifestResourceException
                    // instead of returning null.
                    resourceMan = new ResourceManager("CCWin.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Stays null unless it is set, and a null culture makes ResourceManager use the current UI
        /// culture, falling back to the neutral resources. Setting it affects every accessor in the
        /// class at once.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// A name with no entry gives null; an entry that is not a Bitmap throws
        /// InvalidCastException at the cast.
        /// </summary>
        private static Bitmap GetBitmap(string name)
        {
            return (Bitmap)ResourceManager.GetObject(name, Culture);
        }

        /// <summary>
        /// Each accessor passes its exact key, and the property name and the key are identical
        /// throughout, so renaming an entry in the resource file means changing the string here as
        /// well.
        /// </summary>
        internal static Bitmap SkinTextBox_Normal { get { return GetBitmap("SkinTextBox_Normal"); } }
        internal static Bitmap SkinTextBox_Pass { get { return GetBitmap("SkinTextBox_Pass"); } }
        internal static Bitmap k1ZKUr1YNI { get { return GetBitmap("k1ZKUr1YNI"); } }
        /// <summary>
        /// The three string accessors use GetString, which throws InvalidOperationException if the
        /// entry is not a string.
        /// </summary>
        internal static string HtmlTemplate { get { return ResourceManager.GetString("HtmlTemplate", Culture); } }
        internal static string ScriptText { get { return ResourceManager.GetString("ScriptText", Culture); } }
        internal static string StyleText { get { return ResourceManager.GetString("StyleText", Culture); } }
        internal static Bitmap Copy { get { return GetBitmap("Copy"); } }
        internal static Bitmap Cut { get { return GetBitmap("Cut"); } }
        internal static Bitmap Paste { get { return GetBitmap("Paste"); } }
        internal static Bitmap Delete { get { return GetBitmap("Delete"); } }
        internal static Bitmap Find { get { return GetBitmap("Find"); } }
        internal static Bitmap RemoveFormat { get { return GetBitmap("RemoveFormat"); } }
        internal static Bitmap New { get { return GetBitmap("New"); } }
        internal static Bitmap Open { get { return GetBitmap("Open"); } }
        internal static Bitmap Print { get { return GetBitmap("Print"); } }
        internal static Bitmap Preview { get { return GetBitmap("Preview"); } }
        internal static Bitmap ShowHTML { get { return GetBitmap("ShowHTML"); } }
        internal static Bitmap Undo { get { return GetBitmap("Undo"); } }
        internal static Bitmap Redo { get { return GetBitmap("Redo"); } }
        internal static Bitmap JustifyCenter { get { return GetBitmap("JustifyCenter"); } }
        internal static Bitmap JustifyFull { get { return GetBitmap("JustifyFull"); } }
        internal static Bitmap JustifyLeft { get { return GetBitmap("JustifyLeft"); } }
        internal static Bitmap JustifyRight { get { return GetBitmap("JustifyRight"); } }
        internal static Bitmap Underline { get { return GetBitmap("Underline"); } }
        internal static Bitmap Italic { get { return GetBitmap("Italic"); } }
        internal static Bitmap Bold { get { return GetBitmap("Bold"); } }
        internal static Bitmap StrikeThrough { get { return GetBitmap("StrikeThrough"); } }
        internal static Bitmap CreateLink { get { return GetBitmap("CreateLink"); } }
        internal static Bitmap Unlink { get { return GetBitmap("Unlink"); } }
        internal static Bitmap InsertImage { get { return GetBitmap("InsertImage"); } }
        internal static Bitmap InsertHorizontalRule { get { return GetBitmap("InsertHorizontalRule"); } }
        internal static Bitmap Outdent { get { return GetBitmap("Outdent"); } }
        internal static Bitmap Indent { get { return GetBitmap("Indent"); } }
        internal static Bitmap InsertUnorderedList { get { return GetBitmap("InsertUnorderedList"); } }
        internal static Bitmap InsertOrderedList { get { return GetBitmap("InsertOrderedList"); } }
        internal static Bitmap Superscript { get { return GetBitmap("Superscript"); } }
        internal static Bitmap Subscript { get { return GetBitmap("Subscript"); } }
        internal static Bitmap TableProperties { get { return GetBitmap("TableProperties"); } }
        internal static Bitmap AutoLayout { get { return GetBitmap("AutoLayout"); } }
        internal static Bitmap IconImage { get { return GetBitmap("IconImage"); } }
        /// <summary>
        /// Lookups are case-sensitive by default, so these lower-case names must match their
        /// entries exactly.
        /// </summary>
        internal static Bitmap small { get { return GetBitmap("small"); } }
        internal static Bitmap large { get { return GetBitmap("large"); } }
        internal static Bitmap text { get { return GetBitmap("text"); } }

        // Accessors named as their resource keys; each returns its own entry.
        internal static Bitmap GetAlternateImage() { return GetBitmap("GetAlternateImage"); }
        /// <summary>
        /// These are methods rather than properties but behave the same way: each call is one
        /// GetBitmap lookup with its own key, taking no arguments and keeping no state.
        /// </summary>
        internal static Bitmap GetComputedImage() { return GetBitmap("GetComputedImage"); }
        internal static Bitmap WQVutUdHTv() { return GetBitmap("WQVutUdHTv"); }
        internal static Bitmap c9n8HlB0mo() { return GetBitmap("c9n8HlB0mo"); }
        internal static Bitmap aOiu3VqpPB() { return GetBitmap("aOiu3VqpPB"); }
        internal static Bitmap rxeKcIj2q9() { return GetBitmap("rxeKcIj2q9"); }
        internal static Bitmap cheRQ1bir0() { return GetBitmap("cheRQ1bir0"); }
        internal static Bitmap VtdKeuDgtp() { return GetBitmap("VtdKeuDgtp"); }
        internal static Bitmap WudeoCD8yp() { return GetBitmap("WudeoCD8yp"); }
        internal static Bitmap gg5RE1g9QG() { return GetBitmap("gg5RE1g9QG"); }
        internal static Bitmap DB3ejjYJlt() { return GetBitmap("DB3ejjYJlt"); }
        internal static Bitmap D7Iu98bFRt() { return GetBitmap("D7Iu98bFRt"); }
        internal static Bitmap ILh848OXRD() { return GetBitmap("ILh848OXRD"); }
        internal static Bitmap Wr5ufAC4O0() { return GetBitmap("Wr5ufAC4O0"); }
        internal static Bitmap QA483XP8Qr() { return GetBitmap("QA483XP8Qr"); }
        internal static Bitmap Rt0euHVxRk() { return GetBitmap("Rt0euHVxRk"); }
        internal static Bitmap N1B8FmODOt() { return GetBitmap("N1B8FmODOt"); }
        internal static Bitmap Pk68l9dubY() { return GetBitmap("Pk68l9dubY"); }
        internal static Bitmap yio8fCMENR() { return GetBitmap("yio8fCMENR"); }
        internal static Bitmap CxoKjw02ap() { return GetBitmap("CxoKjw02ap"); }
        internal static Bitmap yVveUkSYYy() { return GetBitmap("yVveUkSYYy"); }
    }
}
