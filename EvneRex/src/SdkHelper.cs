/*
 * Declares the native entry points of GingyAPI.dll for a fingerprint sensor, along with status
 * codes, quality levels, device numbers, and template and enroll sizes used with them. The
 * functions return integer codes. Those that take raw pointers are declared unsafe, so callers
 * need an unsafe context to pass buffer addresses.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;

namespace EvneRex
{
    class SdkHelper
    {
        /// <summary>
        /// Integer status codes where OK is 0 and every other member is negative.
        /// </summary>
        public enum SensorStatus
        {
            OK = 0,
            FAIL = -1,
            INVALID_IMAGE_PARA = -2,
            OUT_OF_MEMORY = -3,
            FAIL_OPEN_FILE = -4,
            FAIL_GET_VERSION = -5,
            INVALID_TEMPLATE = -6,
            QUALITY_NOT_YET = -7,
            INVALID_SECURITY = -8,
            FINGER_TOO_LIGHT = -2101,
            FINGER_TOO_DARK = -2102
        }
        public enum QUALITY_PARA
        {
            QUALITY_A = 65, QUALITY_B = 66,
            QUALITY_C = 67, QUALITY_D = 68, QUALITY_E = 69
        };
        /// <summary>
        /// These fields are static but not readonly, so any code can change them at run time.
        /// </summary>
        public static Int32 GTU5110B = 1;
        public static Int32 GTU5110A = 5;
        public static Int32 GTU5520A = 6;
        public static Int32 TEMPLATE_MODE1 = 168;
        /// <summary>
        /// TEMPLATE_MODE2 and TEMPLATE_MODE3 are two and three times TEMPLATE_MODE1: 2 × 168 = 336
        /// and 3 × 168 = 504.
        /// </summary>
        public static Int32 TEMPLATE_MODE2 = 336;
        public static Int32 TEMPLATE_MODE3 = 504;
        /// <summary>
        /// RAW_TEMPLATE_LEN and MAX_TEMPLATE_LEN copy the mode values once, when the type is
        /// initialized; later assignments to TEMPLATE_MODE1 or TEMPLATE_MODE3 do not change them.
        /// </summary>
        public static Int32 RAW_TEMPLATE_LEN = TEMPLATE_MODE1;
        public static Int32 MAX_TEMPLATE_LEN = TEMPLATE_MODE3;
        public static Int32 ENROLL_MODE1 = 13;
        public static Int32 ENROLL_MODE2 = 14;
        public static Int32 ENROLL_MODE3 = 15;
        public static Int32 ENROLL_TIMES = 30;
        public static Int32 IMAGE_LARGE = 0x0;
        public static Int32 IMAGE_SMALL = 0x1;

        [DllImport("GingyAPI.dll")]
        public static extern Int32 Gingy_Open(byte device);
        [DllImport("GingyAPI.dll")]
        public static extern Int32 Gingy_Close();
        [DllImport("GingyAPI.dll")]
        public static extern Int32 Gingy_StartCap();
        [DllImport("GingyAPI.dll")]
        public static extern Int32 Gingy_Capture();
        [DllImport("GingyAPI.dll")]
        public static extern Int32 Gingy_SnapShot();
        [DllImport("GingyAPI.dll")]
        public static extern Int32 Gingy_EndCap();
        [DllImport("GingyAPI.dll")]
        public static extern Int32 Gingy_CheckFinger();
        /// <summary>
        /// Width and Height are pointers, so callers pass the addresses of locals from an unsafe
        /// block.
        /// </summary>
        [DllImport("GingyAPI.dll")]
        public unsafe static extern long Gingy_Dimension(byte Size, Int32* Width, Int32* Height);
        [DllImport("GingyAPI.dll")]
        public unsafe static extern Int32 Gingy_GetImage(byte* image);
        [DllImport("GingyAPI.dll")]
        public unsafe static extern Int32 Gingy_Template(byte* rRawTemplate);
        [DllImport("GingyAPI.dll")]
        public unsafe static extern Int32 Gingy_Enroll(byte* template, byte mode);
        /// <summary>
        /// Both templates and the score are raw pointers, so callers pass fixed or stack buffers
        /// rather than managed arrays.
        /// </summary>
        [DllImport("GingyAPI.dll")]
        public unsafe static extern Int32 Gingy_Verify(byte* RawTemplate, byte* EnrlTemplate, byte threshold, byte* rScore);
        [DllImport("GingyAPI.dll")]
        public static extern Int32 Gingy_EndEnroll();
        [DllImport("GingyAPI.dll")]
        public static extern Int32 Gingy_Save(byte size, String Filename);
        [DllImport("GingyAPI.dll")]
        public static extern Int32 Gingy_Display(IntPtr hDC, byte Size, int nStartX, int nStartY, int nDestWidth, int nDestHeight);
        [DllImport("GingyAPI.dll")]
        public static extern Int32 Gingy_ImageSave(String img);        
        /// <summary>
        /// Both fields read the process working directory when an instance is constructed, so a
        /// later change of directory is not reflected in them.
        /// </summary>
        string startupPath = Directory.GetCurrentDirectory();
        String MyDir = Environment.CurrentDirectory;
    }
}
