/*
 * Keeps Tesseract trained-data files in a folder under the common application data directory,
 * works out which ones are missing or fail an MD5 check, and downloads those from a base URL. The
 * constructor creates the folder and resolves the base URL, so later methods can assume both are
 * set; every file path is built as the folder plus a backslash plus a file name. Downloads go
 * through getTesseractDataUrls, which turns names into URLs only for files not already present or
 * not matching a given checksum, and then through DownloadFile, which saves each URL under its
 * last path segment. The nested LangCode enum supplies codes, display texts, file names and
 * hashes: installed files are mapped back to it by file name, and display texts are translated to
 * codes and back by scanning its values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using net.beltero.bsl.utils;

namespace Ocr.Tesseract4
{
    /// <summary>
    /// Two fields, tesseractPath and tesserdateFileURL, are read by almost every method; both are
    /// public, so a caller that changes them after construction redirects all later checks and
    /// downloads, but the constructor creates only the folder that tesseractPath held at
    /// construction time.
    /// </summary>
    public class OCRTrainedDataUtil
    {
        // 다운로드 URL Load
        private void LoadTessdataFileURL()
        {
            // A server-provided URL takes priority whenever it is not blank; otherwise the field
            // keeps the value it was initialized with.
            String tessdataUrl = net.beltero.bsl.utils.UserEnvironment.GetServerInfo.TessdataUrl;
            if (!string.IsNullOrWhiteSpace(tessdataUrl))
            {
                tesserdateFileURL = tessdataUrl;
            }
            // Guarantees a non-blank base even if the field ended up blank, so URL building in
            // getTesseractDataUrls never starts from an empty prefix.
            if (string.IsNullOrWhiteSpace(tesserdateFileURL))
            {
                tesserdateFileURL = "https://api2-rpa.tessdata-host.example/data/file/tessdata";
            }

            // File names are appended straight onto this base, so it must end in a slash: a base
            // ending in "tessdata" becomes "tessdata/", and "eng.traineddata" then lands as
            // ".../tessdata/eng.traineddata" instead of ".../tessdataeng.traineddata".
            if (!tesserdateFileURL.EndsWith("/"))
            {
                tesserdateFileURL += "/";
            }
        }
        // Validate 필요 파일
        // - 랭귀지코드, eng + osd + equ [, _vert]
        string[] requiredDataFiles = {
			    "eng.traineddata"
			  , "equ.traineddata"
			  , "jpn.traineddata", "jpn_vert.traineddata"
			  , "kor.traineddata", "kor_vert.traineddata"
			  , "osd.traineddata" };

        private string envName = "Tesseract_Trained_data_path";



        /// <summary>
        /// Folder that holds every trained-data file; each check, hash and download joins it with a
        /// backslash and a file name, so it is a Windows-style path without a trailing separator.
        /// </summary>
        public string tesseractPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\tesseract trained data";

        /// <summary>
        /// Base URL for downloads; the constructor overwrites it through LoadTessdataFileURL and
        /// makes sure it ends in a slash.
        /// </summary>
        public string tesserdateFileURL = "https://api2-rpa.tessdata-host.example/data/file/tessdata";

        /// <summary>
        /// 생성자 
        /// </summary>
        public OCRTrainedDataUtil()
        {
            // The folder must exist before installedTrainedData enumerates it, since
            // DirectoryInfo.GetFiles throws on a missing directory; CreateDirectory would also
            // accept an existing folder, so the check only skips a needless call.
            if (!Directory.Exists(tesseractPath))
            {
                Directory.CreateDirectory(tesseractPath);
            }
            // Runs after the field initializers, so tesserdateFileURL already holds its fallback
            // value when the server value is examined.
            LoadTessdataFileURL();
        }


        /// <summary>
        /// 현재 TrainedData파일을 모두 가져와서 LangCode enum으로 변환
        /// </summary>
        /// <returns></returns>
        private List<LangCode> installedTrainedData()
        {
            var langCodeEnums = new List<LangCode>();

            // Lists files directly in the folder only; subfolders are not searched.
            DirectoryInfo directoryInfo = new DirectoryInfo(tesseractPath);
            foreach (FileInfo file in directoryInfo.GetFiles())
            {
                if (file != null)
                {
                    // The extension comparison is exact and case-sensitive, so a file ending in
                    // ".TRAINEDDATA" is not counted.
                    if (file.Extension.Equals(".traineddata"))
                    {
                        // Takes the text before the first dot: "aze_cyrl.traineddata" gives
                        // "aze_cyrl", which parses to LangCode.aze_cyrl. A file such as
                        // "eng.old.traineddata" also yields "eng", so the list can hold the same
                        // code twice.
                        String langCodeString = file.Name.Split('.')[0];
                        LangCode langCode;
                        // Vertical-text, osd and equ files are companions rather than languages
                        // and are skipped by name; any other base name without a matching member,
                        // such as "dan_frak", fails the case-sensitive TryParse and is dropped as
                        // well.
                        if (!langCodeString.EndsWith("_vert") && !langCodeString.Equals("osd") && !langCodeString.Equals("equ")
                            && Enum.TryParse(langCodeString, out langCode))
                        {
                            langCodeEnums.Add(langCode);
                        }
                    }
                }
            }

            // Empty when the folder holds no recognised language file; never null.
            return langCodeEnums;
        }

        /// <summary>
        /// 모든 Trained 파일이 있는지 확인
        /// </summary>
        /// <returns></returns>
        public bool isInstalledTrainedData()
        {
            // Checks only that each of the seven required files exists, not its content; the first
            // missing file ends the loop with false.
            foreach (String path in requiredDataFiles)
            {
                if (!new FileInfo(tesseractPath + "\\" + path).Exists)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Private overload of the presence check for a single file; it differs from the public
        /// isInstalledTrainedData by letter case and parameters, and is the one
        /// getTesseractDataUrls uses.
        /// </summary>
        private bool IsInstalledTrainedData(String fileName, String checksum = "")
        {
            if (string.IsNullOrWhiteSpace(fileName))
            {
                return false;
            }

            FileInfo fileInfo = new FileInfo(tesseractPath + "\\" + fileName);
            if (!fileInfo.Exists)
            {
                return false;
            }
            // With no checksum the file counts as installed as soon as it exists, which is how
            // getRequiredTesseractDataUrls and calls without checksums behave.
            if (string.IsNullOrWhiteSpace(checksum))
            {
                return true;
            }

            // GetMD5String yields 32 uppercase hex digits with no dashes, and the comparison is
            // case-sensitive, so a checksum given in lowercase never matches and the file is
            // treated as not installed.
            return checksum.Equals(GetMD5String(fileInfo.FullName));
            
        }


        /// <summary>
        /// 필요한 Trained Data의 url을 리턴
        /// </summary>
        /// <returns></returns>
        public String[] getRequiredTesseractDataUrls()
        {
            // Null checksums mean existence only, so the result lists just the required files that
            // are absent; it is an empty array, not null, when all seven exist.
            return getTesseractDataUrls(requiredDataFiles, null);
        }

        /// <summary>
        /// 필요한 Trained Data의 url을 리턴
        /// </summary>
        /// <param name="fileNames"></param>
        /// <param name="checksums"></param>
        /// <returns></returns>
        private String[] getTesseractDataUrls(String[] fileNames, String[] checksums)
        {
            // Null means nothing was asked for, which DownloadTrainedDataFile treats as a reason
            // to stop before downloading.
            if (fileNames == null || fileNames.Length <= 0)
            {
                return null;
            }

            List<String> urls = new List<String>();
            String checksum = "";
            // Checksums are used only when there is exactly one per file name; with three names
            // and two checksums, for example, all three are checked for existence alone.
            bool existChecksums = (checksums != null && checksums.Length == fileNames.Length);
            for (int i = 0; i < fileNames.Length; i++)
            {
                if (existChecksums)
                {
                    checksum = checksums[i];
                }
                else
                {
                    checksum = "";
                }
                // A file that is missing, or present but with a different MD5, gets a URL; the URL
                // is the base plus the file name, so names must not carry folders.
                if (IsInstalledTrainedData(fileNames[i], checksum) == false)
                {
                    urls.Add(tesserdateFileURL + fileNames[i]);
                }
            }

            // Empty when every file is already in place.
            return urls.ToArray();
        }
        /// <summary>
        /// 설치된 언어 코드에 대한 text값을 리턴
        /// </summary>
        /// <returns></returns>
        public String[] getExistDataTextValues()
        {
            // The result follows the order in which GetFiles returned the files, which is not
            // guaranteed to be sorted.
            List<LangCode> vs = installedTrainedData();
            String[] textVs = new String[vs.Count];
            int index = 0;
            foreach (LangCode v in vs)
            {
                // TextValue() gives the display text attached to the member, such as "Korean" for
                // kor.
                textVs[index++] = v.TextValue();
            }
            return textVs;
        }

        /// <summary>
        /// 인자로 넘어온 텍스트값을 언어 코드로 변환하여 리턴
        /// </summary>
        /// <param name="textValue"></param>
        /// <returns></returns>
        public String textValueToCode(String textValue)
        {
            // Enum.GetValues returns members in ascending numeric order, which here is declaration
            // order, and the first member whose text matches exactly wins: "Korean" returns "kor".
            foreach (LangCode langCode in Enum.GetValues(typeof(LangCode)))
            {
                if (langCode.TextValue().Equals(textValue))
                {
                    return langCode.ToString();
                }
            }
            // Any text with no exact, case-sensitive match throws, including null and partial
            // names such as "Maldivian".
            throw new Exception("not exists text value");
        }


        /// <summary>
        /// 인자로 넘어온 코드값을 텍스트로 변환하여 리턴
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public String codeToTextValue(String code)
        {
            // Reverse of textValueToCode: "kor" returns "Korean". Matching is case-sensitive, so
            // "KOR" throws.
            foreach (LangCode langCode in Enum.GetValues(typeof(LangCode)))
            {
                if (langCode.ToString().Equals(code))
                {
                    return langCode.TextValue();
                }
            }
            throw new Exception("not exists text value");
        }

        /// <summary>
        /// 인자로 넘어온 url을 다운로드
        /// </summary>
        /// <param name="destPath"></param>
        /// <param name="fileUrl"></param>
        private void DownloadFile(string destPath, String[] fileUrl)
        {
            string url = null;
            // One client serves every download in the list and is disposed after the last one.
            using (WebClient client = new WebClient())
            {
                foreach (String eachUrl in fileUrl)
                {
                    if (eachUrl.Contains("https://"))
                    {
                        // ServicePointManager settings are process-wide, so enabling TLS 1.0, 1.1
                        // and 1.2 here affects every later connection in the application; they are
                        // set before any request on this client is made.
                        ServicePointManager.Expect100Continue = true;
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls
                                | SecurityProtocolType.Tls11
                                | SecurityProtocolType.Tls12;

                        // One https URL is enough, because the settings do not depend on which URL
                        // matched.
                        break;
                    }
                }
                foreach (String eachUrl in fileUrl)
                {
                    if (!string.IsNullOrEmpty(eachUrl))
                    {
                        // The saved file keeps the last URL segment, so
                        // ".../tessdata/kor_vert.traineddata" is written as "kor_vert.traineddata"
                        // in destPath, matching the names the checks look for.
                        url = eachUrl.Substring(eachUrl.LastIndexOf('/') + 1);
                        Logger.Info("Download Trained DataFile : {0}", url);
                        FileInfo fileInfo = new FileInfo(destPath + "\\" + url);
                        // Downloads run one after another and block; an existing file of the same
                        // name is overwritten, and an exception stops the remaining downloads and
                        // reaches the caller, while files already saved stay on disk.
                        client.DownloadFile(new Uri(eachUrl), fileInfo.FullName);
                    }
                }
            }
        }


        /// <summary>
        /// Trained Data 파일이 모두 존재하는지 확인.
        /// 모두 존재하지 않으면 서버에서 파일을 가져옴.
        /// </summary>
        public void CheckTrainedDataExist()
        {
            // The presence check comes first so that no request is made when all seven files
            // exist; when any is missing, only the missing ones are fetched, because
            // getRequiredTesseractDataUrls leaves out files that are present.
            if (!isInstalledTrainedData())
            {
                DownloadFile(tesseractPath, getRequiredTesseractDataUrls());
            }
        }

        /// <summary>
        /// 해당 파일이 존재하면 / 
        /// 무시. 없으면 다운로드 까지
        /// </summary>
        /// <param name="fileNames"></param>
        /// <param name="checksums"></param>
        public void DownloadTrainedDataFile(String[] fileNames, String[] checksums = null)
        {
            // Null only when fileNames is null or empty; when every file is present with a
            // matching checksum the array is empty and DownloadFile just opens and disposes a
            // client.
            String[] requiredDownloadFiles = getTesseractDataUrls(fileNames,checksums);
            if (requiredDownloadFiles == null)
            {
                return;
            }
            // Files whose MD5 did not match are downloaded again and overwrite the copy on disk.
            DownloadFile(tesseractPath, requiredDownloadFiles);

        }
        /// <summary>
        /// checksum으로 Trained Data 파일 확인
        /// </summary>
        /// <param name="files"></param>
        /// <param name="checksums"></param>
        /// <returns></returns>
        public bool CheckTrainedDataFile(String[] files, String[] checksums)
        {
            // Both arrays are required; an empty list of files reports false rather than trivially
            // true.
            if (files == null || files.Length == 0)
            {
                return false;
            }
            if(checksums == null || checksums.Length == 0)
            {
                return false;
            }
            // checksums is indexed alongside files, so a checksums array shorter than files throws
            // IndexOutOfRangeException; extra checksums are ignored.
            for(int i=0 ;  i<files.Length ; i++)
            {
                // A missing file hashes to null, which never equals the checksum, so the method
                // returns false for it instead of throwing; the comparison is case-sensitive
                // against uppercase hex.
                if (!checksums[i].Equals(GetMD5String(tesseractPath + "\\" + files[i])))
                {
                    return false;
                }
            }
            return true;
             
        }
        /// <summary>
        /// 인자로 넘어온 경로의 파일을 MD5 Hash값으로 반환
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private string GetMD5String(String path)
        {
            // Null lets callers treat a missing file as a mismatch without catching an exception.
            if (!File.Exists(path))
            {
                return null;
            }
            using (FileStream soruceFile = File.OpenRead(path))
            using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
            {
                // BitConverter gives pairs like "AB-CD-..."; removing the dashes leaves 32
                // uppercase hex digits for the 16-byte hash.
                return BitConverter.ToString(md5.ComputeHash(soruceFile)).Replace("-", string.Empty);
            }
        }


        /// <summary>
        /// Tesseract-4.00에서 지원되는 언어 코드값들
        /// </summary>
        [CustomEnum(true)]
        public enum LangCode
        {
            /// <summary>
            /// Member names match file base names, which installedTrainedData relies on when it
            /// parses names from the folder into members. No member has an explicit number, so afr
            /// is 0 and each later member counts up by one, which also fixes the order
            /// textValueToCode and codeToTextValue scan.
            /// </summary>
            [FileNameValue("afr.traineddata")]
            [TextValue("Afrikaans")]
            [MD5Value("62505B269D3C0E4E4553C0D5E6484760")]
            afr,
            [FileNameValue("amh.traineddata")]
            [TextValue("Amharic")]
            [MD5Value("A600799D7EC03FF08E7AAA78209BC57F")]
            amh,
            [FileNameValue("ara.traineddata")]
            [TextValue("Arabic")]
            [MD5Value("8418FFF7FAD2513D3B13FF020B710702")]
            ara,
            [FileNameValue("asm.traineddata")]
            [TextValue("Assamese")]
            [MD5Value("7A9BCC9774008DE905C831E7D9099D56")]
            asm,
            [FileNameValue("aze.traineddata")]
            [TextValue("Azerbaijani")]
            [MD5Value("0B5D4673371647723EEAE6DC665FFA64")]
            aze,
            /// <summary>
            /// Names with an underscore suffix parse like any other member, so
            /// "aze_cyrl.traineddata" is reported as aze_cyrl, while installedTrainedData excludes
            /// only names ending in "_vert".
            /// </summary>
            [FileNameValue("aze_cyrl.traineddata")]
            [TextValue("Azerbaijani - Cyrillic")]
            [MD5Value("D87C92A926D2CF83BFA49CAA21BF87A5")]
            aze_cyrl,
            [FileNameValue("bel.traineddata")]
            [TextValue("Belarusian")]
            [MD5Value("CD631AFE1F0B03FE87824EAEA74728B1")]
            bel,
            [FileNameValue("ben.traineddata")]
            [TextValue("Bengali")]
            [MD5Value("95D1ADE9711AD1A2CAD78F2C49533706")]
            ben,
            [FileNameValue("bod.traineddata")]
            [TextValue("Tibetan")]
            [MD5Value("6E1B01A3B280B4C2B5BEA65B7AC48E39")]
            bod,
            [FileNameValue("bos.traineddata")]
            [TextValue("Bosnian")]
            [MD5Value("E04BACF21DD6DAA99803804722235899")]
            bos,
            [FileNameValue("bre.traineddata")]
            [TextValue("Breton")]
            [MD5Value("DDDC09B65FFDA1AC5D80FA2488B2E991")]
            bre,
            [FileNameValue("bul.traineddata")]
            [TextValue("Bulgarian")]
            [MD5Value("1283174241542DAC77993D613FDF8C10")]
            bul,
            [FileNameValue("cat.traineddata")]
            [TextValue("Catalan; Valencian")]
            [MD5Value("623827A5B578F8CCEB6A04CF60BF54EF")]
            cat,
            [FileNameValue("ceb.traineddata")]
            [TextValue("Cebuano")]
            [MD5Value("B328D469F9FBFEF02B08DE095B59F5C1")]
            ceb,
            [FileNameValue("ces.traineddata")]
            [TextValue("Czech")]
            [MD5Value("E2DF6D35CF485EB21A5FBFFAECAE7023")]
            ces,
            /// <summary>
            /// A language with a companion file lists both names in one comma-separated string, and
            /// its MD5 string lists hashes in the same order; installedTrainedData reports chi_sim
            /// from chi_sim.traineddata alone, because chi_sim_vert ends in "_vert".
            /// </summary>
            [FileNameValue("chi_sim.traineddata,chi_sim_vert.traineddata")]
            [TextValue("Chinese - Simplified")]
            [MD5Value("6965CB3213EDD961CB16264E2EA45F5C,3409364CB5FD6FE9EC8808C8684F0A69")]
            chi_sim,
            [FileNameValue("chi_tra.traineddata,chi_tra_vert.traineddata")]
            [TextValue("Chinese - Traditional")]
            [MD5Value("5936F3182CD9C0D09CF8ECF6E66FE27E,F0693860C4CF0977510F22380AA225FC")]
            chi_tra,
            [FileNameValue("chr.traineddata")]
            [TextValue("Cherokee")]
            [MD5Value("195CA211B7BFA0CDC3AEFB690EE9F4E0")]
            chr,
            [FileNameValue("cos.traineddata")]
            [TextValue("Corsican")]
            [MD5Value("C50FF7CA4E2B7FE5E79D14B1A6915D0D")]
            cos,
            [FileNameValue("cym.traineddata")]
            [TextValue("Welsh")]
            [MD5Value("58431714C5557BCED1A25BA99119D1CD")]
            cym,
            /// <summary>
            /// dan_frak.traineddata is listed with dan but has no member of its own, so finding it
            /// on disk does not make installedTrainedData report anything; dan is reported only
            /// from dan.traineddata.
            /// </summary>
            [FileNameValue("dan.traineddata,dan_frak.traineddata")]
            [TextValue("Danish")]
            [MD5Value("F6F6A90EDF220D35D80C90F5330EEA91,3D4B5D7143CF642884B91A2AEABBB720")]
            dan,
            [FileNameValue("deu.traineddata,deu_frak.traineddata")]
            [TextValue("German")]
            [MD5Value("F5488B7C3186E822E0E6C5C05C1AAF1F,5E30CA82FA48684014667A4A59E421F4")]
            deu,
            /// <summary>
            /// Display texts can hold several names separated by semicolons; textValueToCode needs
            /// the whole string, so "Dhivehi" alone throws.
            /// </summary>
            [FileNameValue("div.traineddata")]
            [TextValue("Dhivehi; Divehi; Maldivian")]
            [MD5Value("855C34AAC4BB84F098681713C1F11E87")]
            div,
            [FileNameValue("dzo.traineddata")]
            [TextValue("Dzongkha")]
            [MD5Value("DEBDF0C1F900A73E3F916B4E2588D2A7")]
            dzo,
            [FileNameValue("ell.traineddata")]
            [TextValue("Greek, Modern (1453-)")]
            [MD5Value("6605345DCEF9FC6D9DDBE844DF4A5367")]
            ell,
            /// <summary>
            /// eng.traineddata is one of the seven required files, so CheckTrainedDataExist fetches
            /// it without the caller naming English.
            /// </summary>
            [FileNameValue("eng.traineddata")]
            [TextValue("English")]
            [MD5Value("57E0DF3D84FED9FBF8C7A8E589F8F012")]
            eng,
            [FileNameValue("enm.traineddata")]
            [TextValue("English, Middle (1100-1500)")]
            [MD5Value("84DE7062316128D2320CD125FAE95010")]
            enm,
            [FileNameValue("epo.traineddata")]
            [TextValue("Esperanto")]
            [MD5Value("DD50EDE45D3473F33AD62737BFB1796E")]
            epo,
            [FileNameValue("est.traineddata")]
            [TextValue("Estonian")]
            [MD5Value("D20262D81EE955149B4CD713E90BBE11")]
            est,
            [FileNameValue("eus.traineddata")]
            [TextValue("Basque")]
            [MD5Value("0A1786517686B6E2F51904170EDCDAFF")]
            eus,
            [FileNameValue("fao.traineddata")]
            [TextValue("Faroese")]
            [MD5Value("99DAE06E874280AED3FC0DBAEEAAB926")]
            fao,
            [FileNameValue("fas.traineddata")]
            [TextValue("Persian")]
            [MD5Value("B3A6A860B7565C5F52DA956068BC86AC")]
            fas,
            [FileNameValue("fil.traineddata")]
            [TextValue("Filipino; Pilipino")]
            [MD5Value("B70AD40D55CF919DEA06CB4629297E26")]
            fil,
            [FileNameValue("fin.traineddata")]
            [TextValue("Finnish")]
            [MD5Value("34AB10D619F89EB455001BC8EC3BD452")]
            fin,
            [FileNameValue("fra.traineddata")]
            [TextValue("French")]
            [MD5Value("A73E70C872F262895D93976FEBEB1638")]
            fra,
            [FileNameValue("frk.traineddata")]
            [TextValue("Frankish")]
            [MD5Value("21335AED75367714050A1247153E47A2")]
            frk,
            [FileNameValue("frm.traineddata")]
            [TextValue("French, Middle (ca. 1400-1600)")]
            [MD5Value("35A9084833E864EF02C44C447C8431FB")]
            frm,
            [FileNameValue("fry.traineddata")]
            [TextValue("Frisian, Western")]
            [MD5Value("4E631EDE0512550293B6A2F2A57092D0")]
            fry,
            [FileNameValue("gla.traineddata")]
            [TextValue("Gaelic, Scottish")]
            [MD5Value("68B9C1191A4E54F67E7872A93DE29728")]
            gla,
            [FileNameValue("gle.traineddata")]
            [TextValue("Irish")]
            [MD5Value("B161C79A984455ABF0311C4319ADAF5A")]
            gle,
            [FileNameValue("glg.traineddata")]
            [TextValue("Galician")]
            [MD5Value("463D2267CA72FFD74C5C472DEB86D1C1")]
            glg,
            [FileNameValue("grc.traineddata")]
            [TextValue("Greek, Ancient (-1453)")]
            [MD5Value("E214EEF0E47024035DB2ABBF1ADE4703")]
            grc,
            [FileNameValue("guj.traineddata")]
            [TextValue("Gujarati")]
            [MD5Value("047A5ECAAEBD9058D21FF74F4B31448B")]
            guj,
            [FileNameValue("hat.traineddata")]
            [TextValue("Haitian; Haitian Creole")]
            [MD5Value("34705CFB0133171B40799ED6CE4BDDA2")]
            hat,
            [FileNameValue("heb.traineddata")]
            [TextValue("Hebrew")]
            [MD5Value("1D8A02B4F361E7FF61497C5FD84CBABA")]
            heb,
            [FileNameValue("hin.traineddata")]
            [TextValue("Hindi")]
            [MD5Value("75F0744EFE679FFAE541FBBBD2C99B51")]
            hin,
            [FileNameValue("hrv.traineddata")]
            [TextValue("Croatian")]
            [MD5Value("52C4B3D31BB1F442AD3D7C9681EBAC79")]
            hrv,
            [FileNameValue("hun.traineddata")]
            [TextValue("Hungarian")]
            [MD5Value("5F990C1A50BA2B5BD4CC909F48608086")]
            hun,
            [FileNameValue("hye.traineddata")]
            [TextValue("Armenian")]
            [MD5Value("698C070492F5AF50E47F8C2E936DA33D")]
            hye,
            [FileNameValue("iku.traineddata")]
            [TextValue("Inuktitut")]
            [MD5Value("DA3819FBA5A57B4D275DE488E56443ED")]
            iku,
            [FileNameValue("ind.traineddata")]
            [TextValue("Indonesian")]
            [MD5Value("191A34A23EB6C40CDA38412A1C07A2B0")]
            ind,
            [FileNameValue("isl.traineddata")]
            [TextValue("Icelandic")]
            [MD5Value("6D1E0B8A621E07BF1F5347EAB0A39B18")]
            isl,
            [FileNameValue("ita.traineddata")]
            [TextValue("Italian")]
            [MD5Value("CF3CBF5B957D8C373423A7BD58593B5A")]
            ita,
            [FileNameValue("ita_old.traineddata")]
            [TextValue("Italian - Old")]
            [MD5Value("0D111AE2A183F9755A061F4283DDD59B")]
            ita_old,
            [FileNameValue("jav.traineddata")]
            [TextValue("Javanese")]
            [MD5Value("2955FFB86BA721B701566953D2B6F23D")]
            jav,
            /// <summary>
            /// Both jpn.traineddata and jpn_vert.traineddata are among the required files, so
            /// Japanese is fetched by CheckTrainedDataExist; installedTrainedData still reports
            /// only jpn.
            /// </summary>
            [FileNameValue("jpn.traineddata,jpn_vert.traineddata")]
            [TextValue("Japanese")]
            [MD5Value("AF3A30A9BEC904E106AA8521E7CAAECA,92D3AB44F1637F2C0861FE367DF1C84D")]
            jpn,
            [FileNameValue("kan.traineddata")]
            [TextValue("Kannada")]
            [MD5Value("E330632F67E586A833F7D19A17149CDD")]
            kan,
            [FileNameValue("kat.traineddata")]
            [TextValue("Georgian")]
            [MD5Value("9168D5745B8B2106729105DB10D619A2")]
            kat,
            [FileNameValue("kat_old.traineddata")]
            [TextValue("Georgian - Old")]
            [MD5Value("4C1A00B6CC6B03BB09683DF8DD091513")]
            kat_old,
            [FileNameValue("kaz.traineddata")]
            [TextValue("Kazakh")]
            [MD5Value("BA4C4F3423477E56BED81E780124693D")]
            kaz,
            [FileNameValue("khm.traineddata")]
            [TextValue("Central Khmer")]
            [MD5Value("1A275605F3B15BEE0EA9BA96C1A3AA60")]
            khm,
            [FileNameValue("kir.traineddata")]
            [TextValue("Kirghiz; Kyrgyz")]
            [MD5Value("B045B3E12AE762DF5ADD18374C2A8655,")]
            kir,
            /// <summary>
            /// kor and kor_vert are required files too; the vertical file is downloaded but never
            /// appears as its own code in getExistDataTextValues.
            /// </summary>
            [FileNameValue("kor.traineddata,kor_vert.traineddata")]
            [TextValue("Korean")]
            [MD5Value("BB4AFB0BB0F1731BF547E0467E00B96A,57C6C252460AD7DF13FC5777ED6A0896")]
            kor,
            [FileNameValue("kur.traineddata")]
            [TextValue("Kurdish")]
            [MD5Value("E0164F54ED519FB7A2B3818A5B19B2CA")]
            kur,
            [FileNameValue("lao.traineddata")]
            [TextValue("Lao")]
            [MD5Value("C39D3D07A74CA8B5A15612B47277492E")]
            lao,
            [FileNameValue("lat.traineddata")]
            [TextValue("Latin")]
            [MD5Value("16BB9D0D87ADBA12F3AEF3FE6CE62C95")]
            lat,
            [FileNameValue("lav.traineddata")]
            [TextValue("Latvian")]
            [MD5Value("A3873E001E12C22A980B0DBFC85EFE53")]
            lav,
            [FileNameValue("lit.traineddata")]
            [TextValue("Lithuanian")]
            [MD5Value("24D2E042BCD2B6EEACEEAAE82D44762F")]
            lit,
            [FileNameValue("ltz.traineddata")]
            [TextValue("Luxembourgish; Letzeburgesch")]
            [MD5Value("FCA02E87D01BBC2B063A197381A4A979")]
            ltz,
            [FileNameValue("mal.traineddata")]
            [TextValue("Malayalam")]
            [MD5Value("75A4FFF1EA602127E622BDBB8D7FCD62")]
            mal,
            [FileNameValue("mar.traineddata")]
            [TextValue("Marathi")]
            [MD5Value("7CD07F4292371BFBE026829FA080676D")]
            mar,
            [FileNameValue("mkd.traineddata")]
            [TextValue("Macedonian")]
            [MD5Value("DE49F4738452965E9A77BB429B55BB6A")]
            mkd,
            [FileNameValue("mlt.traineddata")]
            [TextValue("Maltese")]
            [MD5Value("B94737B0CB3E9281631149BF584EE708")]
            mlt,
            [FileNameValue("mon.traineddata")]
            [TextValue("Mongolian")]
            [MD5Value("CBA40A1E2925F6F7D5FC4D0A87121EA4")]
            mon,
            [FileNameValue("mri.traineddata")]
            [TextValue("Maori")]
            [MD5Value("A19E830BF0C7B96F1340D1786BD592B3")]
            mri,
            [FileNameValue("msa.traineddata")]
            [TextValue("Malay")]
            [MD5Value("D0C64E57050515BEEC09F42DFF2FC4B7")]
            msa,
            [FileNameValue("mya.traineddata")]
            [TextValue("Burmese")]
            [MD5Value("77D0D0CB0DDDB1845F66B7477FDF1499")]
            mya,
            [FileNameValue("nep.traineddata")]
            [TextValue("Nepali")]
            [MD5Value("4D89E6FE615614DCE37FB9977A109EBF")]
            nep,
            [FileNameValue("nld.traineddata")]
            [TextValue("Dutch; Flemish")]
            [MD5Value("5F372FB859FE43DD01B91B1E0F7BEB2E")]
            nld,
            [FileNameValue("nor.traineddata")]
            [TextValue("Norwegian")]
            [MD5Value("939815F2B2199C44024FDBD4CE4387A3")]
            nor,
            [FileNameValue("oci.traineddata")]
            [TextValue("Occitan (post 1500)")]
            [MD5Value("DDB9E1353FF1EB9685C21C7D9DBFAB1E")]
            oci,
            [FileNameValue("ori.traineddata")]
            [TextValue("Oriya")]
            [MD5Value("3AD6E2D6D13BA954C14CC2F81A023BE1")]
            ori,
            [FileNameValue("pan.traineddata")]
            [TextValue("Panjabi; Punjabi")]
            [MD5Value("9588C8C67B1DF24D3852F737BE04748E")]
            pan,
            [FileNameValue("pol.traineddata")]
            [TextValue("Polish")]
            [MD5Value("4DDB7B1B4EFB68F7724C6A3A10C4755B")]
            pol,
            [FileNameValue("por.traineddata")]
            [TextValue("Portuguese")]
            [MD5Value("B603DF6A91DBDDF3E1E808D86A6392FD")]
            por,
            [FileNameValue("pus.traineddata")]
            [TextValue("Pushto; Pashto")]
            [MD5Value("BF3D295D7141F2BA1D8DDAFA866F934A")]
            pus,
            [FileNameValue("que.traineddata")]
            [TextValue("Quechua")]
            [MD5Value("03B15A7397BAE3A092DFA39F5C9714C4")]
            que,
            [FileNameValue("ron.traineddata")]
            [TextValue("Romanian; Moldavian; Moldovan")]
            [MD5Value("8CF073FA4C792CA31E546070A86A4A6B")]
            ron,
            [FileNameValue("rus.traineddata")]
            [TextValue("Russian")]
            [MD5Value("B5B0E04A5019059AF9755E255F7FF799")]
            rus,
            [FileNameValue("san.traineddata")]
            [TextValue("Sanskrit")]
            [MD5Value("297D8E3839766005F47E7592364AB6D2")]
            san,
            [FileNameValue("sin.traineddata")]
            [TextValue("Sinhala; Sinhalese")]
            [MD5Value("951584270C0921ED8C5AD010381C398D")]
            sin,
            [FileNameValue("slk.traineddata")]
            [TextValue("Slovak")]
            [MD5Value("09D2D0A55546A7EA28CA37B6148D38AA")]
            slk,
            [FileNameValue("slv.traineddata")]
            [TextValue("Slovenian")]
            [MD5Value("9F53854BE91E8E29C5BA411FE6A3199A")]
            slv,
            [FileNameValue("snd.traineddata")]
            [TextValue("Sindhi")]
            [MD5Value("495E6D983A64D71B54B1BAB4A0F38368")]
            snd,
            [FileNameValue("spa.traineddata")]
            [TextValue("Spanish; Castilian")]
            [MD5Value("FE6702FF94E1873C80775CEF5E9E4A5D")]
            spa,
            [FileNameValue("spa_old.traineddata")]
            [TextValue("Spanish; Castilian - Old")]
            [MD5Value("0A1EA9064D8ADE0878E0AF28E4BE4B12")]
            spa_old,
            [FileNameValue("sqi.traineddata")]
            [TextValue("Albanian")]
            [MD5Value("70F8EAFAA43C295F4F6A6250F76DD96D")]
            sqi,
            [FileNameValue("srp.traineddata")]
            [TextValue("Serbian")]
            [MD5Value("2FF531C69CFEB5C653CB466E225269AC")]
            srp,
            [FileNameValue("srp_latn.traineddata")]
            [TextValue("Serbian - Latin")]
            [MD5Value("7557793792A9D9D6491B2D0E3A4F894D")]
            srp_latn,
            [FileNameValue("sun.traineddata")]
            [TextValue("Sundanese")]
            [MD5Value("9983A5BB18A022EDC4DC287C811F3BD6")]
            sun,
            [FileNameValue("swa.traineddata")]
            [TextValue("Swahili")]
            [MD5Value("06BB384EF730EEC49DC85AA93F4055FA")]
            swa,
            [FileNameValue("swe.traineddata")]
            [TextValue("Swedish")]
            [MD5Value("030D3C89E20037B4290AFF83C8888760")]
            swe,
            [FileNameValue("syr.traineddata")]
            [TextValue("Syriac")]
            [MD5Value("9C26E4781B842FEE25305575BB11CA21")]
            syr,
            [FileNameValue("tam.traineddata")]
            [TextValue("Tamil")]
            [MD5Value("733547362DBA64BAF486E7F79DEBF1D4")]
            tam,
            [FileNameValue("tat.traineddata")]
            [TextValue("Tatar")]
            [MD5Value("77FE1CC0C6478AF50155B759099125CD")]
            tat,
            [FileNameValue("tel.traineddata")]
            [TextValue("Telugu")]
            [MD5Value("E4D853AA46729E53574A40EBB3070578")]
            tel,
            [FileNameValue("tgk.traineddata")]
            [TextValue("Tajik")]
            [MD5Value("ACC1DF7C1313D6DC231FCA6189C93EEA")]
            tgk,
            [FileNameValue("tgl.traineddata")]
            [TextValue("Tagalog")]
            [MD5Value("7EE587E159D1EDE166551D82EE507CE5")]
            tgl,
            [FileNameValue("tha.traineddata")]
            [TextValue("Thai")]
            [MD5Value("62E50AFF2A2C062BAE73D03662CA4222")]
            tha,
            [FileNameValue("tir.traineddata")]
            [TextValue("Tigrinya")]
            [MD5Value("A0D11B3F818F7923545775AE93B6405C")]
            tir,
            [FileNameValue("ton.traineddata")]
            [TextValue("Tonga (Tonga Islands)")]
            [MD5Value("81C81D942AF97B31610D41FB522452F2")]
            ton,
            [FileNameValue("tur.traineddata")]
            [TextValue("Turkish")]
            [MD5Value("F7D7F1FC71F492EDFB3C35298936EEE1")]
            tur,
            [FileNameValue("uig.traineddata")]
            [TextValue("Uighur; Uyghur")]
            [MD5Value("521504D94F8A2FC9D3C29A112689B132")]
            uig,
            [FileNameValue("ukr.traineddata")]
            [TextValue("Ukrainian")]
            [MD5Value("20CD67A9B578E7F7F6E7D29544E81D0E")]
            ukr,
            [FileNameValue("urd.traineddata")]
            [TextValue("Urdu")]
            [MD5Value("961F1264F8E108C75042EF10E2295743")]
            urd,
            [FileNameValue("uzb.traineddata")]
            [TextValue("Uzbek")]
            [MD5Value("B524846D8C12C36124D9167799366AF8")]
            uzb,
            [FileNameValue("uzb_cyrl.traineddata")]
            [TextValue("Uzbek - Cyrillic")]
            [MD5Value("61F4B984B0C22ADE638AB9E6B8FE4840")]
            uzb_cyrl,
            [FileNameValue("vie.traineddata")]
            [TextValue("Vietnamese")]
            [MD5Value("9E9E2BA9CEECE0FE210B5BA6D9300AF7")]
            vie,
            [FileNameValue("yid.traineddata")]
            [TextValue("Yiddish")]
            [MD5Value("59C3C51187A7B7A92E3D050ED380C792")]
            yid,
            /// <summary>
            /// Appending a member after yor gives it the next number, while inserting one earlier
            /// renumbers every member after it, which matters to anything that stores LangCode as
            /// an integer.
            /// </summary>
            [FileNameValue("yor.traineddata")]
            [TextValue("Yoruba")]
            [MD5Value("EC27C69F79983776EEC77133AE31AEF3")]
            yor
        }
    }
}
