// Stand-in for the microphone: NAudio's WaveInEvent opens winmm.dll, which Mono does not have. Declared in
// the program's namespace, it is the WaveInEvent that FormVoiceMsg binds to; recording returns at once
// and records nothing (no DataAvailable), so the message is an empty recording, as on a machine without sound.
// Playing needs no stand-in: Mono's System.Media.SoundPlayer plays to a null device when there is no sound card.
using System;
using NAudio.Wave;

namespace PanelAnchise
{
    public class WaveInEvent : IDisposable
    {
        public WaveFormat WaveFormat { get; set; } = new WaveFormat(8000, 16, 1);

#pragma warning disable 67
        public event EventHandler<WaveInEventArgs> DataAvailable;
#pragma warning restore 67

        public void StartRecording() { }

        public void StopRecording() { }

        public void Dispose() { }
    }
}
