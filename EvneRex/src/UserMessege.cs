/*
 * Fixed texts that the forms pass to message boxes and the tests compare with. The fields are
 * static and not readonly, so reassigning one changes it for every later message.
 */
namespace EvneRex
{
    /// <summary>
    /// Texts shown to the user in message boxes.
    /// </summary>
    class UserMessege
    {
        public static string msgInserted = "Record inserted successfully.";
        public static string msgUpdate = "Record updated successfully.";
        public static string reqEmpName = "Person Name can not be empty";
        /// <summary>
        /// Shown when Connect finds no stored key matching the sensor serial, as FingerTest checks.
        /// </summary>
        public static string licensekey = "No valid License Key for this sensor. Please Take License Key.";
        public static string reqLicenseKey = "License Key can not be empty";
        public static string msgLicenseKeyExists = "License Key is Already Exists.";
        public static string msgLicenseKeySaved = "License Key saved successfully.";
    }
}
