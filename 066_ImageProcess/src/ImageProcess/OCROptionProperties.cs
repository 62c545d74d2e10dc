/*
 * Holds the image-filter and recognition options used for text extraction, and can raise one
 * parameterless callback when they change. Each property setter notifies only on a real change and
 * only while the enable flag is on. ToString encodes all twelve values as one comma-separated
 * string, and SetOptionStringToData reads that string back by position with a single notification.
 * Thirteen numbered presets are built by getDefaultFilterValue and loaded by setDefaultOption
 * through that same string round trip.
 */
using OpenCvSharp;
using System;
using System.Text;

namespace ImageProcess
{
	///<summary>
	/// OCRed 텍스트를 추출할 때 사용한 이미지 필터를 저장하기위한 옵션.
	///</summary>
	public class OCROptionProperties
	{
		#region Public Delegates
		/// <summary>
		/// The notification carries no data, so a listener must read the properties to learn what
		/// changed.
		/// </summary>
		public delegate void ChangeValueCallback();
		#endregion

		#region Private Fields
		/// <summary>
		/// Stays null unless the callback constructor is used, and every raise checks for null
		/// first.
		/// </summary>
		private ChangeValueCallback changeValueCallback = null;

		private bool useGaussianBlurField = false;

		/// <summary>
		/// Blur size starts at 1x1, and presets 5 to 10 never set it, so they keep 1x1.
		/// </summary>
		private int blurWidthField = 1;
		private int blurHeightField = 1;

		private bool useThresholdField = false;

		/// <summary>
		/// By default the thresholds span the full 0..255 range; the presets keep the high tone at
		/// 255 and set the low tone to 30, 225 or 98.
		/// </summary>
		private int thresholdLowGrayToneField = 0;
		private int thresholdHighGrayToneField = 255;
		/// <summary>
		/// Holds an OpenCvSharp ThresholdTypes name as text, such as "Binary" or "BinaryInv" in the
		/// presets; it must not contain the comma separator, or every later token in the encoded
		/// string shifts.
		/// </summary>
		private string thresholdTypeField = string.Empty;

		private bool useEdgePreservingFilterField = false;

		private int minimumFontSizeField = 0;

		private bool withDigitField = false;
		private bool withAlphabetField = false;
		/// <summary>
		/// Starts true, and no preset changes it.
		/// </summary>
		private bool ignoreBlankField = true;

		/// <summary>
		/// Only the property setters check this flag; RunChangeValueCallback ignores it.
		/// </summary>
		private bool enableChangeValueCallback = false;
		#endregion

		#region Constructors

		#region public OCROptionProperties(bool isSetDefaultOption)
		/// <param name="isSetDefaultOption">기본 옵션 값을 설정할건지 체크함.</param>
		public OCROptionProperties(bool isSetDefaultOption)
		{
			// The preset is loaded while no callback is attached, so nothing fires; the load also
			// turns the enable flag on, whereas passing false leaves it off.
			if (isSetDefaultOption)
			{
				setDefaultOption(0);
			}
		}
		#endregion

		#region public OCROptionProperties(ChangeValueCallback changeValueCallback)
		/// <summary>
		/// 콜백 핸들러를 받아 값 변경이 발생할 때 콜백을 호출함.
		/// </summary>
		/// <param name="changeValueCallback">콜백 핸들러</param>
		public OCROptionProperties(ChangeValueCallback changeValueCallback)
		{
			// No preset is loaded here, so the values keep their declared defaults: 1x1 blur,
			// 0..255 threshold, empty threshold type and ignoreBlank true.
			this.changeValueCallback = changeValueCallback;
			enableChangeValueCallback = true;
		}
		#endregion

		#endregion

		#region Public Methods

		#region public void EnableChangeValueCallback()
		/// <summary>
		/// Enabling and disabling only toggle the setters' gate; the callback reference stays
		/// attached.
		/// </summary>
		public void EnableChangeValueCallback()
		{
			enableChangeValueCallback = true;
		}
		#endregion

		#region public void DisableChangeValueCallback()
		public void DisableChangeValueCallback()
		{
			enableChangeValueCallback = false;
		}
		#endregion

		#region private void RunChangeValueCallback()
		/// <summary>
		/// Fires whenever a callback is attached; SetOptionStringToData calls it only after
		/// re-enabling the flag.
		/// </summary>
		private void RunChangeValueCallback()
		{
			if (changeValueCallback != null)
			{
				changeValueCallback();
			}
		}
		#endregion

		#region public override string ToString()
		/// <summary>SetOptionStringToData(string)에서 디코드 가능한 문자값을 추출함.</summary>
		public override string ToString()
		{
			// Writes the twelve values in a fixed order that SetOptionStringToData reads back by
			// index, so any reordering here needs the same change there; preset 0 encodes as
			// "False,3,3,False,30,255,Binary,False,0,False,False,True".
			StringBuilder encodeValue = new StringBuilder();
			encodeValue.Append(useGaussianBlurField.ToString() + separator);

			encodeValue.Append(blurWidthField.ToString() + separator);
			encodeValue.Append(blurHeightField.ToString() + separator);

			encodeValue.Append(useThresholdField.ToString() + separator);

			encodeValue.Append(thresholdLowGrayToneField.ToString() + separator);
			encodeValue.Append(thresholdHighGrayToneField.ToString() + separator);

			encodeValue.Append(thresholdTypeField + separator);

			encodeValue.Append(useEdgePreservingFilterField.ToString() + separator);

			encodeValue.Append(minimumFontSizeField.ToString() + separator);

			encodeValue.Append(withDigitField.ToString() + separator);
			encodeValue.Append(withAlphabetField.ToString() + separator);

			// The last value has no trailing separator, so a full string splits into exactly
			// twelve tokens.
			encodeValue.Append(ignoreBlankField);

			return encodeValue.ToString();
		}
		#endregion

		#region public void SetOptionStringToData(string optionToString, bool bNotCallChangeValueCallback=false)
		/// <summary>
		/// 문자열 인자로 부터 옵션을 설정한다.
		/// </summary>
		/// <param name="optionToString">ToString()함수로 생성된 옵션값(저장된 정보로 부터)</param>
		public void SetOptionStringToData(string optionToString, bool bNotCallChangeValueCallback = false)
		{
			// Null or empty input leaves every value and the enable flag untouched and fires
			// nothing.
			if (string.IsNullOrEmpty(optionToString))
			{
				return;
			}

			// Fewer than eleven tokens make the index reads below throw, and exactly eleven leave
			// ignoreBlank at its current value.
			string[] tokenList = optionToString.Split(separator);

			// Fields are assigned directly, which bypasses the setters, so no callback fires per
			// field; if a Parse throws, values assigned before it stay changed and the enable flag
			// stays off.
			DisableChangeValueCallback();
			useGaussianBlurField = bool.Parse(tokenList[0]);

			blurWidthField = int.Parse(tokenList[1]);
			blurHeightField = int.Parse(tokenList[2]);

			useThresholdField = bool.Parse(tokenList[3]);

			thresholdLowGrayToneField = int.Parse(tokenList[4]);
			thresholdHighGrayToneField = int.Parse(tokenList[5]);
			thresholdTypeField = tokenList[6];

			useEdgePreservingFilterField = bool.Parse(tokenList[7]);

			minimumFontSizeField = int.Parse(tokenList[8]);

			withDigitField = bool.Parse(tokenList[9]);
			withAlphabetField = bool.Parse(tokenList[10]);
			// Lets an eleven-token string without the ignoreBlank value still load.
			if (tokenList.Length >= 12)
			{
				ignoreBlankField = bool.Parse(tokenList[11]);
			}
			// The flag ends up on here whatever its state was before the call.
			EnableChangeValueCallback();

			// When asked, the single notification is skipped; otherwise one callback fires, even
			// if no value actually differed.
			if (bNotCallChangeValueCallback)
			{
				return;
			}
			RunChangeValueCallback();
		}
		#endregion

		#endregion

		#region Public Properties

		#region public bool useGaussianBlur
		// 가우시안 이미지 필터 사용 여부.
		public bool useGaussianBlur
		{
			get { return useGaussianBlurField; }
			// The same pattern holds in every setter below: assigning an equal value is silent,
			// and a different value fires the callback only when the flag is on and a callback is
			// attached.
			set
			{
				if (useGaussianBlurField != value)
				{
					useGaussianBlurField = value;
					if (enableChangeValueCallback && changeValueCallback != null)
					{
						changeValueCallback();
					}
				}
			}
		}
		#endregion

		#region public int blurWidth
		// 블러 처리 넓이
		public int blurWidth
		{
			get { return blurWidthField; }
			set
			{
				if (blurWidthField != value)
				{
					blurWidthField = value;
					if (enableChangeValueCallback && changeValueCallback != null)
					{
						changeValueCallback();
					}
				}
			}
		}
		#endregion

		#region public int blurHeight
		// 블러 처리 높이
		public int blurHeight
		{
			get { return blurHeightField; }
			set
			{
				if (blurHeightField != value)
				{
					blurHeightField = value;
					if (enableChangeValueCallback && changeValueCallback != null)
					{
						changeValueCallback();
					}
				}
			}
		}
		#endregion

		#region public bool useThreshold
		// 이미지 임계치를 사용하여 처리할지 여부
		public bool useThreshold
		{
			get { return useThresholdField; }
			set
			{
				if (useThresholdField != value)
				{
					useThresholdField = value;
					if (enableChangeValueCallback && changeValueCallback != null)
					{
						changeValueCallback();
					}

				}
			}
		}
		#endregion

		#region public int thresholdLowGrayTone
		// 적용할 필터의 임계치 하한선
		public int thresholdLowGrayTone
		{
			get { return thresholdLowGrayToneField; }
			set
			{
				if (thresholdLowGrayToneField != value)
				{
					thresholdLowGrayToneField = value;
					if (enableChangeValueCallback && changeValueCallback != null)
					{
						changeValueCallback();
					}
				}
			}
		}
		#endregion

		#region public int thresholdHighGrayTone
		// 적용할 필터의 임계치 상한선
		public int thresholdHighGrayTone
		{
			get { return thresholdHighGrayToneField; }
			set
			{
				if (thresholdHighGrayToneField != value)
				{
					thresholdHighGrayToneField = value;
					if (enableChangeValueCallback && changeValueCallback != null)
					{
						changeValueCallback();
					}
				}
			}
		}
		#endregion

		#region public string thresholdType
		public string thresholdType
		{
			get { return thresholdTypeField; }
			set
			{
				// Strings are compared by value, so assigning an equal string does not notify.
				if (thresholdTypeField != value)
				{
					thresholdTypeField = value;
					if (enableChangeValueCallback && changeValueCallback != null)
					{
						changeValueCallback();
					}
				}
			}
		}
		#endregion

		#region public bool useEdgePreservingFilter
		// 넓은 이미지의 경계선을 유지할지 여부.
		public bool useEdgePreservingFilter
		{
			get { return useEdgePreservingFilterField; }
			set
			{
				if (useEdgePreservingFilterField != value)
				{
					useEdgePreservingFilterField = value;
					if (enableChangeValueCallback && changeValueCallback != null)
					{
						changeValueCallback();
					}
				}
			}
		}
		#endregion

		#region public int minimumFontSize
		// 구분할 폰트의 최소 폰트 크기
		public int minimumFontSize
		{
			get { return minimumFontSizeField; }
			set
			{
				if (minimumFontSizeField != value)
				{
					minimumFontSizeField = value;
					if (enableChangeValueCallback && changeValueCallback != null)
					{
						changeValueCallback();
					}
				}
			}
		}
		#endregion

		#region public bool withDigit
		public bool withDigit
		{
			get { return withDigitField; }
			set
			{
				if (withDigitField != value)
				{
					withDigitField = value;
					if (enableChangeValueCallback && changeValueCallback != null)
					{
						changeValueCallback();
					}
				}
			}
		}
		#endregion

		#region public bool withAlphabet
		public bool withAlphabet
		{
			get { return withAlphabetField; }
			set
			{
				if (withAlphabetField != value)
				{
					withAlphabetField = value;
					if (enableChangeValueCallback && changeValueCallback != null)
					{
						changeValueCallback();
					}
				}
			}
		}
		#endregion

		#region public bool ignoreBlank
		/// <summary>탐색된 글자의 앞뒤 블랭크 문자열을 무시할 것인가</summary>
		public bool ignoreBlank
		{
			get { return ignoreBlankField; }
			set
			{
				if (ignoreBlankField != value)
				{
					ignoreBlankField = value;
					if (enableChangeValueCallback && changeValueCallback != null)
					{
						changeValueCallback();
					}
				}
			}
		}
		#endregion
		#endregion Public Properties


		#region Private Constants
		/// <summary>
		/// Shared by ToString and SetOptionStringToData, so changing it invalidates previously
		/// encoded strings.
		/// </summary>
		private const char separator = ',';
		#endregion


		#region public void setDefaultOption(int num)
		/// <summary>기본 옵션을 설정한다.</summary>
		/// <param name="num">기본값 번호(0~12)</param>
		public void setDefaultOption(int num)
		{
			// Numbers outside 0..12 are ignored silently and leave all values as they were.
			if (num < 0 || num > 12)
			{
				return;
			}

			// The preset is built as a separate object and copied in through its encoded string,
			// so all values change in one step and an attached callback fires once rather than
			// once per field.
			SetOptionStringToData((getDefaultFilterValue(num)).ToString());
		}
		#endregion

		#region public OCROptionProperties getDefaultFilterValue(int num)
		/// <summary>기본 OCR 옵션 상수값을 리턴함.</summary>
		/// <param name="num">기본값 번호(0~12)</param>
		/// <returns>기본값으로 설정된 OCROptionProperties 클래스 객체.</returns>
		public OCROptionProperties getDefaultFilterValue(int num)
		{
			// A fresh instance with no callback and no preset, so values not set below keep the
			// declared field defaults and the setters notify nobody.
			OCROptionProperties defaultValue = new OCROptionProperties(false);

			// From 1 on, every preset turns thresholding on with digits only; odd numbers use
			// Binary and even ones BinaryInv, the low tone is 30 for 1, 2, 5 and 6, 225 for 3, 4,
			// 7 and 8, and 98 for 9 to 12; presets 1 to 4, 11 and 12 add a 3x3 blur and the
			// edge-preserving filter, while presets 5 to 10 use neither.
			switch (num)
			{
				// Blur size and threshold range are filled in even though their use flags are off,
				// so turning a flag on later works from 3x3 and 30..255.
				case 0:
					defaultValue.useGaussianBlur = false;
					defaultValue.blurHeight = 3;
					defaultValue.blurWidth = 3;
					defaultValue.useThreshold = false;
					defaultValue.thresholdHighGrayTone = 255;
					defaultValue.thresholdLowGrayTone = 30;
					defaultValue.thresholdType = ThresholdTypes.Binary.ToString();
					defaultValue.useEdgePreservingFilter = false;

					defaultValue.withDigit = false;
					defaultValue.withAlphabet = false;

					defaultValue.minimumFontSize = 0;
					break;

				case 1:
					defaultValue.useGaussianBlur = true;
					defaultValue.blurHeight = 3;
					defaultValue.blurWidth = 3;
					defaultValue.useThreshold = true;
					defaultValue.thresholdHighGrayTone = 255;
					defaultValue.thresholdLowGrayTone = 30;
					defaultValue.thresholdType = ThresholdTypes.Binary.ToString();
					defaultValue.useEdgePreservingFilter = true;

					defaultValue.withDigit = true;
					defaultValue.withAlphabet = false;

					defaultValue.minimumFontSize = 0;
					break;
				case 2:
					defaultValue.useGaussianBlur = true;
					defaultValue.blurHeight = 3;
					defaultValue.blurWidth = 3;
					defaultValue.useThreshold = true;
					defaultValue.thresholdHighGrayTone = 255;
					defaultValue.thresholdLowGrayTone = 30;
					defaultValue.thresholdType = ThresholdTypes.BinaryInv.ToString();
					defaultValue.useEdgePreservingFilter = true;

					defaultValue.withDigit = true;
					defaultValue.withAlphabet = false;

					defaultValue.minimumFontSize = 0;
					break;
				case 3:
					defaultValue.useGaussianBlur = true;
					defaultValue.blurHeight = 3;
					defaultValue.blurWidth = 3;
					defaultValue.useThreshold = true;
					defaultValue.thresholdHighGrayTone = 255;
					defaultValue.thresholdLowGrayTone = 225;
					defaultValue.thresholdType = ThresholdTypes.Binary.ToString();
					defaultValue.useEdgePreservingFilter = true;

					defaultValue.withDigit = true;
					defaultValue.withAlphabet = false;

					defaultValue.minimumFontSize = 0;
					break;
				case 4:
					defaultValue.useGaussianBlur = true;
					defaultValue.blurHeight = 3;
					defaultValue.blurWidth = 3;
					defaultValue.useThreshold = true;
					defaultValue.thresholdHighGrayTone = 255;
					defaultValue.thresholdLowGrayTone = 225;
					defaultValue.thresholdType = ThresholdTypes.BinaryInv.ToString();
					defaultValue.useEdgePreservingFilter = true;

					defaultValue.withDigit = true;
					defaultValue.withAlphabet = false;

					defaultValue.minimumFontSize = 0;
					break;
				case 5:
					defaultValue.useGaussianBlur = false;
					defaultValue.useThreshold = true;
					defaultValue.thresholdHighGrayTone = 255;
					defaultValue.thresholdLowGrayTone = 30;
					defaultValue.thresholdType = ThresholdTypes.Binary.ToString();
					defaultValue.useEdgePreservingFilter = false;

					defaultValue.withDigit = true;
					defaultValue.withAlphabet = false;

					defaultValue.minimumFontSize = 0;
					break;
				case 6:
					defaultValue.useGaussianBlur = false;
					defaultValue.useThreshold = true;
					defaultValue.thresholdHighGrayTone = 255;
					defaultValue.thresholdLowGrayTone = 30;
					defaultValue.thresholdType = ThresholdTypes.BinaryInv.ToString();
					defaultValue.useEdgePreservingFilter = false;

					defaultValue.withDigit = true;
					defaultValue.withAlphabet = false;

					defaultValue.minimumFontSize = 0;
					break;
				case 7:
					defaultValue.useGaussianBlur = false;
					defaultValue.useThreshold = true;
					defaultValue.thresholdHighGrayTone = 255;
					defaultValue.thresholdLowGrayTone = 225;
					defaultValue.thresholdType = ThresholdTypes.Binary.ToString();
					defaultValue.useEdgePreservingFilter = false;

					defaultValue.withDigit = true;
					defaultValue.withAlphabet = false;

					defaultValue.minimumFontSize = 0;
					break;
				case 8:
					defaultValue.useGaussianBlur = false;
					defaultValue.useThreshold = true;
					defaultValue.thresholdHighGrayTone = 255;
					defaultValue.thresholdLowGrayTone = 225;
					defaultValue.thresholdType = ThresholdTypes.BinaryInv.ToString();
					defaultValue.useEdgePreservingFilter = false;

					defaultValue.withDigit = true;
					defaultValue.withAlphabet = false;

					defaultValue.minimumFontSize = 0;
					break;
				case 9:
					defaultValue.useGaussianBlur = false;
					defaultValue.useThreshold = true;
					defaultValue.thresholdHighGrayTone = 255;
					defaultValue.thresholdLowGrayTone = 98;
					defaultValue.thresholdType = ThresholdTypes.Binary.ToString();
					defaultValue.useEdgePreservingFilter = false;

					defaultValue.withDigit = true;
					defaultValue.withAlphabet = false;

					defaultValue.minimumFontSize = 0;
					break;
				case 10:
					defaultValue.useGaussianBlur = false;
					defaultValue.useThreshold = true;
					defaultValue.thresholdHighGrayTone = 255;
					defaultValue.thresholdLowGrayTone = 98;
					defaultValue.thresholdType = ThresholdTypes.BinaryInv.ToString();
					defaultValue.useEdgePreservingFilter = false;

					defaultValue.withDigit = true;
					defaultValue.withAlphabet = false;

					defaultValue.minimumFontSize = 0;
					break;
				case 11:
					defaultValue.useGaussianBlur = true;
					defaultValue.blurHeight = 3;
					defaultValue.blurWidth = 3;
					defaultValue.useThreshold = true;
					defaultValue.thresholdHighGrayTone = 255;
					defaultValue.thresholdLowGrayTone = 98;
					defaultValue.thresholdType = ThresholdTypes.Binary.ToString();
					defaultValue.useEdgePreservingFilter = true;

					defaultValue.withDigit = true;
					defaultValue.withAlphabet = false;

					defaultValue.minimumFontSize = 0;
					break;
				case 12:
					defaultValue.useGaussianBlur = true;
					defaultValue.blurHeight = 3;
					defaultValue.blurWidth = 3;
					defaultValue.useThreshold = true;
					defaultValue.thresholdHighGrayTone = 255;
					defaultValue.thresholdLowGrayTone = 98;
					defaultValue.thresholdType = ThresholdTypes.BinaryInv.ToString();
					defaultValue.useEdgePreservingFilter = true;

					defaultValue.withDigit = true;
					defaultValue.withAlphabet = false;

					defaultValue.minimumFontSize = 0;
					break;
				// setDefaultOption never reaches this case, but a direct call with another number
				// returns the plain field defaults.
				default:
					break;
			}

			return defaultValue;
		}
		#endregion
	}
}
