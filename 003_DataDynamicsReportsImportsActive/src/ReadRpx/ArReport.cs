/*
 * ArReport owns a section collection, a data-source record and a print width, and ReadRpx hands
 * the report itself and its message logger to an RpxReader that processes the given file. ARUtils
 * gathers the static conversions used during import: hex text to an image (HexStringToImage, then
 * HexReader.ConvertToStream, then ImageLoadFrom), Base64 cipher text to a connection string,
 * format names to .NET format strings, and clamping of negative or NaN geometry with a logged
 * warning. Control, Font and Border are mutable property holders with preset defaults. Control
 * sends position, size and line-end values through ProcessValue, which is why each Control carries
 * a logger.
 */
using System;
using System.IO;
using System.Security.Cryptography;
 
using System.Drawing;
using System.Globalization;
using DataDynamics.Reports.Extensibility;
using DataDynamics.Reports.ReportObjectModel;
using Image = System.Drawing.Image;
using Length = DataDynamics.Reports.Extensibility.Definition.Components.Length;

namespace DataDynamics.Reports.Imports.ActiveReports.ReadRpx
{
    internal class ArReport
    {
        #region Private members
        private float _printWidth;
        private SectionCollection _sections;
        private DataSource _dataSource;
        private readonly IMessageLogger _messageLogger;
        #endregion

        #region Public methods
        /// <summary>
        /// Sections and DataSource are created up front and have no setters, so they are never null
        /// and are filled in place.
        /// </summary>
        public ArReport(IMessageLogger messageLogger)
        {
            _sections = new SectionCollection();
            _dataSource = new DataSource();
            _messageLogger = messageLogger;
        }

        public void ReadRpx(FileInfo rpxFile)
        {
            // Each call builds a new RpxReader bound to this same instance and the shared logger.
            RpxReader reader = new RpxReader(this, _messageLogger);
            reader.ProcessRpxFile(rpxFile);            
        }

        public void SetPrintWidth(string printWidth)
        {
            // Parsing uses the invariant culture, so "7.5" reads as 7.5 on any machine locale;
            // Convert.ToSingle gives 0 for null and throws FormatException for non-numeric text.
            // Unlike Control's sizes, no clamping is applied.
            _printWidth = Convert.ToSingle(printWidth, CultureInfo.InvariantCulture);
        }
        #endregion

        #region Public Properties

        public float PrintWidth
        {
            get { return _printWidth; }
            set { _printWidth = value; }
        }
        

        public SectionCollection Sections
        {
            get { return _sections; }
        }

        public DataSource DataSource
        {
            get
            {
                return _dataSource;
            }
        }
        #endregion
    }

    /// <summary>
    /// Holds the query text, source type and connection string; all three start null until set.
    /// </summary>
    internal class DataSource
    {
        private string _sql;
        private string _type;
        private string _connectionString;

        public DataSource()
        {
        }

        public string SQL
        {
            get { return _sql; }
            set { _sql = value; }
        }

        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }
    }

    internal class ARUtils
    {
        /// <summary>
        /// Static-only helpers; the private constructor prevents instances.
        /// </summary>
        private ARUtils() { }

        // Replace with the key and IV used to protect stored connection strings.
        private static byte[] Key = new byte[16];
        /// <summary>
        /// Used together with Key by every DecryptDBString call; 16 bytes matches RijndaelManaged's
        /// default 128-bit block, which the IV length must equal.
        /// </summary>
        private static byte[] IV = new byte[16];

        /// <summary>
        /// Imageformat byte 
        /// </summary>
        private enum ImageFormat : byte
        {
            /// <summary>
            /// Values of the leading byte of an image blob, as read by ImageLoadFrom.
            /// </summary>
            Jpg = 0,
            Emf = 1,
            Png = 2
        }

        #region Public methods
        /// <summary>
        /// Blob layout: one format byte, then a 4-byte little-endian length read by
        /// BinaryReader.ReadInt32, then that many content bytes. Jpg and Png content gets its own
        /// MemoryStream and is loaded; Emf and any other byte value give null. Example: a first
        /// byte of 2 with length 500 reads 500 bytes and loads them as PNG. ReadBytes returns fewer
        /// bytes if the stream is short, and Image.FromStream throws ArgumentException on data it
        /// cannot load.
        /// </summary>
        internal static Image ImageLoadFrom(MemoryStream sourceStream)
        {
            BinaryReader br = new BinaryReader(sourceStream);
            ImageFormat format = (ImageFormat)br.ReadByte();
            int contentLength = br.ReadInt32();
            byte[] content;
            switch (format)
            {
                case ImageFormat.Jpg:
                    content = br.ReadBytes(contentLength);
                    // The stream is not disposed here, because an image from Image.FromStream
                    // needs its stream for as long as the image is used.
                    MemoryStream jpegStream = new MemoryStream(content);
                    if (jpegStream != null)
                        return Image.FromStream(jpegStream);

                    break;
                case ImageFormat.Png:
                    content = br.ReadBytes(contentLength);
                    MemoryStream pngStream = new MemoryStream(content);
                    if (pngStream != null)
                        return Image.FromStream(pngStream);
                    
                    break;
                case ImageFormat.Emf:
                default:
                    //Images of these formats are not supported in ActiveReports 5.0
                    return null;
            }
            return null;
        }


        /// <summary>
        /// Only text that begins with the fixed eight-character prefix is treated as an image; the
        /// prefix is dropped and the rest is hex-decoded. Every exception inside the try becomes
        /// null. This includes the ArgumentNullException from BinaryReader when ConvertToStream
        /// returns null for malformed hex, so callers see null for that failure too.
        /// </summary>
        internal static System.Drawing.Image HexStringToImage(string source)
        {
            if (source.StartsWith("0D0D0004"))
            {
                string imageBlob = source.Substring(8);//ignore the first hyphened value
                // Image appears as binary object
                try
                {
                    return ImageLoadFrom(HexReader.ConvertToStream(imageBlob));
                }
                catch (Exception)
                {
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Undoes a Base64-wrapped Rijndael encryption with the class-wide Key and IV and returns
        /// the plaintext, read with StreamReader's default UTF-8 decoding. Bad Base64 throws
        /// FormatException and a padding mismatch throws CryptographicException; nothing is caught
        /// here. Disposing the StreamReader also closes the CryptoStream and its MemoryStream.
        /// </summary>
        internal static string DecryptDBString(string text)
        {
            string decryptedText = null;

            byte[] encryptedBytes = Convert.FromBase64String(text);
            RijndaelManaged rmanaged = new RijndaelManaged();
            CryptoStream cryptoStream = new CryptoStream(new MemoryStream(encryptedBytes),
                rmanaged.CreateDecryptor(Key, IV), CryptoStreamMode.Read);
            using (StreamReader streamReader = new StreamReader(cryptoStream))
            {
                decryptedText = streamReader.ReadToEnd();
            }

            return decryptedText;
        }

        #region ConvertArFormat() 
        /// <summary>
        /// Null or empty input gives an empty string. Named formats are matched case-insensitively
        /// and mapped to .NET format strings, e.g. "Currency" becomes "C" and "Long Date" becomes
        /// "D"; medium and long variants collapse to the same long pattern. Unmatched input such as
        /// "#,##0.00" is returned unchanged with its original casing, so custom patterns pass
        /// straight through.
        /// </summary>
        internal static string ConvertArFormat(string arFormat)
        {
            if (Helper.StringIsNullOrEmpty(arFormat))
            {
                return "";
            }
            string s = arFormat.ToLower();
            switch (s)
            {
                case "fixed":
                    return "0.00";
                case "percent":
                    return "0.00%";
                case "standard":
                    return "N2";
                case "currency":
                    return "C";
                case "medium time":
                case "long time":
                    return "T";
                case "medium date":
                case "long date":
                    return "D";

                case "short time":
                    return "t";

                case "short date":
                    return "d";
                    
                case "general date":
                case "general number":
                    return "G";

                case "scientific":
                    return "E";
            }
            return arFormat;
        }
        #endregion

        internal static float ProcessValue(float value, string propertyName, string controlName, IMessageLogger messageLogger)
        {
            // Written as !(value >= 0) so that NaN is caught as well as negatives: -0.25 or NaN
            // becomes 0 and a warning naming the property and the control is logged, while 0 and
            // positive values pass through silently.
            if (!(value >= 0))
            {
                messageLogger.LogImportMessage(MessageSeverity.Warning, string.Format("The value of '{0}' property of control '{1}' was changed from {2} to 0 in order to get the valid RDLX file", propertyName, controlName, value));
                return 0;
            }
            return value;
        }
        #endregion



        /// <summary>
        /// Turns hexadecimal text into bytes through a lookup table built on first use. Both
        /// converters scan the same way: tab, line feed, carriage return and space between byte
        /// pairs are skipped; any other non-hex character ends decoding and keeps what was read so
        /// far; a first digit without a valid second digit returns null.
        /// </summary>
        internal class HexReader
        {
            static private int[] convTable = new int[256];
            /// <summary>
            /// Set after Init runs; both converters check it before their first lookup.
            /// </summary>
            static private bool g_convTableReady = false;

            /// <summary>
            /// Fills the 256-entry table indexed by character code: '0'-'9' map to 0-9, 'a'-'f' and
            /// 'A'-'F' map to 10-15, and every other entry holds 0xFF as the not-a-digit marker.
            /// </summary>
            static private void Init()
            {
                int i;
                for (i = 0; i < 256; i++)
                {
                    convTable[i] = 0xFF;
                }
                for (i = 0x30; i <= 0x39; i++)
                {
                    convTable[i] = i - 0x30;
                }
                for (i = 0x61; i <= 0x66; i++)
                {
                    convTable[i] = i - 0x61 + 10;
                }
                for (i = 0x41; i <= 0x46; i++)
                {
                    convTable[i] = i - 0x41 + 10;
                }
            }

            /// <summary>
            /// Example: "1F 2a" has length 5, so 2 bytes are reserved; 0x1F is decoded, the space
            /// is skipped, then 0x2A is decoded, and the result is { 0x1F, 0x2A }. "1F2" returns
            /// null because its last digit has no partner, and "1 F" returns null because the space
            /// falls inside a pair.
            /// </summary>
            static public byte[] ConvertToBytes(string buffer)
            {
                if (!g_convTableReady)
                {
                    Init();
                    g_convTableReady = true;
                }

                // Sized for the densest case of two characters per byte; skipped whitespace or an
                // early stop leaves fewer bytes, hence the resize at the end.
                byte[] ret = new byte[buffer.Length / 2];

                byte this_char;
                byte this_byte;
                int conversionVal;
                int posn = 0;
                int endPosn = buffer.Length;
                int bufferPosn = 0;

                while (posn < endPosn)
                {
                    // get 1st ASCII char
                    this_char = (byte)buffer[posn];
                    // try to convert it to a byte value
                    this_byte = (byte)convTable[this_char];
                    if (this_byte == 0xFF)
                    {
                        // unknown hex char; only allow certain characters to occur in the buffer
                        if (this_char == 9 || this_char == 10 || this_char == 13 || this_char == 32)
                        {
                            // go read the next ASCII char in the buffer
                            posn++;
                            continue;
                        }
                        break;
                    }
                    // if we're here, then it's a valid hex character; convert to a byte's worth
                    this_byte <<= 4;
                    // get the 2nd char of this byte; an odd digit count is a format error
                    if (++posn == endPosn)
                    {
                        return null;
                    }
                    this_char = (byte)buffer[posn];
                    conversionVal = (byte)convTable[this_char];
                    if (conversionVal == 0xFF)
                    {
                        // unknown/unexpected format error
                        return null;
                    }

                    this_byte += (byte)conversionVal;
                    // store byte in return array
                    ret[bufferPosn++] = this_byte;
                    posn++;
                }		// while
                // skipped whitespace leaves unused room at the end
                Array.Resize(ref ret, bufferPosn);
                return ret;
            }

            /// <summary>
            /// Scans exactly like ConvertToBytes but writes each byte to a growing MemoryStream, so
            /// no size estimate or resize is needed.
            /// </summary>
            static public MemoryStream ConvertToStream(string buffer)
            {
                if (!g_convTableReady)
                {
                    Init();
                    g_convTableReady = true;
                }

                MemoryStream ret = new MemoryStream();

                byte this_char;
                byte this_byte;
                int conversionVal;
                int posn = 0;
                int endPosn = buffer.Length;

                while (posn < endPosn)
                {
                    // get 1st ASCII char
                    this_char = (byte)buffer[posn];
                    // try to convert it to a byte value
                    this_byte = (byte)convTable[this_char];
                    if (this_byte == 0xFF)
                    {
                        // unknown hex char; only allow certain characters to occur in the buffer
                        if (this_char == 9 || this_char == 10 || this_char == 13 || this_char == 32)
                        {
                            // go read the next ASCII char in the buffer
                            posn++;
                            continue;
                        }
                        break;
                    }
                    // if we're here, then it's a valid hex character; convert to a byte's worth
                    this_byte <<= 4;
                    // get the 2nd char of this byte; an odd digit count is a format error
                    if (++posn == endPosn)
                    {
                        return null;
                    }
                    this_char = (byte)buffer[posn];
                    conversionVal = (byte)convTable[this_char];
                    if (conversionVal == 0xFF)
                    {
                        // unknown/unexpected format error
                        return null;
                    }

                    this_byte += (byte)conversionVal;
                    // store byte in return array
                    ret.WriteByte(this_byte);
                    posn++;
                }		// while

                // Rewinds so that a reader such as ImageLoadFrom starts at the first decoded byte
                // rather than at the end.
                ret.Seek(0, SeekOrigin.Begin);
                return ret;
            }

        }
    }

    /// <summary>
    /// Mutable record of one control's properties for every control kind; only the geometry setters
    /// check their input.
    /// </summary>
    internal class Control
    {
        #region Private members
        private string _type;
        private string _name;
        private string _dataField;
        private string _text;
        private float _left;
        private float _top;
        private float _width;
        private float _height;
        private bool _canGrow;
        private bool _canShrink;
        private bool _visible;
        private string _outputFormat;
        private Border _border;
        private Color _backColor;
        private float _x1;
        private float _x2;
        private float _y1;
        private float _y2;
        private LineStyle _lineStyle;
        private float _lineWeight;
        private Color _lineColor;
        private TextAlignment _alignment;
        private VerticalTextAlignment _verticalAlignment;
        private Color _foreColor;
        private Font _font;
        private Image _image;
        private SummaryFunc _summaryFunc;
        private string _summaryGroup;
        private SummaryRunning _summaryRunning;
        private SummaryType _summaryType;
        private string _reportName;
        private readonly IMessageLogger _messageLogger;
        #endregion
        public Control(IMessageLogger messageLogger)
        {
            // Defaults: can grow but not shrink, visible, black text and lines, transparent
            // background, solid line of weight 1. Border and Font are created here and have no
            // setters, so callers change them in place.
            _canGrow = true;
            _canShrink = false;
            _visible = true;
            _border = new Border();
            _font = new Font();
            _foreColor = Color.Black;
            _backColor = Color.Transparent;
            _lineColor = Color.Black;
            _lineStyle = LineStyle.Solid;
            _lineWeight = 1f;
            _messageLogger = messageLogger;
        }

        #region Path To ActiveReport5 properties
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string DataField
        {
            get { return _dataField; }
            set { _dataField = value; }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        public float Left
        {
            get { return _left; }
            set {
                // ProcessValue puts Name into its warning, so setting Name before any geometry
                // gives the message a control name instead of a blank.
                _left = ARUtils.ProcessValue(value, "Left", this.Name, _messageLogger);
            }
        }

        public float Top
        {
            get { return _top; }
            set {
                _top = ARUtils.ProcessValue(value, "Top", this.Name, _messageLogger);
            }
        }

        public float Width
        {
            get { return _width; }
            set {
                _width = ARUtils.ProcessValue(value, "Width", this.Name, _messageLogger);
            }
        }

        public float Height
        {
            get { return _height; }
            set {
                _height = ARUtils.ProcessValue(value, "Height", this.Name, _messageLogger);
            }
        }

        public bool CanGrow
        {
            get { return _canGrow; }
            set { _canGrow = value; }
        }

        public bool CanShrink
        {
            get { return _canShrink; }
            set { _canShrink = value; }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        public string OutputFormat
        {
            get { return _outputFormat; }
            set { _outputFormat = value; }
        }

        public Border Border
        {
            get { return _border; }
        }

        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; }
        }
        #endregion

        #region Path To ActiveReport5 properties
        public float X1
        {
            get { return _x1; }
            // Line endpoints get the same non-negative clamp as position and size.
            set { _x1 = ARUtils.ProcessValue(value, "X1", this.Name, _messageLogger); }
        }

        public float X2
        {
            get { return _x2; }
            set { _x2 = ARUtils.ProcessValue(value, "X2", this.Name, _messageLogger); }
        }

        public float Y1
        {
            get { return _y1; }
            set { _y1 = ARUtils.ProcessValue(value, "Y1", this.Name, _messageLogger); }
        }

        public float Y2
        {
            get { return _y2; }
            set { _y2 = ARUtils.ProcessValue(value, "Y2", this.Name, _messageLogger); }
        }

        public LineStyle LineStyle
        {
            get { return _lineStyle; }
            set { _lineStyle = value; }
        }

        public float LineWeight
        {
            get { return _lineWeight; }
            // Stored as given, without the clamp that the coordinates get.
            set { _lineWeight = value; }
        }
        public Color LineColor
        {
            get { return _lineColor; }
            set { _lineColor = value; }
        }

        //Label Properties
        public TextAlignment Alignment
        {
            get { return _alignment; }
            set { _alignment = value; }
        }

        public VerticalTextAlignment VerticalAlignment
        {
            get { return _verticalAlignment; }
            set { _verticalAlignment = value; }
        }

        public Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; }
        }

        public Font Font
        {
            get { return _font; }
        }

        //Picture Properties
        public Image Image
        {
            get { return _image; }
            set { _image = value; }
        }

        public SummaryFunc SummaryFunc
        {
            get
            {
                return _summaryFunc;
            }
            set
            {
                _summaryFunc = value;
            }
        }

        public string SummaryGroup
        {
            get
            {
                return _summaryGroup;
            }
            set
            {
                _summaryGroup = value;
            }
        }

        public SummaryRunning SummaryRunning
        {
            get
            {
                return _summaryRunning;
            }
            set
            {
                _summaryRunning = value;
            }
        }

        public SummaryType SummaryType
        {
            get
            {
                return _summaryType;
            }
            set
            {
                _summaryType = value;
            }
        }

        public string ReportName
        {
            get { return _reportName; }
            set { _reportName = value; }
        }

        #endregion
    }

    internal class Font
    {
        #region Private members
        private bool _underline;
        private bool _strikeThrough;
        private bool _bold;
        private bool _italic;
        private Length _fontSize;
        private string _fontName;
        #endregion
        public Font()
        {
            // The string is turned into a Length through its explicit conversion; together with
            // the font name this gives Arial at 10pt, with every style flag left false.
            _fontSize = (Length)"10pt";
            _fontName = "Arial";
        }

        public bool Underline
        {
            get { return _underline; }
            set { _underline = value; }
        }

        public bool StrikeThrough
        {
            get { return _strikeThrough; }
            set { _strikeThrough = value; }
        }

        public bool Bold
        {
            get { return _bold; }
            set { _bold = value; }
        }

        public bool Italic
        {
            get { return _italic; }
            set { _italic = value; }
        }

        public Length Size
        {
            get { return _fontSize; }
            set { _fontSize = value; }
        }

        public string FontName
        {
            get { return _fontName; }
            set { _fontName = value; }
        }
    }

    internal class Border
    {
        #region Private members
        private BorderLineStyle _topStyle;
        private BorderLineStyle _bottomStyle;
        private BorderLineStyle _leftStyle;
        private BorderLineStyle _rightStyle;
        private Color _topColor;
        private Color _bottomColor;
        private Color _leftColor;
        private Color _rightColor;

        #endregion
        public Border()
        {
            // Each side starts with no line; the colors stay default(Color), which is Color.Empty,
            // until they are set.
            _topStyle = BorderLineStyle.None;
            _bottomStyle = BorderLineStyle.None;
            _leftStyle = BorderLineStyle.None;
            _rightStyle = BorderLineStyle.None;
        }

        public BorderLineStyle TopStyle
        {
            get { return _topStyle; }
            set { _topStyle = value; }
        }

        public BorderLineStyle BottomStyle
        {
            get { return _bottomStyle; }
            set { _bottomStyle = value; }
        }

        public BorderLineStyle LeftStyle
        {
            get { return _leftStyle; }
            set { _leftStyle = value; }
        }

        public BorderLineStyle RightStyle
        {
            get { return _rightStyle; }
            set { _rightStyle = value; }
        }

        public Color TopColor
        {
            get { return _topColor; }
            set { _topColor = value; }
        }

        public Color BottomColor
        {
            get { return _bottomColor; }
            set { _bottomColor = value; }
        }

        public Color LeftColor
        {
            get { return _leftColor; }
            set { _leftColor = value; }
        }

        public Color RightColor
        {
            get { return _rightColor; }
            set { _rightColor = value; }
        }

    }

}
