/*
 * Holds the parameters of an image matching step and manages the PNG files behind its crop and OCR
 * images. Each image lives as a file in a directory, referenced by name and checksum. The save
 * methods write a bitmap and record both, the get methods load it back, and the rename methods
 * copy it under a new name. Clone duplicates the object and, unless Clone(false) is used, also
 * copies each referenced image file to a fresh random name in the options image path, so the copy
 * and the original do not point at the same file. The typed constructor fills defaults by item
 * kind; the parameterless one leaves most values unset.
 */
using ScenarioInfoClientService.PCScenarioService;
using System.Collections.Generic;
using System;
using System.Drawing;
using System.IO;

namespace ScenarioInfoClientService
{
    //STEP_TYPE이 IMAGEMATCH인 경우 사용되는 파라미터============================
    public class ImageMatch : ICloneable
    {
        /// <summary>
        /// Read by Clone to decide whether image files are copied; only Clone(bool) sets it to
        /// false, and it restores true afterwards.
        /// </summary>
        private bool cloneImages = true;

        public object Clone()
        {
            // The shallow copy comes first: rectangles and points are copied as values, and
            // strings and the classPath list are shared. The image names and the variable are then
            // replaced below.
            var item = (ImageMatch)MemberwiseClone();
            if (cloneImages)
            {
                if (!string.IsNullOrEmpty(this.cropImageFileName))
                {
                    // A random 25-character name of lowercase letters and digits with the suffix
                    // _CropImage.png. The copy is made inside the options image path, and the
                    // clone keeps the source checksum, which still fits because the bytes are
                    // identical.
                    string newFileName = GetRandomText(25) + "_CropImage.png";

                    net.beltero.pc.scenarioeditorUtils.ImageUtilities.CopyFile(net.beltero.pc.scenarioeditorUtils.Options.imagePath + "\\" + this.cropImageFileName,
                        net.beltero.pc.scenarioeditorUtils.Options.imagePath + "\\" + newFileName);
                    item.cropImageFileName = newFileName;
                }

                if (!string.IsNullOrEmpty(this.ocrImageFileName))
                {
                    // Same scheme as the crop image, with the suffix _OcrImage.png.
                    string newFileName = GetRandomText(25) + "_OcrImage.png";

                    net.beltero.pc.scenarioeditorUtils.ImageUtilities.CopyFile(net.beltero.pc.scenarioeditorUtils.Options.imagePath + "\\" + this.ocrImageFileName,
                        net.beltero.pc.scenarioeditorUtils.Options.imagePath + "\\" + newFileName);
                    item.ocrImageFileName = newFileName;
                }
            }
            if (this.variable != null)
            {
                // Cloned through its own Clone so the copy holds a separate UserStructer instance;
                // a null variable stays null on the copy.
                item.variable = (UserVariableControl.UserStructer)this.variable.Clone();
            }


            return item;
        }

        /// <summary>
        /// Runs Clone with image copying switched as asked; Clone(false) gives a copy that
        /// references the same image files. The finally block restores the flag to true even if
        /// copying throws, so later plain Clone calls copy images again.
        /// </summary>
        public object Clone(bool cloneImages)
        {
            this.cloneImages = cloneImages;
            try
            {
                return this.Clone();
            }
            finally
            {
                this.cloneImages = true;
            }
        }

        public string clickType { get; set; }       //ClickType
        public string clickMotionType { get; set; } //ClickMotionType
        public bool useBaseImage { get; set; }
        public Rectangle cropImageLocation { get; set; }
        public Rectangle searchLocation { get; set; }
        public Rectangle ocrLocation { get; set; }
        public Rectangle changeImageLocation { get; set; }
        public Rectangle changeImageLocationByScreenShot { get; set; }
        public Rectangle recognizedLocation { get; set; }
        public Point clickPoint { get; set; }
        public Point ocrRelativeClickPoint { get; set; }
        public int FixTime { get; set; }
        public double FixTimeDouble { get; set; }
        public string cropImageFileName { get; set; }
        public string cropImageFileChecksum { get; set; }
        public string ocrImageFileName { get; set; }
        public string ocrImageFileChecksum { get; set; }
        public string ocrActionType { get; set; } = OcrActionType.ReadText.ToString();
        public string similarity { get; set; }
        /// <summary>
        /// Holds a CompareImageOperator member name; highLowDS converts it to and from its display
        /// string.
        /// </summary>
        public string highLow { get; set; }//CompareImageOperator 값
        public bool isShownAdv { get; set; }//default:false
        public bool isCaptcha { get; set; }
        public bool isSkipOCRFailure { get; set; }
        public UserVariableControl.UserStructer variable { get; set; }
        public bool setNumberOfCharacters { get; set; } //default:false
        public string numberOfCharacters { get; set; }
        public string captchaEngine { get; set; }
        public bool isWaitChangeArea { get; set; }//default:false

        public ImageMatch()
        {
        }

        /// <summary>
        /// Sets defaults by item kind: similarity "50" for Event and "70" for Verification, left
        /// null for any other kind. The operator goes through highLowDS so the High display string
        /// is stored back as its member name.
        /// </summary>
        public ImageMatch(ItemDivisionType type)
        {            
            this.highLowDS = StringEnum.GetStringValue(CompareImageOperator.High);

            switch (type)
            {
                case ItemDivisionType.Event: this.similarity = "50"; break;
                case ItemDivisionType.Verification: this.similarity = "70"; break;
            }
            
            this.cropImageLocation = new Rectangle();
            this.searchLocation = new Rectangle();
            this.ocrLocation = new Rectangle();
            this.clickPoint = new Point();
            this.clickType = ClickType.Left.ToString();
            this.clickMotionType = ClickMotionType.DownAndUP.ToString();
            this.imageIndex = "0";
            this.FixTime = 2;
            this.FixTimeDouble = 2;
        }

        /// <summary>
        /// Loads from the given directory rather than the options path; returns null without
        /// touching the disk when no file name is recorded.
        /// </summary>
        public Bitmap getCropImage(string imagePath)
        {
            if (!string.IsNullOrEmpty(this.cropImageFileName))
            {
                return (Bitmap)net.beltero.pc.scenarioeditorUtils.ImageUtilities.loadImageFromFile(imagePath, this.cropImageFileName);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null when no OCR file name is recorded; otherwise loads it from the given
        /// directory.
        /// </summary>
        public Bitmap getOcrImage(string imagePath)
        {
            if (!string.IsNullOrEmpty(this.ocrImageFileName))
            {
                return (Bitmap)net.beltero.pc.scenarioeditorUtils.ImageUtilities.loadImageFromFile(imagePath, this.ocrImageFileName);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Writes the bitmap as PNG into imagePath, creating the directory if needed, then records
        /// the name and a checksum read back from the written file. A null bitmap clears both to
        /// empty strings and deletes no file.
        /// </summary>
        public void saveCropImage(Bitmap bitmap, string imagePath, string fileName)
        {
            if (!Directory.Exists(imagePath))
            {
                Directory.CreateDirectory(imagePath);
            }

            if (bitmap != null)
            {
                this.cropImageFileName = fileName;
                // Through a file stream: Mono maps the path's backslashes there, where GDI+ would take them into the name.
                using (FileStream file = File.Create(imagePath + "\\" + this.cropImageFileName)) bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Png);
                this.cropImageFileChecksum = net.beltero.pc.scenarioeditorUtils.ImageUtilities.GetChecksum(imagePath + "\\" + this.cropImageFileName);
            }
            else
            {
                this.cropImageFileChecksum = "";
                this.cropImageFileName = "";
            }
        }

        /// <summary>
        /// Same flow as saveCropImage for the OCR image, except that the bitmap is saved straight
        /// to the path string.
        /// </summary>
        public void saveOcrImage(Bitmap bitmap, string imagePath, string fileName)
        {
            if (!System.IO.Directory.Exists(imagePath))
            {
                System.IO.Directory.CreateDirectory(imagePath);
            }

            if (bitmap != null)
            {
                this.ocrImageFileName = fileName;
                bitmap.Save(imagePath + "\\" + this.ocrImageFileName);
                this.ocrImageFileChecksum = net.beltero.pc.scenarioeditorUtils.ImageUtilities.GetChecksum(imagePath + "\\" + this.ocrImageFileName);
            }
            else
            {
                this.ocrImageFileChecksum = "";
                this.ocrImageFileName = "";
            }
        }

        /// <summary>
        /// Copies the crop image to fileName in imagePath and points the object at it. The old file
        /// stays, and the checksum is kept because the bytes are unchanged. Nothing happens when no
        /// name is recorded, when the directory is missing or when the name is already fileName.
        /// </summary>
        public void renameCropImage(string imagePath, string fileName)
        {
            if (string.IsNullOrEmpty(this.cropImageFileName))
                return;

            if (!Directory.Exists(imagePath))
                return;

            if (this.cropImageFileName == fileName)
                return;

            var path = imagePath + "\\" + this.cropImageFileName;
            // A recorded name whose file is gone is logged, and both name and checksum become
            // null, so the object no longer refers to an image.
            if (!File.Exists(path))
            {
                net.beltero.bsl.utils.Logger.Error("renameCropImage => file not exists {0}", path);
                this.cropImageFileName = null;
                this.cropImageFileChecksum = null;
                return;
            }

            var newPath = imagePath + "\\" + fileName;
            // File.Copy without overwrite throws when the target exists, so any file already at
            // the new name is deleted first.
            if (File.Exists(newPath))
                File.Delete(newPath);

            File.Copy(imagePath + "\\" + this.cropImageFileName, newPath);
            this.cropImageFileName = fileName;
        }

        /// <summary>
        /// Same steps as renameCropImage, applied to the OCR image name and checksum.
        /// </summary>
        public void renameOcrImage(string imagePath, string fileName)
        {
            if (string.IsNullOrEmpty(this.ocrImageFileName))
                return;

            if (!Directory.Exists(imagePath))
                return;

            if (this.ocrImageFileName == fileName)
                return;

            var path = imagePath + "\\" + this.ocrImageFileName;
            if (!File.Exists(path))
            {
                net.beltero.bsl.utils.Logger.Error("renameCropImage => file not exists {0}", path);
                this.ocrImageFileName = null;
                this.ocrImageFileChecksum = null;
                return;
            }

            var newPath = imagePath + "\\" + fileName;
            if (File.Exists(newPath))
                File.Delete(newPath);

            File.Copy(imagePath + "\\" + this.ocrImageFileName, newPath);
            this.ocrImageFileName = fileName;
        }

        /// <summary>
        /// Reads four cryptographic random bytes as an Int32, makes it non-negative and reduces it
        /// modulo the range, giving min up to max minus one. For example, bytes reading as -100
        /// with min 0 and max 36 give 100 % 36 = 28. A max below min throws, and callers must keep
        /// max above min so the modulus is not zero.
        /// </summary>
        private int Random(int min, int max)
        {
            if (max < min)
            {
                throw new ArgumentOutOfRangeException();
            }

            var buff = new byte[4];

            using (var rng = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                rng.GetBytes(buff);
            }

            return Math.Abs(BitConverter.ToInt32(buff, 0)) % (max - min) + min;
        }

        /// <summary>
        /// Picks each of the _totLen characters independently from 36 lowercase letters and digits.
        /// An index of 28 picks '2', since a to z fill 0 to 25.
        /// </summary>
        private string GetRandomText(int _totLen)
        {
            string allowChrs = "abcdefghijklmnopqrstuvwxyz0123456789";
            char[] chars = new char[_totLen];

            for (int i = 0; i < _totLen; i++)
            {
                chars[i] = allowChrs[Random(0, allowChrs.Length)];
            }

            return new string(chars);
        }

        public string title { get; set; }
        public string processName { get; set; }
        public string ocrOptionName { get; set; }
        public string ocrFilterOptionToString { get; set; }
        public string ocrReadTextFormat { get; set; }

        public string ocrLib { get; set; }
        public bool isNewGoogleOcr { get; set; }
        public string ocrLang { get; set; }
        public string text { get; set; }
        public string imageIndex { get; set; }
        public string googleOcrLanguageHintJson { get; set; }
        public List<string[]> classPath { get; set; }
        public int magnificationRatio { get; set; }
        public string googleVisionApiKeyFilePath { get; set; }
        public string pathToSave { get; set; }
        public string imageIndexScanDirection { get; set; }

        /// <summary>
        /// highLow DropDown DisplayString으로 처리하기 위해 2018.04.18 추가
        /// </summary>
        public string highLowDS
        {
            // An empty or null highLow is returned unchanged. Otherwise the stored member name is
            // parsed, and a name that is not a CompareImageOperator member makes Enum.Parse throw.
            get
            {
                if (string.IsNullOrEmpty(highLow))
                {
                    return highLow;
                }
                else
                {
                    return StringEnum.GetStringValue((CompareImageOperator)Enum.Parse(typeof(CompareImageOperator), highLow));
                }
            }
            // Scans every operator for one whose display string equals value and stores its member
            // name. An unmatched value leaves highLow as it was, and if two members share a
            // display string the later one wins.
            set
            {
                foreach (CompareImageOperator compareImageOperator in Enum.GetValues(typeof(CompareImageOperator)))
                {
                    if (value == StringEnum.GetStringValue(compareImageOperator))
                    {
                        this.highLow = compareImageOperator.ToString();
                    }
                }
            }
        }

        // Click에 이미지 매칭 CROP IMAGE 텍스트(OCR가능)에 대한 Click 액션
        public string textToClick { get; set; }
    }
}
