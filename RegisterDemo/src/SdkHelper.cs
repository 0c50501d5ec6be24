using System;


using System.Runtime.InteropServices;

namespace RegisterDemo
{
    /// <summary>
    /// Holds the GingyAPI.dll imports and their codes. The pointer signatures need an unsafe
    /// context with fixed or stack buffers, and Gingy_Save's string is marshalled as ANSI because
    /// no CharSet is set.
    /// </summary>
    class SdkHelper
    {
        //***
        //* This part not necessary, it's about the device define.
        //*
        public static int GTU5110B = 1;
        /// <summary>
        /// Device codes are ints, but Gingy_Open takes a byte, so callers cast them. Every value
        /// here fits in a byte.
        /// </summary>
        public static int GTU5110A = 5;
        public static int GTU5520A = 6;

        //***
        //* This enum not necessary, it's about the device status.
        //*
        public enum SensorStatus
        {
            /// <summary>
            /// Only OK is zero and every failure listed is negative. Capture and finger checks
            /// instead return 1 or 0.
            /// </summary>
            OK = 0,//没有错误,成功完成操作
            FAIL = -1,//操作失败
            INVALID_IMAGE_PARA = -2,//非法图原始像参数
            OUT_OF_MEMORY = -3,//资源不够
            FAIL_OPEN_FILE = -4,//打开文件失败
            FAIL_GET_VERSION = -5,//获得库版本号失败
            INVALID_TEMPLATE = -6,//不正确的特征值格式
            QUALITY_NOT_YET = -7,//采集图像质量不合要求
            INVALID_SECURITY = -8,//不合法的安全等级
            /// <summary>
            /// These two sit far outside the -1 to -8 run, so a range check over -8..0 would miss
            /// them.
            /// </summary>
            FINGER_TOO_LIGHT = -2101,//工作环境太亮
            FINGER_TOO_DARK = -2102//工作环境太暗
        };

        //***
        //* This enum not necessary, it's about the image quality define.
        //*
        public enum QUALITY_PARA
        {
            /// <summary>
            /// The grades are the ASCII codes of their letters, so casting QUALITY_A (0x41) to char
            /// gives 'A', through 'E' for 0x45.
            /// </summary>
            QUALITY_A = 0x41,
            QUALITY_B = 0x42,
            QUALITY_C = 0x43,
            QUALITY_D = 0x44,
            QUALITY_E = 0x45
        }; 

        //***
        //* These constants define used template size.
        //*
        public static int TEMPLATE_MODE1 = 168;
        /// <summary>
        /// Sizes grow in steps of 168 bytes: 336 is 2 × 168 and 504 is 3 × 168.
        /// </summary>
        public static int TEMPLATE_MODE2 = 336;
        public static int TEMPLATE_MODE3 = 504;
        /// <summary>
        /// Static initializers run in text order, so these two must stay below the sizes they copy,
        /// or they would read 0. They are copied once and do not follow later changes to the MODE
        /// fields. A MAX_TEMPLATE_LEN buffer (504 bytes) holds a template of any mode.
        /// </summary>
        public static int RAW_TEMPLATE_LEN = TEMPLATE_MODE1;
        public static int MAX_TEMPLATE_LEN = TEMPLATE_MODE3;

        //***
        //* These constants define enroll mode and enroll times.
        //*
        public static int ENROLL_MODE1 = 13;
        /// <summary>
        /// Modes are ints, but Gingy_Enroll takes a byte, so callers cast them.
        /// </summary>
        public static int ENROLL_MODE2 = 14; //recommend
        public static int ENROLL_MODE3 = 15;
        public static int ENROLL_TIMES = 5;

        //***
        //* These constants define the saveas image size.
        //
        public static int IMAGE_LARGE = 0;
        /// <summary>
        /// These are the 0/1 size byte taken by Gingy_Dimension, Gingy_Save and Gingy_Display.
        /// </summary>
        public static int IMAGE_SMALL = 1;

        /// <summary>
        /// Opens the device.
        /// </summary>
        /// <returns></returns>
        [DllImport("GingyAPI.dll")]//_EXPORT_
        public static extern int Gingy_Open(byte device);

        /// <summary>
        /// Closes the device.
        /// </summary>
        /// <returns></returns>
        [DllImport("GingyAPI.dll")]//_EXPORT_
        public static extern int Gingy_Close();

        /// <summary>
        /// Starts the cap.
        /// </summary>
        /// <returns>1:add new finger
        ///         0:remove finger 
        /// </returns>
        [DllImport("GingyAPI.dll")]//_EXPORT_
        public static extern int Gingy_StartCap();

        /// <summary>
        /// Captures image from device.
        /// </summary>
        /// <returns>
        ///         1: has finger on
        ///        0:no finger on
        /// </returns>
        [DllImport("GingyAPI.dll")]//_EXPORT_
        public static extern int Gingy_Capture();

        /// <summary>
        /// Snaps a shot.
        /// </summary>
        [DllImport("GingyAPI.dll")]//_EXPORT_
        public static extern int Gingy_SnapShot();

        /// <summary>
        /// Ends the cap.
        /// </summary>
        [DllImport("GingyAPI.dll")]//_EXPORT_
        public static extern int Gingy_EndCap();

        /// <summary>
        /// Check device  whether  has finger or not
        /// </summary>
        /// <returns>
        ///  = 1: has finger
        ///  = 0: no finger
        /// </returns>
        [DllImport("GingyAPI.dll")]//_EXPORT_
        public static extern int Gingy_CheckFinger();

        /// <summary>
        /// Returns image dimension.
        /// </summary>
        /// <param name="Size">0:large image</param>
        /// <param name="Size">1:small image</param>
        /// <param name="Width">image width</param>
        /// <param name="Height">image height</param>
        /// <returns></returns>
        [DllImport("GingyAPI.dll")]//_EXPORT_
        public unsafe static extern Int64 Gingy_Dimension(byte Size, int* Width, int* Height);

        /// <summary>
        /// Gets the image.
        /// </summary>
        /// <param name="image">image buffer</param>
        /// <returns></returns>
        [DllImport("GingyAPI.dll")]//_EXPORT_
        public unsafe static extern int Gingy_GetImage(byte* image);

        /// <summary>
        /// Gets the template.
        /// </summary>
        /// <param name="rRawTemplate">raw template buffer,recommened MAX_TEMPLATE_LEN</param>
        /// <returns></returns>
        [DllImport("GingyAPI.dll")]//_EXPORT_
        public unsafe static extern int Gingy_Template(byte* rRawTemplate);

        /// <summary>
        /// Enrolls the specified template.
        /// </summary>
        /// <param name="template">The template.</param>
        /// <param name="mode">ENROLL_MODE1
        /// ENROLL_MODE2  recommend
        /// ENROLL_MODE3</param>
        /// <returns></returns>
        [DllImport("GingyAPI.dll")]//_EXPORT_
        public unsafe static extern int Gingy_Enroll(byte* template, byte mode);

        /// <summary>
        /// Verifies the specified raw template.
        /// </summary>
        /// <param name="RawTemplate">The raw template.</param>
        /// <param name="EnrlTemplate">The enrl template.</param>
        /// <param name="threshold">The threshold 5~36</param>
        /// <param name="rScore">The score.</param>
        /// <returns></returns>
        [DllImport("GingyAPI.dll")]//_EXPORT_
        public unsafe static extern int Gingy_Verify(byte* RawTemplate, byte* EnrlTemplate, byte threshold, byte* rScore);

        /// <summary>
        /// Ends the enroll.
        /// </summary>
        /// <returns></returns>
        [DllImport("GingyAPI.dll")]//_EXPORT_
        public unsafe static extern int Gingy_EndEnroll();

        /// <summary>
        /// Saves as image.
        /// </summary>
        /// <param name="size">0:large image
        //                    1:small image</param>
        /// <param name="Filename">image file name.</param>
        /// <returns></returns>
        [DllImport("GingyAPI.dll")]//_EXPORT_
        public static extern int Gingy_Save(byte size, string Filename);

        /// <summary>
        /// Displays the image.
        /// </summary>
        /// <param name="hDC">This device context.</param>
        /// <param name="Size">The size.
        //             0:Large image
        //             1:Small image</param>
        /// <param name="nStartX">The n start X.</param>
        /// <param name="nStartY">The n start Y.</param>
        /// <param name="nDestWidth">Width of the n dest.</param>
        /// <param name="nDestHeight">Height of the n dest.</param>
        /// <returns></returns>
        [DllImport("GingyAPI.dll")]//_EXPORT_
        public static extern int Gingy_Display(IntPtr hDC, byte Size, int nStartX, int nStartY, int nDestWidth, int nDestHeight);

    }
}
