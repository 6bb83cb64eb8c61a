/*
 * Cleans HTML pasted from a word processor and sets up the editor's layout once it is shown.
 * ArrangeEditorLayout docks the tool strip, builds the tools, gives document2 to HTMLEditHelper
 * and takes focus. ClearWordNoDefult first calls ReplaceWordImageFile, which finds file references
 * with a regex and, for two extensions, points each one at a gzip-decompressed copy made by
 * DecompressToString. It then runs a fixed chain of regex and literal replacements whose patterns
 * come from ResourceStrings, with three flags switching groups of steps on or off. Each step works
 * on the previous step's output, so their order shapes the result.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Text.RegularExpressions;


namespace CCWin.SkinControl
{
    /// <summary>
    /// 编辑器控件
    /// </summary>
    public sealed partial class SkinHtmlEditor : UserControl
    {
        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ArrangeEditorLayout(object sender, EventArgs e)
        {
            // The tool strip goes to the top edge before InitializeTools builds its tools, and
            // after the assignment below HTMLEditHelper works on this editor's document2.
            this.toolStrip.Dock = DockStyle.Top;
            this.InitializeTools();
            HTMLEditHelper.DOMDocument = this.document2;
            this.Focus();
        }

        /// <summary>
        /// Gunzips the file named by data, writes the result beside it and returns the new path.
        /// data must be a string: any other type makes the cast throw, and null makes
        /// File.ReadAllBytes throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string DecompressToString(object data)
        {
            string path = (string) data;
            // The whole compressed file is read into memory before decompressing, so the file size
            // bounds memory use, and the decompressed copy is also held whole in decompressedStream
            // until it is written.
            MemoryStream decompressedStream = new MemoryStream();
            using (MemoryStream compressedStream = new MemoryStream(File.ReadAllBytes(path)))
            using (GZipStream gzipStream = new GZipStream(compressedStream, CompressionMode.Decompress))
            {
                // Reads up to 2048 bytes at a time until Read returns 0. For 5000 decompressed
                // bytes, the reads might return 2048, 2048, 904 and then 0. The final zero-length
                // Write adds nothing.
                byte[] buffer = new byte[0x800];
                int bytesRead;
                do
                {
                    bytesRead = gzipStream.Read(buffer, 0, buffer.Length);
                    decompressedStream.Write(buffer, 0, bytesRead);
                }
                while (bytesRead > 0);
            }
            // The new path is the directory, a separator piece from the resource table, the bare
            // file name, and one of two resource extensions, picked by an exact match of the
            // source extension. Path.GetDirectoryName drops the trailing separator, which is why
            // the middle piece is needed.
            string outputPath = string.Concat(Path.GetDirectoryName(path), ResourceStrings.ResourceStrings.GetString(14878), Path.GetFileNameWithoutExtension(path), (Path.GetExtension(path) == ResourceStrings.ResourceStrings.GetString(14884)) ? ResourceStrings.ResourceStrings.GetString(14908) : ResourceStrings.ResourceStrings.GetString(14896));
            // Any existing file at outputPath is overwritten.
            File.WriteAllBytes(outputPath, decompressedStream.ToArray());
            return outputPath;
        }

        /// <summary>
        /// Returns sourceText with matched file references rewritten to decompressed copies, plus
        /// one final literal replacement. A null sourceText makes regex.Matches throw
        /// ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ReplaceWordImageFile(string sourceText)
        {
            // Group 2 of each match is taken as the file name and group 0 as the whole text to
            // rewrite.
            Regex regex = new Regex(ResourceStrings.ResourceStrings.GetString(14920), RegexOptions.IgnoreCase);
            foreach (Match match in regex.Matches(sourceText))
            {
                // The regex ignores case, but the extension check below uses ordinary string
                // equality, so it is case-sensitive.
                string extension = Path.GetExtension(match.Groups[2].ToString());
                if (extension == null)
                {
                    continue;
                }
                if ((extension == ResourceStrings.ResourceStrings.GetString(15062)) || (extension == ResourceStrings.ResourceStrings.GetString(15074)))
                {
                    string fileName = match.Groups[2].ToString();
                    // If the name starts with the resource prefix, the first 8 characters are cut
                    // off before decompressing. Only the file-name part of the matched text is
                    // swapped for the returned path.
                    string newText = match.Groups[0].ToString().Replace(fileName, DecompressToString(fileName.StartsWith(ResourceStrings.ResourceStrings.GetString(15086)) ? fileName.Substring(8) : fileName));
                    // string.Replace rewrites every occurrence of the whole match at once. Matches
                    // were collected from the original text, so a repeated reference still runs
                    // DecompressToString again, even though its text is already gone.
                    sourceText = sourceText.Replace(match.Groups[0].ToString(), newText);
                }
            }
            // This literal replacement runs whether or not any image was found.
            sourceText = sourceText.Replace(ResourceStrings.ResourceStrings.GetString(15106), ResourceStrings.ResourceStrings.GetString(15132));
            return sourceText;
        }

        /// <summary>
        /// Applies the cleanup chain. bIgnoreFont adds three removals, bRemoveStyles adds one
        /// replacement, and cleanWordKeepsStructure picks between two alternative groups near the
        /// end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ClearWordNoDefult(string sourceText, bool bIgnoreFont, bool bRemoveStyles, bool cleanWordKeepsStructure)
        {
            // Image references are rewritten first, so every later pattern sees the new paths.
            sourceText = ReplaceWordImageFile(sourceText);
            // Literal string.Replace steps are case-sensitive, unlike the Regex.Replace steps,
            // which all pass IgnoreCase.
            sourceText = sourceText.Replace(ResourceStrings.ResourceStrings.GetString(15142), "");
            sourceText = sourceText.Replace(ResourceStrings.ResourceStrings.GetString(15176), ResourceStrings.ResourceStrings.GetString(15210));
            sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(15216), "", RegexOptions.IgnoreCase);
            sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(15266), "", RegexOptions.IgnoreCase);
            sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(15322), ResourceStrings.ResourceStrings.GetString(15378), RegexOptions.IgnoreCase);
            sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(15384), "", RegexOptions.IgnoreCase);
            sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(15434), ResourceStrings.ResourceStrings.GetString(15484), RegexOptions.IgnoreCase);
            sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(15490), ResourceStrings.ResourceStrings.GetString(15544), RegexOptions.IgnoreCase);
            sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(15550), ResourceStrings.ResourceStrings.GetString(15618), RegexOptions.IgnoreCase);
            sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(15624), ResourceStrings.ResourceStrings.GetString(15682), RegexOptions.IgnoreCase);
            sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(15688), "", RegexOptions.IgnoreCase);
            sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(15734), "", RegexOptions.IgnoreCase);
            // With bIgnoreFont false these three removals are skipped and the rest of the chain is
            // unchanged.
            if (bIgnoreFont)
            {
                sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(15774), "", RegexOptions.IgnoreCase);
                sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(15808), "", RegexOptions.IgnoreCase);
                sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(15840), "", RegexOptions.IgnoreCase);
            }
            // This step runs after the optional font removals, so with bIgnoreFont true it sees
            // text they have already changed.
            sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(15890), ResourceStrings.ResourceStrings.GetString(15960), RegexOptions.IgnoreCase);
            // Only one replacement depends on bRemoveStyles.
            if (bRemoveStyles)
            {
                sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(15974), ResourceStrings.ResourceStrings.GetString(16046), RegexOptions.IgnoreCase);
            }
            // From here to the structure choice, every step runs for every input. Moving a step
            // can change what the ones after it match.
            sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(16060), "", RegexOptions.IgnoreCase);
            sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(16092), ResourceStrings.ResourceStrings.GetString(16154), RegexOptions.IgnoreCase);
            sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(16160), "", RegexOptions.IgnoreCase);
            sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(16208), ResourceStrings.ResourceStrings.GetString(16276), RegexOptions.IgnoreCase);
            sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(16290), ResourceStrings.ResourceStrings.GetString(16338), RegexOptions.IgnoreCase);
            sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(16346), ResourceStrings.ResourceStrings.GetString(16394), RegexOptions.IgnoreCase);
            sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(16402), "", RegexOptions.IgnoreCase);
            sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(16436), "", RegexOptions.IgnoreCase);
            // Two literal replacements sit between the regex steps here, and they are matched
            // case-sensitively.
            sourceText = sourceText.Replace(ResourceStrings.ResourceStrings.GetString(16468), "");
            sourceText = sourceText.Replace(ResourceStrings.ResourceStrings.GetString(16496), ResourceStrings.ResourceStrings.GetString(16542));
            sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(16548), "", RegexOptions.IgnoreCase);
            sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(16582), "", RegexOptions.IgnoreCase);
            sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(16694), ResourceStrings.ResourceStrings.GetString(16770), RegexOptions.IgnoreCase);
            sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(16784), ResourceStrings.ResourceStrings.GetString(16868), RegexOptions.IgnoreCase);
            sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(16882), ResourceStrings.ResourceStrings.GetString(16964), RegexOptions.IgnoreCase);
            // True runs three replacements. False runs eight regex replacements and then three
            // literal removals, 11 steps in total. The two groups are never both applied.
            if (cleanWordKeepsStructure)
            {
                sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(16978), ResourceStrings.ResourceStrings.GetString(17010), RegexOptions.IgnoreCase);
                sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(17024), ResourceStrings.ResourceStrings.GetString(17102), RegexOptions.IgnoreCase);
                sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(17130), ResourceStrings.ResourceStrings.GetString(17190), RegexOptions.IgnoreCase);
            }
            else
            {
                sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(17218), ResourceStrings.ResourceStrings.GetString(17244), RegexOptions.IgnoreCase);
                sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(17298), ResourceStrings.ResourceStrings.GetString(17324), RegexOptions.IgnoreCase);
                sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(17378), ResourceStrings.ResourceStrings.GetString(17404), RegexOptions.IgnoreCase);
                sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(17458), ResourceStrings.ResourceStrings.GetString(17484), RegexOptions.IgnoreCase);
                sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(17538), ResourceStrings.ResourceStrings.GetString(17564), RegexOptions.IgnoreCase);
                sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(17618), ResourceStrings.ResourceStrings.GetString(17644), RegexOptions.IgnoreCase);
                sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(17698), ResourceStrings.ResourceStrings.GetString(17716), RegexOptions.IgnoreCase);
                sourceText = Regex.Replace(sourceText, ResourceStrings.ResourceStrings.GetString(17760), ResourceStrings.ResourceStrings.GetString(17808), RegexOptions.IgnoreCase);
                // These literal removals act on the output of the eight regex steps above.
                sourceText = sourceText.Replace(ResourceStrings.ResourceStrings.GetString(17838), "");
                sourceText = sourceText.Replace(ResourceStrings.ResourceStrings.GetString(17902), "");
                sourceText = sourceText.Replace(ResourceStrings.ResourceStrings.GetString(17966), "");
            }
            // The result is the text after every applicable step, in the order written. No step is
            // skipped for empty input, and an empty string passes through the whole chain.
            return sourceText;
        }
    }
}
