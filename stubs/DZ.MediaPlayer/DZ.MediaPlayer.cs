// Stand-in for the DZ.MediaPlayer VLC player library, which needs libvlc and is not to be had here.
// It holds only the types and members that IP Finder calls; the player shows the address it was
// asked to play instead of the video.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DZ.MediaPlayer.Io
{
    public enum MediaInputType
    {
        UnparsedMrl
    }

    public class MediaInput
    {
        public readonly MediaInputType Type;
        public readonly string Source;

        public MediaInput(MediaInputType type, string source)
        {
            Type = type;
            Source = source;
        }
    }
}

namespace DZ.MediaPlayer.Vlc.Exceptions
{
    public class VlcTimeoutException : Exception
    {
    }
}

namespace DZ.MediaPlayer.Vlc.WindowsForms
{
    public class VlcPlayerControl : UserControl
    {
        private readonly Label screen = new Label();

        public double Position { get; set; }
        public TimeSpan Time { get; set; }
        public int Volume { get; set; }

        public VlcPlayerControl()
        {
            screen.Dock = DockStyle.Fill;
            screen.BackColor = Color.Black;
            screen.ForeColor = Color.White;
            screen.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(screen);
        }

        public void Play(DZ.MediaPlayer.Io.MediaInput input)
        {
            screen.Text = input.Source;
        }

        public void Stop()
        {
            screen.Text = "";
        }
    }
}
