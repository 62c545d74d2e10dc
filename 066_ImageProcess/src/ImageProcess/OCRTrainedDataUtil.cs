/*
 * Finds which OCR trained-data language files sit in a fixed folder under the common
 * application-data directory, checks that a fixed set of required files is present, and builds
 * download addresses for that set. The constructor creates the folder, and every later scan reads
 * it. Installed languages are found by parsing each file's base name as a LangCode member. That
 * enum then turns codes into readable names and back, using the text that TextValue() gives for
 * each member.
 */
using net.beltero.bsl.utils;
using System;
using System.Collections.Generic;
using System.IO;

namespace ImageProcess
{
    /// <summary>
    /// Each instance keeps its own folder path and base address. Nothing is cached: every query
    /// lists the folder again, so files added or removed between calls show up on the next call.
    /// </summary>
    public class OCRTrainedDataUtil
    {
        /* read more {
	 * https://tessdoc.github.io/tessdata.html
	 * https://digi.bib.uni-mannheim.de/tesseract/
	 * https://github.com/tesseract-ocr/tessdata_fast 
	 * Windows path : C:\Windows\System32\config\systemprofile\AppData\Roaming\tesseract\tesseract trained data
	} */

        string[] requiredDataFiles = new string[] { "eng.traineddata" , "equ.traineddata" , "jpn.traineddata" , "jpn_vert.traineddata" , "kor.traineddata" , "kor_vert.traineddata" , "osd.traineddata" };

        string envName = "Tesseract_Trained_data_path";

        /* https://github.com/tesseract-ocr/tessdata_fast   위 url에서 다운로드 받음 */
        public string tesseractPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\tesseract trained data";

        /// <summary>
        /// Prefix that getRequiredTesseractDataUrls puts before each required file name. When it
        /// stays empty, the "URLs" it returns are just the bare file names.
        /// </summary>
        public string tesserdateFileURL = "";

        /// <summary>
        /// The field initializer has already set tesseractPath before this body runs, so the check
        /// below sees the final folder. If tesseractPath is reassigned after construction, the new
        /// folder is not created, and the later GetFiles calls fail when it does not exist.
        /// </summary>
        public OCRTrainedDataUtil(string tesserdateFileURL)
        {
            this.tesserdateFileURL = tesserdateFileURL;
            // Directory.CreateDirectory also creates any missing parent folders, and it does
            // nothing when the folder already exists.
            if (!Directory.Exists(tesseractPath)) {
                Directory.CreateDirectory(tesseractPath);
            }
        }
        /// <summary>
        /// Returns the languages present in the folder, one per language base file. The vertical
        /// variants (for example, jpn_vert alongside jpn) and the non-language files are left out,
        /// so each language appears once. The order follows the order of GetFiles, which is not
        /// sorted.
        /// </summary>
        List<LangCode> installedTrainedData()
        {
            List<LangCode> list = new List<LangCode>();

            DirectoryInfo di = new DirectoryInfo(tesseractPath);
            // The folder is read on every call; nothing is kept between calls.
            foreach (FileInfo fi in di.GetFiles())
            {
                try
                {
                    // The extension test is case-sensitive, so a file ending in ".TRAINEDDATA" is
                    // ignored.
                    if (fi != null && fi.Extension.Equals(".traineddata")) {
                        // The base name is the text before the first dot. For example,
                        // "aze_cyrl.traineddata" gives "aze_cyrl", which matches the enum member
                        // of the same name.
                        string fileName = fi.Name.Split('.')[0];
                        // "chi_sim_vert" ends with "_vert" and is skipped, while "chi_sim" passes.
                        // "osd" and "equ" have no LangCode member and are filtered out by name
                        // here.
                        if (!fileName.EndsWith("_vert") && fileName != "osd" && fileName != "equ") {
                            // Enum.Parse is case-sensitive here, so "Eng.traineddata" or a name
                            // with no matching member throws, and the empty catch skips that file.
                            // This is why every enum member name must match its file's base name
                            // exactly.
                            list.Add((LangCode)Enum.Parse(typeof(LangCode), fileName));
                        }
                    }
                } catch (Exception ex) { }
            }
            return list;
        }
        /// <summary>
        /// Returns true only when each of the seven names in requiredDataFiles exists in the folder
        /// with an exact, case-sensitive name match. It stops at the first missing file. Other
        /// files in the folder do not affect the result.
        /// </summary>
        public bool isInstalledTrainedData()
        {
            DirectoryInfo di = new DirectoryInfo(tesseractPath);
            bool isExists = false;
            foreach (string file in requiredDataFiles)
            {
                // The flag is reset for each required name, so a match found for an earlier name
                // cannot carry over.
                isExists = false;
                // The folder listing is fetched again for each required name.
                foreach (FileInfo fi in di.GetFiles())
                {
                    if (fi != null && fi.Name == file) { isExists = true; break; }
                }
                // For example, if eng, equ, jpn and jpn_vert are present but kor is missing, the
                // method returns false at kor and never checks kor_vert or osd.
                if (!isExists) return false;
            }
            return true;
        }
        /// <summary>
        /// Builds one address per required file, in the same order as requiredDataFiles. The parts
        /// are joined by plain concatenation, so the base must end with its own separator. A base
        /// "host/tessdata/" gives "host/tessdata/eng.traineddata"; without the trailing slash, the
        /// names run together.
        /// </summary>
        public string[] getRequiredTesseractDataUrls()
        {
            string[] urls = new string[requiredDataFiles.Length];
            for (int i = 0; i < requiredDataFiles.Length; ++i) {
                urls[i] = tesserdateFileURL + requiredDataFiles[i];
            }
            return urls;
        }
        /// <summary>
        /// Turns the installed languages into their display texts, keeping the order from
        /// installedTrainedData. An empty folder gives an empty array, not null.
        /// </summary>
        public string[] getExistDataTextValues()
        {
            // The array is sized from the list count, so idx ends exactly at vals.Length.
            List<LangCode> list = installedTrainedData();
            string[] vals = new string[list.Count];
            int idx = 0;
            foreach (LangCode il in list) {
                vals[idx++] = il.TextValue();
            }
            return vals; 
        }
        /// <summary>
        /// Reverses getExistDataTextValues for a single entry. The display text is matched exactly,
        /// and the member name is returned, which is also the file base name. For example, "Korean"
        /// gives "kor". If two members ever shared a text, the one declared first would win.
        /// </summary>
        public string textValueToCode( String textValue )
        {
            // This is a linear search over all members on each call; there is no lookup table.
            foreach (LangCode il in Enum.GetValues(typeof(LangCode))) {
                if (il.TextValue().Equals(textValue)) {
                    return il.ToString();
                }
            }
            // Unknown text, wrong casing or null ends the loop here, and the method throws a plain
            // Exception. Callers need to catch it or pass only values taken from
            // getExistDataTextValues.
            throw new Exception("not exists text value");
        }
        /// <summary>
        /// Maps a member name to its display text with an exact, case-sensitive match. For example,
        /// "chi_tra" gives "Chinese - Traditional", while "CHI_TRA" is not found.
        /// </summary>
        public string codeToTextValue(String code)
        {
            foreach (LangCode il in Enum.GetValues(typeof(LangCode)))
            {
                if (il.ToString().Equals(code))
                {
                    return il.TextValue();
                }
            }
            // The same exception and message as textValueToCode are raised here for a code that
            // matches no member.
            throw new Exception("not exists text value");
        }
        /// <summary>
        /// Language catalogue. Each member's name is the trained-data base name that
        /// installedTrainedData parses. TextValue holds the readable label that the conversion
        /// methods use. FileNameValue lists the file or files for that language.
        /// </summary>
        [CustomEnum(true)]
        enum LangCode
        {
            [FileNameValue("afr.traineddata")]
            [TextValue("Afrikaans")]
            afr,
            [FileNameValue("amh.traineddata")]
            [TextValue("Amharic")]
            amh ,
            [FileNameValue("ara.traineddata")]
            [TextValue("Arabic")]
            ara,
            [FileNameValue("asm.traineddata")]
            [TextValue("Assamese")]
            asm ,
            [FileNameValue("aze.traineddata")]
            [TextValue("Azerbaijani")]
            aze,
            [FileNameValue("aze_cyrl.traineddata")]
            [TextValue("Azerbaijani - Cyrillic")]
            aze_cyrl,
            [FileNameValue("bel.traineddata")]
            [TextValue("Belarusian")]
            bel,
            [FileNameValue("ben.traineddata")]
            [TextValue("Bengali")]
            ben,
            [FileNameValue("bod.traineddata")]
            [TextValue("Tibetan")]
            bod,
            [FileNameValue("bos.traineddata")]
            [TextValue("Bosnian")]
            bos,
            [FileNameValue("bul.traineddata")]
            [TextValue("Bulgarian")]
            bul,
            [FileNameValue("cat.traineddata")]
            [TextValue("Catalan; Valencian")]
            cat,
            [FileNameValue("ceb.traineddata")]
            [TextValue("Cebuano")]
            ceb,
            [FileNameValue("ces.traineddata")]
            [TextValue("Czech")]
            ces,
            /// <summary>
            /// For languages that also have a vertical model, FileNameValue holds both file names
            /// separated by a comma. installedTrainedData still reports the language once, from the
            /// base file only.
            /// </summary>
            [FileNameValue("chi_sim.traineddata,chi_sim_vert.traineddata")]
            [TextValue("Chinese - Simplified")]
            chi_sim,
            [FileNameValue("chi_tra.traineddata,chi_tra_vert.traineddata")]
            [TextValue("Chinese - Traditional")]
            chi_tra,
            [FileNameValue("chr.traineddata")]
            [TextValue("Cherokee")]
            chr,
            [FileNameValue("cym.traineddata")]
            [TextValue("Welsh")]
            cym,
            [FileNameValue("dan.traineddata")]
            [TextValue("Danish")]
            dan,
            [FileNameValue("deu.traineddata")]
            [TextValue("German")]
            deu,
            [FileNameValue("dzo.traineddata")]
            [TextValue("Dzongkha")]
            dzo,
            [FileNameValue("ell.traineddata")]
            [TextValue("Greek, Modern (1453-)")]
            ell,
            [FileNameValue("eng.traineddata")]
            [TextValue("English")]
            eng,
            [FileNameValue("enm.traineddata")]
            [TextValue("English, Middle (1100-1500)")]
            enm,
            [FileNameValue("epo.traineddata")]
            [TextValue("Esperanto")]
            epo,
            [FileNameValue("est.traineddata")]
            [TextValue("Estonian")]
            est,
            [FileNameValue("eus.traineddata")]
            [TextValue("Basque")]
            eus,
            [FileNameValue("fas.traineddata")]
            [TextValue("Persian")]
            fas,
            [FileNameValue("fin.traineddata")]
            [TextValue("Finnish")]
            fin,
            [FileNameValue("fra.traineddata")]
            [TextValue("French")]
            fra,
            [FileNameValue("frk.traineddata")]
            [TextValue("Frankish")]
            frk,
            [FileNameValue("frm.traineddata")]
            [TextValue("French, Middle (ca. 1400-1600)")]
            frm,
            [FileNameValue("gle.traineddata")]
            [TextValue("Irish")]
            gle,
            [FileNameValue("glg.traineddata")]
            [TextValue("Galician")]
            glg,
            [FileNameValue("grc.traineddata")]
            [TextValue("Greek, Ancient (-1453)")]
            grc,
            [FileNameValue("guj.traineddata")]
            [TextValue("Gujarati")]
            guj,
            [FileNameValue("hat.traineddata")]
            [TextValue("Haitian; Haitian Creole")]
            hat,
            [FileNameValue("heb.traineddata")]
            [TextValue("Hebrew")]
            heb,
            [FileNameValue("hin.traineddata")]
            [TextValue("Hindi")]
            hin,
            [FileNameValue("hrv.traineddata")]
            [TextValue("Croatian")]
            hrv,
            [FileNameValue("hun.traineddata")]
            [TextValue("Hungarian")]
            hun,
            [FileNameValue("iku.traineddata")]
            [TextValue("Inuktitut")]
            iku,
            [FileNameValue("ind.traineddata")]
            [TextValue("Indonesian")]
            ind,
            [FileNameValue("isl.traineddata")]
            [TextValue("Icelandic")]
            isl,
            [FileNameValue("ita.traineddata")]
            [TextValue("Italian")]
            ita,
            [FileNameValue("ita_old.traineddata")]
            [TextValue("Italian - Old")]
            ita_old,
            [FileNameValue("jav.traineddata")]
            [TextValue("Javanese")]
            jav,
            /// <summary>
            /// Japanese is one of the languages whose base and vertical files are both in
            /// requiredDataFiles. This means isInstalledTrainedData returns false without them.
            /// </summary>
            [FileNameValue("jpn.traineddata,jpn_vert.traineddata")]
            [TextValue("Japanese")]
            jpn,
            [FileNameValue("kan.traineddata")]
            [TextValue("Kannada")]
            kan,
            [FileNameValue("kat.traineddata")]
            [TextValue("Georgian")]
            kat,
            [FileNameValue("kat_old.traineddata")]
            [TextValue("Georgian - Old")]
            kat_old,
            [FileNameValue("kaz.traineddata")]
            [TextValue("Kazakh")]
            kaz,
            [FileNameValue("khm.traineddata")]
            [TextValue("Central Khmer")]
            khm,
            [FileNameValue("kir.traineddata")]
            [TextValue("Kirghiz; Kyrgyz")]
            kir,
            /// <summary>
            /// Korean, like Japanese, needs both its files present for isInstalledTrainedData to
            /// return true.
            /// </summary>
            [FileNameValue("kor.traineddata,kor_vert.traineddata")]
            [TextValue("Korean")]
            kor,
            [FileNameValue("kur.traineddata")]
            [TextValue("Kurdish")]
            kur,
            [FileNameValue("lao.traineddata")]
            [TextValue("Lao")]
            lao,
            [FileNameValue("lat.traineddata")]
            [TextValue("Latin")]
            lat,
            [FileNameValue("lav.traineddata")]
            [TextValue("Latvian")]
            lav,
            [FileNameValue("lit.traineddata")]
            [TextValue("Lithuanian")]
            lit,
            [FileNameValue("mal.traineddata")]
            [TextValue("Malayalam")]
            mal,
            [FileNameValue("mar.traineddata")]
            [TextValue("Marathi")]
            mar,
            [FileNameValue("mkd.traineddata")]
            [TextValue("Macedonian")]
            mkd,
            [FileNameValue("mlt.traineddata")]
            [TextValue("Maltese")]
            mlt,
            [FileNameValue("msa.traineddata")]
            [TextValue("Malay")]
            msa,
            [FileNameValue("mya.traineddata")]
            [TextValue("Burmese")]
            mya,
            [FileNameValue("nep.traineddata")]
            [TextValue("Nepali")]
            nep,
            [FileNameValue("nld.traineddata")]
            [TextValue("Dutch; Flemish")]
            nld,
            [FileNameValue("nor.traineddata")]
            [TextValue("Norwegian")]
            nor,
            [FileNameValue("ori.traineddata")]
            [TextValue("Oriya")]
            ori,
            [FileNameValue("pan.traineddata")]
            [TextValue("Panjabi; Punjabi")]
            pan,
            [FileNameValue("pol.traineddata")]
            [TextValue("Polish")]
            pol,
            [FileNameValue("por.traineddata")]
            [TextValue("Portuguese")]
            por,
            [FileNameValue("pus.traineddata")]
            [TextValue("Pushto; Pashto")]
            pus,
            [FileNameValue("ron.traineddata")]
            [TextValue("Romanian; Moldavian; Moldovan")]
            ron,
            [FileNameValue("rus.traineddata")]
            [TextValue("Russian")]
            rus,
            [FileNameValue("san.traineddata")]
            [TextValue("Sanskrit")]
            san,
            [FileNameValue("sin.traineddata")]
            [TextValue("Sinhala; Sinhalese")]
            sin,
            [FileNameValue("slk.traineddata")]
            [TextValue("Slovak")]
            slk,
            [FileNameValue("slv.traineddata")]
            [TextValue("Slovenian")]
            slv,
            [FileNameValue("spa.traineddata")]
            [TextValue("Spanish; Castilian")]
            spa,
            [FileNameValue("spa_old.traineddata")]
            [TextValue("Spanish; Castilian - Old")]
            spa_old,
            [FileNameValue("sqi.traineddata")]
            [TextValue("Albanian")]
            sqi,
            [FileNameValue("srp.traineddata")]
            [TextValue("Serbian")]
            srp,
            [FileNameValue("srp_latn.traineddata")]
            [TextValue("Serbian - Latin")]
            srp_latn,
            [FileNameValue("swa.traineddata")]
            [TextValue("Swahili")]
            swa,
            [FileNameValue("swe.traineddata")]
            [TextValue("Swedish")]
            swe,
            [FileNameValue("syr.traineddata")]
            [TextValue("Syriac")]
            syr,
            [FileNameValue("tam.traineddata")]
            [TextValue("Tamil")]
            tam,
            [FileNameValue("tel.traineddata")]
            [TextValue("Telugu")]
            tel,
            [FileNameValue("tgk.traineddata")]
            [TextValue("Tajik")]
            tgk,
            [FileNameValue("tgl.traineddata")]
            [TextValue("Tagalog")]
            tgl,
            [FileNameValue("tha.traineddata")]
            [TextValue("Thai")]
            tha,
            [FileNameValue("tir.traineddata")]
            [TextValue("Tigrinya")]
            tir,
            [FileNameValue("tur.traineddata")]
            [TextValue("Turkish")]
            tur,
            [FileNameValue("uig.traineddata")]
            [TextValue("Uighur; Uyghur")]
            uig,
            [FileNameValue("ukr.traineddata")]
            [TextValue("Ukrainian")]
            ukr,
            [FileNameValue("urd.traineddata")]
            [TextValue("Urdu")]
            urd,
            [FileNameValue("uzb.traineddata")]
            [TextValue("Uzbek")]
            uzb,
            [FileNameValue("uzb_cyrl.traineddata")]
            [TextValue("Uzbek - Cyrillic")]
            uzb_cyrl,
            [FileNameValue("vie.traineddata")]
            [TextValue("Vietnamese")]
            vie,
            /// <summary>
            /// A new member must use its file's exact base name as the identifier, or Enum.Parse
            /// will skip the file. It also needs a TextValue that no other member uses, so that
            /// textValueToCode maps back to it.
            /// </summary>
            [FileNameValue("yid.traineddata")]
            [TextValue("Yiddish")]
            yid
        }
    }
}
