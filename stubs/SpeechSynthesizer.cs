// Stand-in for the Windows speech engine (System.Speech is not in Mono): it writes the text it
// is given to standard output instead of speaking it.
namespace System.Speech.Synthesis
{
    public sealed class SpeechSynthesizer
    {
        public void Speak(string textToSpeak)
        {
            Console.WriteLine(textToSpeak);
        }
    }
}
