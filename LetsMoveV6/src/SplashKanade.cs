namespace LetsMoveV6
{
    /// <summary>
    /// かなでてみよう！V6 のスプラッシュ
    /// </summary>
    public class SplashKanade : SplashScreen
    {
        public SplashKanade() : base("かなでてみよう！V6")
        {
        }
    }
}
