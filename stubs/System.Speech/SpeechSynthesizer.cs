// Stand-in for System.Speech (Mono has none): a speech device that stays silent, with the members zhu and prolista call.
using System;

namespace System.Speech.Synthesis
{
    public enum SynthesizerState { Ready, Speaking, Paused }

    public class Prompt { }

    public class SpeechSynthesizer : IDisposable
    {
        public SynthesizerState State { get; private set; }

        public string Voice { get; private set; }

        public void SelectVoice(string name) { Voice = name; }

        public Prompt SpeakAsync(string textToSpeak) { return new Prompt(); }

        public void Dispose() { }
    }
}
