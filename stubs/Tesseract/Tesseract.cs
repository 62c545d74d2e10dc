// Stand-in for the Tesseract .NET wrapper (NuGet "Tesseract", served by no registry here): the members 026, 066 and
// the Google Vision stand-in call. It drives the `tesseract` command (Debian tesseract-ocr): Process saves the bitmap
// as PNG and runs `tesseract <png> <base> [--tessdata-dir <datapath>] -l <lang> --psm <mode> [-c name=value]` with the text,
// tsv and box outputs on, then serves the page text (.txt), the word boxes (.tsv) and the character boxes (.box) through Page and
// ResultIterator. The engine mode is not passed on: Debian's trained data holds only the LSTM engine, which the
// command picks by default.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Tesseract
{
    public enum EngineMode { TesseractOnly = 0, LstmOnly = 1, TesseractAndLstm = 2, Default = 3, CubeOnly = 1, TesseractAndCube = 2 }

    public enum PageSegMode { SingleChar = 10, SparseText = 11, SparseTextOsd = 12 }

    public enum PageIteratorLevel { Block = 0, Para = 1, TextLine = 2, Word = 3, Symbol = 4 }

    public struct Rect
    {
        public int X1, Y1, Width, Height;
        public Rect(int x, int y, int width, int height) { X1 = x; Y1 = y; Width = width; Height = height; }
    }

    public class TesseractException : Exception
    {
        public TesseractException(string message) : base(message) { }
    }

    public class TesseractEngine : IDisposable
    {
        private readonly string dataPath, language;
        private readonly Dictionary<string, string> variables = new Dictionary<string, string>();

        /// <summary>datapath: folder of the .traineddata files (null or empty: the command's own).</summary>
        public TesseractEngine(string datapath, string language, EngineMode engineMode)
        {
            dataPath = string.IsNullOrEmpty(datapath) ? null : datapath.Replace('\\', Path.DirectorySeparatorChar);
            this.language = language;
            if (dataPath != null && language.Split('+').Any(l => !File.Exists(Path.Combine(dataPath, l + ".traineddata"))))
                throw new TesseractException("Failed to initialise tesseract engine: no trained data for '" + language + "' in " + dataPath);
        }

        public bool SetVariable(string name, string value)
        {
            variables[name] = value;
            return true;
        }

        public Page Process(Bitmap image, PageSegMode pageSegMode)
        {
            string work = Path.Combine(Path.GetTempPath(), "tesseract-" + Guid.NewGuid().ToString("N"));
            try
            {
                image.Save(work + ".png", ImageFormat.Png);
                var args = new StringBuilder(Quote(work + ".png") + " " + Quote(work));
                if (dataPath != null) args.Append(" --tessdata-dir " + Quote(dataPath));
                args.Append(" -l " + Quote(language) + " --psm " + (int)pageSegMode);
                foreach (var v in variables) args.Append(" -c " + Quote(v.Key + "=" + v.Value));
                args.Append(" -c tessedit_create_txt=1 -c tessedit_create_tsv=1 -c tessedit_create_boxfile=1");
                var psi = new ProcessStartInfo("tesseract", args.ToString()) { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true };
                // One thread: tesseract's OpenMP threads spin against the calling Mono process and slow each page to seconds.
                psi.EnvironmentVariables["OMP_THREAD_LIMIT"] = "1";
                using (var p = System.Diagnostics.Process.Start(psi))
                {
                    string err = p.StandardError.ReadToEnd();
                    p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    if (p.ExitCode != 0 || !File.Exists(work + ".txt"))
                        throw new TesseractException("tesseract failed: " + err);
                }
                return new Page(File.ReadAllText(work + ".txt"), ReadWords(work + ".tsv"), ReadSymbols(work + ".box", image.Height));
            }
            finally
            {
                foreach (string ext in new[] { ".png", ".txt", ".tsv", ".box" })
                    if (File.Exists(work + ext)) File.Delete(work + ext);
            }
        }

        /// <summary>Rows of level 5 (word) of the tsv output: left top width height conf text.</summary>
        private static List<KeyValuePair<string, Rect>> ReadWords(string path)
        {
            var words = new List<KeyValuePair<string, Rect>>();
            foreach (var f in File.ReadLines(path).Skip(1).Select(l => l.Split('\t')).Where(f => f.Length >= 12 && f[0] == "5"))
                words.Add(new KeyValuePair<string, Rect>(f[11], new Rect(int.Parse(f[6]), int.Parse(f[7]), int.Parse(f[8]), int.Parse(f[9]))));
            return words;
        }

        /// <summary>Lines of the box output: char left bottom right top page, y counted from the image's bottom.</summary>
        private static List<KeyValuePair<string, Rect>> ReadSymbols(string path, int imageHeight)
        {
            var symbols = new List<KeyValuePair<string, Rect>>();
            if (!File.Exists(path)) return symbols;
            foreach (var f in File.ReadLines(path).Select(l => l.Split(' ')).Where(f => f.Length >= 6))
            {
                int left = int.Parse(f[1], CultureInfo.InvariantCulture), bottom = int.Parse(f[2]), right = int.Parse(f[3]), top = int.Parse(f[4]);
                symbols.Add(new KeyValuePair<string, Rect>(f[0], new Rect(left, imageHeight - top, right - left, top - bottom)));
            }
            return symbols;
        }

        private static string Quote(string s) => "\"" + s.Replace("\"", "\\\"") + "\"";

        public void Dispose() { }
    }

    public class Page : IDisposable
    {
        private readonly string text;
        internal readonly Dictionary<PageIteratorLevel, List<KeyValuePair<string, Rect>>> Items;

        internal Page(string text, List<KeyValuePair<string, Rect>> words, List<KeyValuePair<string, Rect>> symbols)
        {
            this.text = text;
            Items = new Dictionary<PageIteratorLevel, List<KeyValuePair<string, Rect>>> { [PageIteratorLevel.Word] = words, [PageIteratorLevel.Symbol] = symbols };
        }

        public string GetText() => text;

        public ResultIterator GetIterator() => new ResultIterator(this);

        public void Dispose() { }
    }

    public class ResultIterator : IDisposable
    {
        private readonly Page page;
        private int index;

        internal ResultIterator(Page page) { this.page = page; }

        private List<KeyValuePair<string, Rect>> At(PageIteratorLevel level) =>
            page.Items.TryGetValue(level, out var items) ? items : new List<KeyValuePair<string, Rect>>();

        public void Begin() { index = 0; }

        public string GetText(PageIteratorLevel level) => index < At(level).Count ? At(level)[index].Key : null;

        public bool TryGetBoundingBox(PageIteratorLevel level, out Rect bounds)
        {
            bounds = index < At(level).Count ? At(level)[index].Value : default(Rect);
            return index < At(level).Count;
        }

        public bool Next(PageIteratorLevel level) => ++index < At(level).Count;

        public void Dispose() { }
    }
}
