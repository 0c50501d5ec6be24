// Stand-in for the fingerprint engine's ActiveX control (the AxZKFPEngX wrapper), a device that
// can't be had here. It holds only the members Finger1 uses. The sensor is absent unless the
// environment variable ZKFP_SENSOR_SN is set, and then that value is its serial. It has no picture
// of its own: it raises no events and its save and print calls do nothing.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxZKFPEngXControl
{
    public delegate void IZKFPEngXEvents_OnImageReceivedEventHandler(object sender, IZKFPEngXEvents_OnImageReceivedEvent e);

    public delegate void IZKFPEngXEvents_OnEnrollEventHandler(object sender, IZKFPEngXEvents_OnEnrollEvent e);

    public class IZKFPEngXEvents_OnImageReceivedEvent
    {
    }

    public class IZKFPEngXEvents_OnEnrollEvent
    {
        public bool actionResult;
        public object aTemplate;
    }

    public class AxZKFPEngX : Control, ISupportInitialize
    {
        public event IZKFPEngXEvents_OnImageReceivedEventHandler OnImageReceived;
        public event IZKFPEngXEvents_OnEnrollEventHandler OnEnroll;

        public AxHost.State OcxState { get; set; }

        public string SensorSN
        {
            get { return Environment.GetEnvironmentVariable("ZKFP_SENSOR_SN"); }
        }

        public int SensorCount
        {
            get { return SensorSN == null ? 0 : 1; }
        }

        public int SensorIndex
        {
            get { return 0; }
        }

        public int LastQuality
        {
            get { return 0; }
        }

        /// <summary>
        /// 0 when a sensor is there, 1 when none is.
        /// </summary>
        public int InitEngine()
        {
            return SensorSN == null ? 1 : 0;
        }

        public void EndEngine()
        {
        }

        public void PrintImageAt(int hdc, int x, int y, int width, int height)
        {
        }

        public void AddRegTemplateToFPCacheDB(int fpcHandle, int FPID, object pRegTemplate)
        {
        }

        public bool SaveBitmap(string FileName)
        {
            return false;
        }

        public bool SaveJPG(string FileName)
        {
            return false;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
