/// <summary>
/// Stop ends what Play began; implementers answer both.
/// </summary>
public interface IPlayable
{
    void Play();
    void Stop();
}
