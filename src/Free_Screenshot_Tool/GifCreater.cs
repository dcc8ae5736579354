using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats.Gif;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;
using System;
using System.Linq;

namespace Free_Screenshot_Tool
{
    /// <summary>
    /// Size the frames are brought to before they are joined.
    /// </summary>
    public class GifTransformOptions
    {
        public int Width { get; set; }
    }

    /// <summary>
    /// How the animation is built: frame size, how long each frame is shown and whether it repeats.
    /// </summary>
    public class GifOptions
    {
        public GifTransformOptions Transform { get; set; }

        public TimeSpan FrameDelay { get; set; }

        public bool Loop { get; set; }
    }

    public class GifCreater
    {
        /// <summary>
        /// Joins the frames, in order, into one animated GIF. Each frame is resized to Transform.Width
        /// keeping its aspect; frames of other heights are padded to the tallest. Every frame is shown
        /// for FrameDelay; with Loop the animation repeats without end, otherwise it plays once.
        /// </summary>
        public Image<Rgba32> BuildAnimation(GifOptions options, Image<Rgba32>[] frames)
        {
            int width = options.Transform.Width;
            int height = frames.Max(f => Math.Max(1, (int)Math.Round((double)f.Height * width / f.Width)));
            int delay = (int)(options.FrameDelay.TotalMilliseconds / 10);

            Image<Rgba32> gif = new Image<Rgba32>(width, height);
            gif.Metadata.GetGifMetadata().RepeatCount = (ushort)(options.Loop ? 0 : 1);

            foreach (Image<Rgba32> frame in frames)
            {
                using (Image<Rgba32> sized = frame.Clone(c => c.Resize(new ResizeOptions { Size = new Size(width, height), Mode = ResizeMode.Pad })))
                {
                    sized.Frames.RootFrame.Metadata.GetGifMetadata().FrameDelay = delay;
                    gif.Frames.AddFrame(sized.Frames.RootFrame);
                }
            }
            // The blank frame the image was created with is dropped; the added frames remain.
            gif.Frames.RemoveFrame(0);
            return gif;
        }
    }
}
