// Stand-in for Unity's AudioSource: holds the clip it was told to play; there is no sound device here.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }

        public void Play()
        {
        }
    }
}
