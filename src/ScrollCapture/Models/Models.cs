using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace ScrollCapture.Models
{
    /// <summary>One capture: the image and the temp folder (under Singleton.Instance.TempDirectoryPath) holding its file.</summary>
    public class CapturedBitmap
    {
        public const string FileName = "capture.png";

        public Bitmap Bitmap { get; set; }
        public string TempDirectory { get; set; }
    }

    /// <summary>A capture's vertical adjustment: a negative Y hides that many rows of its bottom under the next capture.</summary>
    public class StitchOffset
    {
        /// <summary>The name of the capture's folder.</summary>
        public string Capture { get; set; }
        public int Y { get; set; }
    }

    /// <summary>The offsets of a capture run, in capture order; the editor keys them by each capture's panel.</summary>
    public class StitchAdjustments
    {
        public List<StitchOffset> CaptureOffsets { get; set; } = new List<StitchOffset>();

        [JsonIgnore]
        public Dictionary<Control, StitchOffset> Offsets { get; } = new Dictionary<Control, StitchOffset>();

        /// <summary>Writes the project file and makes the folder beside it, named after it, that takes its captures.</summary>
        public void Save(string path) {
            File.WriteAllText(path, JsonConvert.SerializeObject(this));
            Directory.CreateDirectory(ProjectFolder(path));
        }

        public static StitchAdjustments Load(string path) {
            return JsonConvert.DeserializeObject<StitchAdjustments>(File.ReadAllText(path));
        }

        public static string ProjectFolder(string path) {
            return Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path));
        }
    }

    /// <summary>A window to capture; IntPtr.Zero stands for an area of the screen. Equal when the handles are.</summary>
    public class CaptureWindow
    {
        public CaptureWindow(IntPtr handle, string title) {
            Handle = handle;
            Title = title;
        }

        public IntPtr Handle { get; private set; }
        public string Title { get; private set; }

        public override bool Equals(object obj) {
            var other = obj as CaptureWindow;
            return other != null && other.Handle == Handle;
        }

        public override int GetHashCode() {
            return Handle.GetHashCode();
        }

        public static bool operator ==(CaptureWindow a, CaptureWindow b) {
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(CaptureWindow a, CaptureWindow b) {
            return !(a == b);
        }
    }

    public class CaptureResult
    {
        public List<CapturedBitmap> Captures { get; set; }
        public StitchAdjustments Adjustments { get; set; }
    }

    public enum CaptureState
    {
        Capturing,
        Aligning,
        FinalProcessing
    }

    public class CaptureProgress
    {
        public CaptureProgress(CaptureState state, int step, int totalSteps) {
            State = state;
            Step = step;
            TotalSteps = totalSteps;
        }

        public CaptureState State { get; private set; }
        public int Step { get; private set; }
        public int TotalSteps { get; private set; }
    }
}
